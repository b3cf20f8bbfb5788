/*
 * Builds the tree of text-action menu items. CreateMenuItems stores the two handlers it is given,
 * then builds eight group menus, each filled with action items made by CreateActionMenu. Every
 * item's Tag holds a MenuItemDetails with its icon, action and group, so one shared handler can
 * tell which action was picked. Group menus carry ActionItem.None and get no handlers; only the
 * action items are wired to the mouse-down and click handlers. The handlers have to be stored
 * before any action item is created, because CreateActionMenu reads them from the static fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DolphinTextEditorMenu.Properties;
using System.Drawing;


namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// All state here is static, so a later call to CreateMenuItems overwrites the stored handlers
    /// for everything built after it.
    /// </summary>
    public static class Actions
    {
        /// <summary>
        /// MouseDown handler attached to every action item; set at the start of CreateMenuItems and
        /// read by CreateActionMenu.
        /// </summary>
        private static MouseEventHandler fMouseDownEvent;
        /// <summary>
        /// Click handler attached to every action item, stored the same way as fMouseDownEvent.
        /// </summary>
        private static EventHandler fMouseClickEvent;

        /// <summary>
        /// Returns a new array of eight group items on each call, so the caller gets fresh items
        /// every time. A null handler is allowed: adding null to an event leaves it unchanged.
        /// </summary>
        public static ToolStripMenuItem[] CreateMenuItems(MouseEventHandler mouseDownEvent, EventHandler mouseClickEvent)
        {
            // These assignments must come before the array initializer, because each
            // CreateActionMenu call subscribes whatever the fields hold at that moment.
            fMouseDownEvent = mouseDownEvent;
            fMouseClickEvent = mouseClickEvent;

            // The groups and their actions appear in the menu in the order written here. Each
            // nested array has an explicit size that must equal its number of entries or the code
            // will not compile, so adding an action means raising that number too, for example 7
            // to 8 for Sort Lines. The last three actions in Other use Resources.Blank as their
            // icon.
            ToolStripMenuItem [] menuItems = {
                // Add to Lines
                CreateGroupMenu(ActionGroup.AddToLines, Resources.AddToLines, new ToolStripItem[5] {
                    CreateActionMenu(ActionGroup.AddToLines, ActionItem.AppendText, Resources.AddToLinesAppendText),
                    CreateActionMenu(ActionGroup.AddToLines, ActionItem.PrependText, Resources.AddToLinesPrependText),
                    CreateActionMenu(ActionGroup.AddToLines, ActionItem.AppendNumber, Resources.AddToLinesAppendNumber),
                    CreateActionMenu(ActionGroup.AddToLines, ActionItem.PrependNumber, Resources.AddToLinesPrependNumber),
                    CreateActionMenu(ActionGroup.AddToLines, ActionItem.LineSpacing, Resources.AddToLinesLineSpacing),
                }),
                // Sort Lines
                CreateGroupMenu(ActionGroup.SortLines, Resources.SortLines, new ToolStripItem[7] {
                    CreateActionMenu(ActionGroup.SortLines, ActionItem.SortLinesTextAscending, Resources.SortLinesTextAscending),
                    CreateActionMenu(ActionGroup.SortLines, ActionItem.SortLinesTextDescending, Resources.SortLinesTextDescending),
                    CreateActionMenu(ActionGroup.SortLines, ActionItem.SortLinesNumericAscending, Resources.SortLinesNumericAscending),
                    CreateActionMenu(ActionGroup.SortLines, ActionItem.SortLinesNumericDescending, Resources.SortLinesNumericDescending),
                    CreateActionMenu(ActionGroup.SortLines, ActionItem.SortLinesLength, Resources.SortLinesLength),
                    CreateActionMenu(ActionGroup.SortLines, ActionItem.SortLinesReverse, Resources.SortLinesReverse),
                    CreateActionMenu(ActionGroup.SortLines, ActionItem.SortLinesShuffle, Resources.SortLinesShuffle),
                }),
                // Remove
                CreateGroupMenu(ActionGroup.Remove, Resources.Remove, new ToolStripItem[8] {
                    CreateActionMenu(ActionGroup.Remove, ActionItem.RemoveBlankLines, Resources.RemoveBlankLines),
                    CreateActionMenu(ActionGroup.Remove, ActionItem.RemoveCharsLeading, Resources.RemoveLeadingCharacters),
                    CreateActionMenu(ActionGroup.Remove, ActionItem.RemoveCharsTrailing, Resources.RemoveTrailingCharacters),
                    CreateActionMenu(ActionGroup.Remove, ActionItem.RemoveDuplicates, Resources.RemoveDuplicateLines),
                    CreateActionMenu(ActionGroup.Remove, ActionItem.RemoveSpacesLeading, Resources.RemoveLeadingSpaces),
                    CreateActionMenu(ActionGroup.Remove, ActionItem.RemoveSpacesTrailing, Resources.RemoveTrailingSpaces),
                    CreateActionMenu(ActionGroup.Remove, ActionItem.RemoveLinesStartingWith, Resources.RemoveLinesStartingWith),
                    CreateActionMenu(ActionGroup.Remove, ActionItem.RemoveLinesEndingWith, Resources.RemoveLinesEndingWith)
                }),
                // Change Case
                CreateGroupMenu(ActionGroup.ChangeCase, Resources.ChangeCase, new ToolStripItem[10] {
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseUpper, Resources.ChangeCaseUpperCase),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseLower, Resources.ChangeCaseLowerCase),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseTitle, Resources.ChangeCaseTitleCase),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseSentence, Resources.ChangeCaseSentenceCase),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseInvert, Resources.ChangeCaseInvertCase),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseRandom, Resources.ChangeCaseRandomCase),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseKatakana, Resources.ChangeCaseKatakana),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseHiragana, Resources.ChangeCaseHiragana),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseHalfwidth, Resources.ChangeCaseHalfwidth),
                    CreateActionMenu(ActionGroup.ChangeCase, ActionItem.CaseFullwidth, Resources.ChangeCaseFullwidth),
                }),
                // Align
                CreateGroupMenu(ActionGroup.Align, Resources.Align, new ToolStripItem[3] {
                    CreateActionMenu(ActionGroup.Align, ActionItem.AlignLeft, Resources.AlignLeft),
                    CreateActionMenu(ActionGroup.Align, ActionItem.AlignCenter, Resources.AlignCenter),
                    CreateActionMenu(ActionGroup.Align, ActionItem.AlignRight, Resources.AlignRight),
                }),
                // Clean
                CreateGroupMenu(ActionGroup.Clean, Resources.Clean, new ToolStripItem[3] {
                    CreateActionMenu(ActionGroup.Clean, ActionItem.CleanPlainText, Resources.CleanConvertToPlainText),
                    CreateActionMenu(ActionGroup.Clean, ActionItem.CleanHtmlTags, Resources.CleanRemoveHtmlTags),
                    CreateActionMenu(ActionGroup.Clean, ActionItem.CleanBbcodeTags, Resources.CleanRemoveBBCodeTags),
                }),
                // Wrap
                CreateGroupMenu(ActionGroup.Wrap, Resources.Wrap, new ToolStripItem[3] {
                    CreateActionMenu(ActionGroup.Wrap, ActionItem.WrapSentence, Resources.WrapSentence),
                    CreateActionMenu(ActionGroup.Wrap, ActionItem.WrapWord, Resources.WrapWord),
                    CreateActionMenu(ActionGroup.Wrap, ActionItem.WrapCharacter, Resources.WrapCharacter),
                }),
                // Other
                CreateGroupMenu(ActionGroup.Other, Resources.Other, new ToolStripItem[7] {
                    CreateActionMenu(ActionGroup.Other, ActionItem.OtherRepeatText, Resources.OtherRepeatText),
                    CreateActionMenu(ActionGroup.Other, ActionItem.OtherWordCount, Resources.OtherWordCount),
                    CreateActionMenu(ActionGroup.Other, ActionItem.OtherJoinUpLines, Resources.OtherJoinUpLines),
                    CreateActionMenu(ActionGroup.Other, ActionItem.OtherGetFileNames, Resources.OtherGetFileNames),
                    CreateActionMenu(ActionGroup.Other, ActionItem.OtherOptions, Resources.Blank),
                    CreateActionMenu(ActionGroup.Other, ActionItem.OtherDonate, Resources.Blank),
                    CreateActionMenu(ActionGroup.Other, ActionItem.OtherMenuItems, Resources.Blank),
                })
            };

            // The caller owns the returned items and adds them to its own menu.
            return menuItems;
        }

        /// <summary>
        /// Builds a top-level group item that only opens a submenu. Its Name is the enum name and
        /// its Text is the group's title passed through Translate.
        /// </summary>
        private static ToolStripMenuItem CreateGroupMenu(ActionGroup actionGroup, Image icon, ToolStripItem[] dropDownItems)
        {
            // ActionItem.None in the tag marks this item as a group rather than a runnable action.
            ToolStripMenuItem actionGroupMenuItem = new ToolStripMenuItem
            {
                Name = actionGroup.ToString(),
                Text = actionGroup.Title().Translate(),
                Tag = new MenuItemDetails(icon, ActionItem.None, actionGroup)
            };

            // The setting is read once, when the item is built. The icon stays in the Tag either
            // way, so it is kept even when it is not shown.
            if (Settings.Default.ShowMenuIcons)
            {  // Show menu icons
                actionGroupMenuItem.Image = icon;
            }

            // The child items were already built and wired by CreateActionMenu before this call,
            // since they are arguments to it.
            actionGroupMenuItem.DropDownItems.AddRange(dropDownItems);

            return actionGroupMenuItem;
        }

        /// <summary>
        /// Builds one runnable action item, named after its ActionItem value, with text from that
        /// value's title passed through Translate.
        /// </summary>
        private static ToolStripMenuItem CreateActionMenu(ActionGroup actionGroup, ActionItem actionItem, Image icon)
        {
            ToolStripMenuItem actionItemMenuItem = new ToolStripMenuItem
            {
                Name = actionItem.ToString(),
                Text = actionItem.Title().Translate(),
                Tag = new MenuItemDetails(icon, actionItem, actionGroup)
            };

            // += stores the delegate the field holds right now. Reassigning the field later does
            // not change the handlers on items that already exist.
            actionItemMenuItem.MouseDown += fMouseDownEvent;
            actionItemMenuItem.Click += fMouseClickEvent;

            // As with groups, a change to ShowMenuIcons only affects items built after it, so the
            // menu has to be rebuilt to show or hide icons.
            if (Settings.Default.ShowMenuIcons)
            { // show menu icons
                actionItemMenuItem.Image = icon;
            }

            return actionItemMenuItem;
        }
    }
}
