/*
 * Builds a window with a menu, a button with a context menu, a combo box, a details list view with
 * one column and group, and a tree with a nested node, then translates it and shows it.
 */
using System.Windows.Forms;
using LanguageService.Windows.Forms;

static class Program
{
    static void Main()
    {
        var menu = new MenuStrip();
        ((ToolStripMenuItem)menu.Items.Add("File")).DropDownItems.Add("Open");
        var button = new Button { Text = "Save", Top = 30, ContextMenuStrip = new ContextMenuStrip() };
        button.ContextMenuStrip.Items.Add("Copy");
        var combo = new ComboBox { Top = 60 };
        combo.Items.AddRange(new[] { "Open", "Close" });
        var list = new ListView { Top = 90, View = View.Details };
        list.Columns.Add("File");
        list.Groups.Add(new ListViewGroup("Documents"));
        var tree = new TreeView { Left = 130, Top = 30 };
        tree.Nodes.Add("Documents").Nodes.Add("File");
        var form = new Form { Text = "Main window" };
        form.Controls.AddRange(new Control[] { menu, button, combo, list, tree });
        // Called after every control is attached and before Application.Run, so the whole finished
        // form is passed in one call.
        Translator.Translate(form);
        Application.Run(form);
    }
}
