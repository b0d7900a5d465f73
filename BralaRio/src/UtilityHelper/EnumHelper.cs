/*
 * Reads an enum value's [Description] attribute by reflection, as an extension method on Enum,
 * with the value's name or "" as the fallback.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace BralaRio.UtilityHelper
{
    public static class EnumHelper
    {
        /// <summary>
        /// The [Description] of an enum value; without one, its name when nameInstead, else "".
        /// </summary>
        public static string GetDescription(this Enum value, bool nameInstead = true)
        {
            if (value == null)
                return "";
            string name = Enum.GetName(value.GetType(), value);
            // A value that matches no named member, such as an undefined number like (SomeEnum)99,
            // has no field to read, so its ToString() text is used instead.
            if (name == null)
                return nameInstead ? value.ToString() : "";
            FieldInfo field = value.GetType().GetField(name);
            DescriptionAttribute attr = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            if (attr != null)
                return attr.Description;
            return nameInstead ? name : "";
        }
    }
}
