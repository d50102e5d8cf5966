using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Utils
{
    static class Endian
    {
        public static ushort SwapUInt16(ushort value)
        {
            return (ushort)((value << 8) | (value >> 8));
        }
    }

    static class EnumUtil
    {
        public static IEnumerable<T> EnumToList<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        /// <summary>
        /// The [Description] of the value, or its name when it has none.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(
                value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
