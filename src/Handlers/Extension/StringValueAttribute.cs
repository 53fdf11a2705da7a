using System;

namespace BootWhats.Handlers.Extension
{
    /// <summary>
    /// Text (or Guid text) attached to an enum member, read by EnumExtensions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public string StringValue { get; }

        public StringValueAttribute(string value)
        {
            StringValue = value;
        }
    }
}
