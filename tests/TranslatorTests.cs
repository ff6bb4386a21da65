/*
 * Checks that Translator.Translate rewrites texts across forms, user controls and tool strip item
 * collections, and that Lng.Elem falls back to the text it was given. The expected German strings
 * need a Languages/de.txt beside the test program, since the constructor sets the UI culture to
 * de-DE.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LanguageService;
using LanguageService.Windows.Forms;
using Xunit;

public class TranslatorTests
{
    public TranslatorTests()
    {
        // xUnit builds a new instance for each test, so every test starts in de-DE, even after the
        // French switch in LngKeepsTextsWithoutTranslation.
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
    }

    [Fact]
    public void TranslatesFormWithNestedControls()
    {
        var button = new Button { Text = "Save", ContextMenuStrip = new ContextMenuStrip(), ContextMenu = new ContextMenu() };
        button.ContextMenuStrip.Items.Add("Copy");
        button.ContextMenu.MenuItems.Add("Edit").MenuItems.Add("Copy");
        var panel = new Panel();
        panel.Controls.Add(button);
        var menu = new MenuStrip();
        ((ToolStripMenuItem)menu.Items.Add("File")).DropDownItems.Add("Open");
        var status = new StatusStrip();
        status.Items.Add("Save");
        // Kept in a variable so the test can check by reference that a non-string item is left in
        // place.
        object number = 42;
        var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        combo.Items.AddRange(new[] { "Open", number, "Save" });
        // Selecting the last item lets the test check that both the selection and the shown text
        // survive translation.
        combo.SelectedIndex = 2;
        // BindingContext is set so the DataSource fills Items without a parent form; the test
        // expects bound items to stay untranslated.
        var bound = new ComboBox { BindingContext = new BindingContext(), DataSource = new[] { "Open" } };
        var list = new ListView();
        list.Columns.Add("File");
        list.Groups.Add(new ListViewGroup("Documents"));
        var tree = new TreeView();
        tree.Nodes.Add("Documents").Nodes.Add("File");
        var form = new Form { Text = "Main window" };
        form.Controls.AddRange(new Control[] { panel, menu, status, combo, bound, list, tree });

        Translator.Translate(form);

        Assert.Equal("Hauptfenster", form.Text);
        Assert.Equal("Speichern", button.Text);
        Assert.Equal("Kopieren", button.ContextMenuStrip.Items[0].Text);
        Assert.Equal("Bearbeiten", button.ContextMenu.MenuItems[0].Text);
        Assert.Equal("Kopieren", button.ContextMenu.MenuItems[0].MenuItems[0].Text);
        Assert.Equal("Öffnen", ((ToolStripMenuItem)menu.Items[0]).DropDownItems[0].Text);
        Assert.Equal("Speichern", status.Items[0].Text);
        Assert.Equal(2, combo.SelectedIndex);
        Assert.Equal("Speichern", combo.Text);
        Assert.Same(number, combo.Items[1]);
        Assert.Equal("Open", bound.Items[0]);
        Assert.Equal("Datei", list.Columns[0].Text);
        Assert.Equal("Dokumente", list.Groups[0].Header);
        Assert.Equal("Datei", tree.Nodes[0].Nodes[0].Text);
    }

    [Fact]
    public void TranslatesUserControl()
    {
        var userControl = new UserControl { Text = "Edit" };
        userControl.Controls.Add(new Label { Text = "Open" });

        Translator.Translate(userControl);

        Assert.Equal("Bearbeiten", userControl.Text);
        Assert.Equal("Öffnen", userControl.Controls[0].Text);
    }

    [Fact]
    public void TranslatesToolStripItems()
    {
        var file = new ToolStripDropDownButton("File");
        file.DropDownItems.Add("Close");
        var items = new ToolStrip().Items;
        // The separator has no text, and the test expects it to stay empty.
        items.AddRange(new ToolStripItem[] { file, new ToolStripSeparator() });

        Translator.Translate(items);

        Assert.Equal("Datei", file.Text);
        Assert.Equal("Schließen", file.DropDownItems[0].Text);
        Assert.Equal("", items[1].Text);
    }

    [Fact]
    public void LngKeepsTextsWithoutTranslation()
    {
        Assert.Equal("Unknown", Lng.Elem("Unknown", 0));
        Assert.Equal("Beenden", Lng.Elem("Close", 1));
        // Index 2 is past the last column of the Close line, so the key itself comes back.
        Assert.Equal("Close", Lng.Elem("Close", 2));
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
        // Passes whether the French file is absent or just lacks a File line, since either way
        // Elem returns its argument.
        Assert.Equal("File", Lng.Elem("File", 0));
    }
}
