/*
 * Reflection helpers that map enum members to and from text, Guid and integer values. The string
 * and Guid forms both come from StringValueAttribute on the member's field, and GetEnumValue does
 * the reverse lookup by scanning the enum's fields for a matching attribute.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace BootWhats.Handlers.Extension
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Looks up the member's field by its name and returns its DescriptionAttribute text,
        /// falling back to the member name when the attribute is absent.
        /// </summary>
        public static string GetEnumDescription(System.Enum value)
        {
            var fi = value.GetType().GetField(value.ToString());
            var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return (attributes.Length > 0) ? attributes[0].Description : value.ToString();
        }

        // retorna string 
        public static string GetStringValue(this System.Enum value)
        {
            var type = value.GetType();
            var fieldInfo = type.GetField(value.ToString());
            var attribs = fieldInfo.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
            return attribs.Length > 0 ? attribs[0].StringValue : null;
        }

        // retorna guid
        public static Guid GetGuidValue(this System.Enum value)
        {
            var type = value.GetType();
            var fieldInfo = type.GetField(value.ToString());
            var attribs = fieldInfo.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
            // A member without StringValueAttribute yields Guid.Empty; one whose attribute text is
            // not a valid Guid makes Guid.Parse throw.
            return attribs.Length > 0 ? Guid.Parse(attribs[0].StringValue) : Guid.Empty;
        }

        // converte a string em enum
        public static T? GetEnumValue<T>(string attribValue) where T : struct
        {
            var type = typeof(T);
            // Comparison is exact and case-sensitive. The first field whose attribute matches
            // wins, and null is returned when none does.
            foreach (var item in type.GetFields())
            {
                var customAttr = item.GetCustomAttribute<StringValueAttribute>();
                if (customAttr != null && customAttr.StringValue == attribValue)
                {
                    return (T)item.GetValue(null);
                }
            }
            return null;
        }

        // retorna inteiro
        public static int GetIntValue(this System.Enum argEnum)
        {
            return Convert.ToInt32(argEnum);
        }

        // retorna int? (null)
        public static int? GetIntValueOrNull(this System.Enum argEnum)
        {
            return argEnum == null ? (int?)null : Convert.ToInt32(argEnum);
        }
    }
}
