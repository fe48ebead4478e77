using System;
using System.ComponentModel;
using System.Reflection;

namespace IppLib
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The protocol text of an enum value is its Description; a value without one, or not
        /// defined in the enum, gives its name or number.
        /// </summary>
        public static string GetText(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}
