namespace Velsavo.Helpers
{
    /// <summary>
    /// General extension methods.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// True when the object is not null.
        /// </summary>
        public static bool IsNotNull(this object value) => value != null;
    }
}
