/*
 * Converts any object to its string form, substituting a caller-given default when the object is
 * null.
 */
using System;

namespace DolphinTextEditorMenu
{
    static class ExtensionObject
    {
        public static string ToStringDefault(this Object value, string defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }
            else
            {
                return value.ToString();
            }
        }

    }
}
