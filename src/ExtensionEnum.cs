/*
 * Returns an enum value's DescriptionAttribute text as its display title, else the member name.
 */
using System;

namespace DolphinTextEditorMenu
{
    public static class ExtensionEnum
    {
        public static string Title(this Enum value)
        {
            var attributes = (System.ComponentModel.DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            // Without a description, ToString gives the member name.
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }
    }
}
