/*
 * Tests the Tools menu and the language choice of FormMain by driving the real form. An external
 * tool written to the tools file before start must appear in the menu and, when clicked, expand
 * its macro into the command line. Editing the tools through the dialog must rebuild the menu at
 * once and persist for the next start. The language chosen from the menu must be written to the
 * saved ini file and applied by Program.ApplyCulture before the next form is built.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Ixreto;
using Ixreto.ListeningStudio;
using Prirero.ToolManager;
using Xunit;

public class ToolsMenuTests
{
    /// <summary>
    /// The menu is a private field reached by name through Ui.Field, so renaming it in FormMain
    /// breaks these tests.
    /// </summary>
    static ToolStripMenuItem ToolsMenu(FormMain form)
    {
        return Ui.Field<ToolStripMenuItem>(form, "toolsToolStripMenuItem");
    }

    [Fact]
    public void ExternalTools_BuiltAtStartRunWithMacrosAndRebuiltAfterAnEdit()
    {
        string user = Ui.TempFolder(), output = Path.Combine(user, "out.txt");
        // The tool runs /bin/sh with an echo redirected into out.txt (&gt; is the XML escape for
        // >), so the file ends up holding whatever $(VideoSetFile) expanded to.
        Ui.Write(user, FormMain.TOOLS_FILENAME, "<ToolInfo><ToolData><Title>Echo Set</Title><Command>/bin/sh</Command>"
            + "<Arguments>-c \"echo $(VideoSetFile) &gt; " + output + "\"</Arguments><InitialDir></InitialDir><Prompt>false</Prompt>"
            + "<ImageIndex>-1</ImageIndex><ShowOnToolbar>false</ShowOnToolbar><Index>0</Index></ToolData></ToolInfo>");
        string lvs = LsApp.MakeSet();
        FormMain form = LsApp.Start(user, lvs);
        int items = ToolsMenu(form).DropDownItems.Count;
        Assert.Equal("Echo Set", ToolsMenu(form).DropDownItems[0].Text);

        ToolsMenu(form).DropDownItems[0].PerformClick();
        // The tool runs outside the test thread, so the file is read only once it exists and is
        // non-empty.
        Assert.True(LsApp.WaitFor(() => File.Exists(output) && File.ReadAllText(output).Trim().Length != 0));
        Assert.Equal(Path.GetFullPath(lvs), File.ReadAllText(output).Trim());

        // The callback drives the tools dialog: Add creates an entry, the title and command are
        // filled in, and OK applies them.
        Ui.WithDialogs(() => Ui.Invoke(form, "externalToolsToolStripMenuItem_Click", form, EventArgs.Empty), dlg =>
        {
            Ui.Field<Button>(dlg, "btnAdd").PerformClick();
            Ui.Field<TextBox>(dlg, "txtTitle").Text = "Second";
            Ui.Field<TextBox>(dlg, "txtCommand").Text = "/bin/true";
            Ui.Field<Button>(dlg, "btnOK").PerformClick();
        });
        // Comparing against the count taken before the edit keeps the check true however many
        // items the menu already held.
        Assert.Equal(items + 1, ToolsMenu(form).DropDownItems.Count);
        Assert.Equal("Second", ToolsMenu(form).DropDownItems[1].Text);
        LsApp.Close(form);

        // Starting again on the same user folder shows that the edit was written back to the tools
        // file.
        form = LsApp.Start(user);
        Assert.Equal("Second", ToolsMenu(form).DropDownItems[1].Text);
        LsApp.Close(form);
    }

    [Fact]
    public void Language_SavedOnCloseAndAppliedAtTheNextStart()
    {
        string user = Ui.TempFolder();
        FormMain form = LsApp.Start(user);
        var said = Ui.WithDialogs(() => Ui.Invoke(form, "japaneseToolStripMenuItem_Click", form, EventArgs.Empty));
        Assert.Single(said);
        LsApp.Close(form);

        // The test switches the thread's UI culture, so it is restored in finally to keep later
        // tests on this thread in their own culture.
        CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
        try
        {
            // This mirrors startup: the saved ini is read and its culture applied before the form
            // exists, so menus load Japanese resources.
            Program.ApplyCulture(Profile.ReadAll(Path.Combine(user, FormMain.SAVE_INI_FILENAME), true));
            Assert.Equal("ja-JP", Thread.CurrentThread.CurrentUICulture.Name);
            form = LsApp.Start(user);
            Assert.Equal("ファイル(&F)", Ui.Field<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
            LsApp.Close(form);
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
