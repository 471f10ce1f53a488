namespace Velsavo.Helpers
{
    /// <summary>
    /// Regular expression patterns for validating user input.
    /// </summary>
    public static class RegExHelper
    {
        /// <summary>Decimal digits only.</summary>
        public static string Numeric() => "^[0-9]+$";

        /// <summary>Hexadecimal digits only.</summary>
        public static string Hexadecimal() => "^[0-9a-fA-F]+$";

        /// <summary>An M-Bus identification number: 8 hexadecimal digits.</summary>
        public static string IdentificationNumber() => "^[0-9a-fA-F]{8}$";

        /// <summary>An M-Bus manufacturer code: 3 letters.</summary>
        public static string ManufacturerCode() => "^[a-zA-Z]{3}$";
    }
}
