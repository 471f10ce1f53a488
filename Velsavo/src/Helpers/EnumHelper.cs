using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Velsavo.Helpers
{
    /// <summary>
    /// Enumeration helpers: validation, [Description] texts and combo box data sources.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// True when the value is a defined member of the enumeration.
        /// </summary>
        public static bool IsValidMember<T>(T value) where T : Enum =>
            Enum.IsDefined(typeof(T), value);

        /// <summary>
        /// True when the value (a number or a member) is a defined member of the enumeration.
        /// </summary>
        public static bool IsValidMember<T>(object value) where T : Enum
        {
            if (value == null) return false;
            try
            {
                return Enum.IsDefined(typeof(T), Enum.ToObject(typeof(T), value));
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// The [Description] text of an enumeration member, or its name where it has none.
        /// </summary>
        public static string GetDescriptionFromEnumValue(this Enum value)
        {
            if (value == null) return string.Empty;
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
            return attribute?.Description ?? value.ToString();
        }

        /// <summary>
        /// A combo box data source of the members of an enumeration, one item a value: items with
        /// the properties "Description" (to display) and "Value" (the member).
        /// </summary>
        public static IList GetDescriptionDataSourceForEnum(Type enumType) =>
            Enum.GetValues(enumType).Cast<Enum>().Distinct()
                .Select(value => new DescriptionValue { Description = value.GetDescriptionFromEnumValue(), Value = value })
                .ToList();

        /// <summary>
        /// An item of <see cref="GetDescriptionDataSourceForEnum"/>. It equals its member too, so a
        /// combo box can select it through SelectedItem = member.
        /// </summary>
        public class DescriptionValue
        {
            public string Description { get; set; }
            public Enum Value { get; set; }
            public override bool Equals(object obj) => Equals(Value, (obj as DescriptionValue)?.Value ?? obj);
            public override int GetHashCode() => Value.GetHashCode();
            public override string ToString() => Description;
        }

        /// <summary>
        /// The enumeration member whose [Description] text (or name) is the given text.
        /// </summary>
        public static T GetEnumValueFromDescription<T>(string description) where T : Enum
        {
            foreach (T value in GetEnumValues<T>())
            {
                if (value.GetDescriptionFromEnumValue() == description) return value;
            }
            return (T)Enum.Parse(typeof(T), description);
        }

        /// <summary>
        /// All members of an enumeration.
        /// </summary>
        public static IEnumerable<T> GetEnumValues<T>() where T : Enum =>
            Enum.GetValues(typeof(T)).Cast<T>();
    }
}
