/*
 * Bundles a menu item's icon, action and group; private setters fix all three once constructed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Object containing details (icon + function) of a menu item
    /// </summary>
    public class MenuItemDetails
    {
        /// <summary>
        /// Nothing checks that actionItem belongs to actionGroup, and a null icon is accepted.
        /// </summary>
        public MenuItemDetails(Image icon, ActionItem actionItem, ActionGroup actionGroup)
        {
            Icon = icon;
            ActionItem = actionItem;
            ActionGroup = actionGroup;
        }

        public Image Icon { get; private set; }

        public ActionItem ActionItem { get; private set; }

        public ActionGroup ActionGroup { get; private set; }
    };
}
