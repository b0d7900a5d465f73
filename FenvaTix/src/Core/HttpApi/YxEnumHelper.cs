/*
 * Extension method that returns an enum value's DescriptionAttribute text. When the value has no
 * attribute it returns the member name, or null if nameInstead is false.
 */
using System;

namespace FenvaTix.Core.HttpApi
{
    public static class YxEnumHelper
    {
        public static string GetDescription(this Enum value, bool nameInstead = true)
        {
            Type t = value.GetType();
            var name = Enum.GetName(t, value);
            // Values matching no declared member, such as combined flags or out-of-range casts,
            // return null whatever nameInstead is.
            if (name == null)
            {
                return null;
            }
            var field = t.GetField(name);
            var attribute = Attribute.GetCustomAttribute(field,
                typeof(System.ComponentModel.DescriptionAttribute)) as
                    System.ComponentModel.DescriptionAttribute;
            if (attribute == null && nameInstead == true)
                return name;
            if (attribute != null)
                return attribute.Description;
            return null;
        }
    }
}
