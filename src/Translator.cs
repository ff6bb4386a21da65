/*
 * Walks a Windows Forms control tree and replaces each caption in place with Lng.Elem(text, 0),
 * including child controls, tree nodes, list view groups and columns, combo box items, tool strip
 * items and both kinds of context menu. The public overloads for a form, a user control or a
 * control collection pass through the control-collection walk, which checks each control against
 * several type tests in turn, so one control can match more than one branch.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanguageService.Windows.Forms
{
    public static class Translator
    {
        public static void Translate(Form form)
        {
            form.Text = Lng.Elem(form.Text, 0);
            Translate(form.Controls);
        }

        public static void Translate(UserControl userControl)
        {
            userControl.Text = Lng.Elem(userControl.Text, 0);
            Translate(userControl.Controls);
        }

        public static void Translate(Control.ControlCollection controls)
        {
            foreach (var control in controls)
            {
                // A WebBrowser is skipped entirely, so neither its Text nor any of its children
                // reach Lng.Elem.
                if (control is WebBrowser) continue;
                if (control is Control c)
                {
                    c.Text = Lng.Elem(c.Text, 0);
                    Translate(c.Controls);
                    if (c.ContextMenuStrip != null)
                        Translate(c.ContextMenuStrip.Items);
                    // ContextMenu is null when no legacy menu is attached; the menu-item overload
                    // returns early on a null collection.
                    Translate(c.ContextMenu?.MenuItems);
                }
                if (control is ListView lv)
                {
                    foreach (ListViewGroup lvg in lv.Groups) lvg.Header = Lng.Elem(lvg.Header, 0);
                    foreach (ColumnHeader ch in lv.Columns) ch.Text = Lng.Elem(ch.Text, 0);
                }
                if (control is TreeView treeView)
                {
                    foreach (TreeNode node in treeView.Nodes)
                        Translate(node);
                }
                // ContextMenuStrip derives from ToolStrip, so it is excluded here and handled by
                // its own branch below, which keeps its items from being translated twice in one
                // pass.
                if (control is ToolStrip toolStrip && !(control is ContextMenuStrip))
                {
                    Translate(toolStrip.Items);
                }
                // Items of a combo box with a DataSource set cannot be modified, so bound combo
                // boxes are left as they are.
                if (control is ComboBox comboBox && comboBox.DataSource == null)
                {
                    Translate(comboBox, comboBox.Items);
                }
                if (control is ContextMenuStrip contextMenuStrip)
                {
                    Translate(contextMenuStrip.Items);
                }
                if (control is ContextMenu contextMenu)
                {
                    Translate(contextMenu.MenuItems);
                }
            }
        }

        /// <summary>
        /// Children are translated before the node itself, recursing to any depth.
        /// </summary>
        static void Translate(TreeNode node)
        {
            foreach (TreeNode n in node.Nodes)
                Translate(n);
            node.Text = Lng.Elem(node.Text, 0);
        }

        static void Translate(Menu.MenuItemCollection items)
        {
            if (items == null)
                return;
            foreach (MenuItem menu in items)
            {
                menu.Text = Lng.Elem(menu.Text, 0);
                Translate(menu.MenuItems);
            }
        }

        /// <summary>
        /// Items are rebuilt rather than edited in place; the selected index is kept, and
        /// non-string items are kept as the same objects in their original order.
        /// </summary>
        static void Translate(ComboBox comboBox, ComboBox.ObjectCollection items)
        {
            List<object> translatedItems = new List<object>();
            for (int i = 0; i < items.Count; i++)
            {
                string itemString = items[i] as string;
                translatedItems.Add(itemString != null ? Lng.Elem(itemString, 0) : items[i]);
            }
            // The index is saved before Clear resets the selection; since the item count is
            // unchanged, the same position is restored. For example, with three items and index 1
            // selected, index 1 is selected again after the rebuild, and -1 stays -1.
            int selectedIndex = comboBox.SelectedIndex;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(translatedItems.ToArray());
            comboBox.SelectedIndex = selectedIndex;
        }

        public static void Translate(ToolStripItemCollection toolStripItems)
        {
            foreach (ToolStripItem toolStripItem in toolStripItems)
            {
                toolStripItem.Text = Lng.Elem(toolStripItem.Text, 0);
                // Drop-down items such as submenus are translated recursively at every nesting
                // level.
                if (toolStripItem is ToolStripDropDownItem toolStripDropDownItem)
                    Translate(toolStripDropDownItem.DropDownItems);
            }
        }
    }
}
