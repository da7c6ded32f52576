/*
 * Tests the tool manager: merging a user tool file with a fixed one, running a tool through a
 * prompt with macro expansion, building menu and toolbar entries, and the editor dialog. Modal
 * dialogs are handled by Drive. Drive starts a WinForms timer before the blocking call, finds the
 * dialog on a tick and runs the test's actions on it. It rethrows anything those actions threw
 * once the call returns. Each test instance works in its own temp folder, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Prirero.ToolManager;
using Xunit;

public class ToolManagerTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance keeps each test's files apart, since xUnit creates a new instance
    /// for every test.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "ixreto-tests", "toolmanager-" + Guid.NewGuid().ToString("N"));

    public ToolManagerTests() { Directory.CreateDirectory(_dir); }
    /// <summary>
    /// An IOException from deleting, such as a file still held open, is swallowed so cleanup does
    /// not fail the test.
    /// </summary>
    public void Dispose() { try { Directory.Delete(_dir, true); } catch (IOException) { } }

    /// <summary>Runs show; a Timer hands the first visible T (matching which) to act once, and closes it (failing the test) if still open 5 s later.</summary>
    static R Drive<T, R>(Func<R> show, Action<T> act, Func<T, bool> which = null) where T : Form
    {
        // error carries an exception thrown by act on a tick out to after show returns, where it
        // is rethrown.
        Exception error = null;
        T dlg = null;
        int ticks = 0;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            if (dlg == null)
            {
                // The timer ticks on the UI thread inside show's modal loop, so the dialog can be
                // found and driven there; which lets a nested Drive skip the outer dialog.
                dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (dlg == null) return;
                // If act fails, the dialog is closed so show can return and the error can be
                // thrown.
                try { act(dlg); } catch (Exception e) { error = e; dlg.Close(); }
            }
            else if (++ticks > 100 && dlg.Visible) { error = new TimeoutException(typeof(T).Name + " left open"); dlg.Close(); }
        };
        timer.Start();
        // The timer is disposed even when show or the rethrow fails, so it cannot fire into a
        // later test.
        try { R r = show(); if (error != null) throw error; return r; }
        finally { timer.Dispose(); }
    }

    string File_(string name) => Path.Combine(_dir, name);

    /// <summary>User file: "User A" at 0, fixed "Fixed X" placed at 1 (image 3, on toolbar), "User B" at 2; fixed file has X's command.</summary>
    Tools LoadSample()
    {
        // Index gives each tool's place in the merged list; 'User A' at 0 and 'User B' at 2 leave
        // 1 for the fixed tool.
        var user = new ToolInfo();
        foreach (var (title, index) in new[] { ("User A", 0), ("User B", 2) })
        {
            var row = user.ToolData.NewToolDataRow();
            row.Title = title; row.Command = "/bin/" + title; row.Arguments = null; row.InitialDir = _dir;
            row.Prompt = false; row.ImageIndex = -1; row.ShowOnToolbar = false; row.Index = index;
            user.ToolData.AddToolDataRow(row);
        }
        // The FixedTool row holds only title, image, toolbar flag and index; the tool's command
        // comes from the fixed file.
        var place = user.FixedTool.NewFixedToolRow();
        place.Title = "Fixed X"; place.ImageIndex = 3; place.ShowOnToolbar = true; place.Index = 1;
        user.FixedTool.AddFixedToolRow(place);
        user.WriteXml(File_("user.xml"), System.Data.XmlWriteMode.IgnoreSchema);

        var fixedInfo = new ToolInfo();
        var fix = fixedInfo.ToolData.NewToolDataRow();
        fix.Title = "Fixed X"; fix.Command = "/fixed/cmd"; fix.Arguments = "-x"; fix.InitialDir = "";
        fix.Prompt = false; fix.ImageIndex = -1; fix.ShowOnToolbar = false; fix.Index = 0;
        fixedInfo.ToolData.AddToolDataRow(fix);
        fixedInfo.WriteXml(File_("fixed.xml"), System.Data.XmlWriteMode.IgnoreSchema);

        var tools = new Tools(File_("user.xml"));
        // LoadFixedTools is called after construction to merge the fixed file's tools into the
        // loaded user list.
        tools.LoadFixedTools(File_("fixed.xml"));
        return tools;
    }

    static string Titles(Tools tools) => string.Join("|", Enumerable.Range(0, tools.Count).Select(i => tools[i].Title));

    static void AssertSample(Tools tools)
    {
        Assert.Equal("User A|Fixed X|User B", Titles(tools));
        Assert.True(tools[1].Locked);
        Assert.False(tools[0].Locked || tools[2].Locked);
        Assert.Equal("/fixed/cmd", tools[1].Command);
        Assert.Equal(3, tools[1].ImageIndex);
        Assert.True(tools[1].ShowOnToolbar);
        Assert.Equal("/bin/User B", tools[2].Command);
    }

    Tools EchoTools(out Tool tool, string outFile)
    {
        // The macro list offers $(ARG) to the prompt's macro menu, and the expander replaces it
        // with 'expanded'; ?. passes a null argument through as null.
        var tools = new Tools(File_("tools.xml"), new List<Macro> { new Macro("$(ARG)", "The argument") }, null, s => s?.Replace("$(ARG)", "expanded"), null);
        // The tool runs /bin/sh to echo its expanded argument into outFile; true makes Execute
        // show the prompt dialog first.
        tool = tools.CreateTool("Echo", "/bin/sh", "-c \"echo $(ARG) > '" + outFile + "'\"", _dir, true, tools.MacroDelegate);
        return tools;
    }

    static string WaitForText(string file)
    {
        // The process runs on its own, so the file is polled up to 100 × 50 ms = 5 s until it ends
        // with the newline that echo writes, which avoids reading it half written.
        for (int i = 0; i < 100 && !(File.Exists(file) && File.ReadAllText(file).EndsWith("\n")); i++) Thread.Sleep(50);
        return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
    }

    [Fact]
    public void Execute_PromptsThenRunsExpandedArguments()
    {
        string outFile = File_("out.txt");
        EchoTools(out Tool tool, outFile);
        Drive<ToolPromptDlg, int>(() => { tool.Execute(); return 0; }, d =>
        {
            // The prompt shows the arguments before expansion.
            Assert.Equal("-c \"echo $(ARG) > '" + outFile + "'\"", d.txtArguments.Text);
            d.txtArguments.Text = "-c \"echo typed > '" + outFile + "'\"";
            d.txtArguments.Select(14, 0);   // caret after "typed", then the macro menu inserts $(ARG)
            d.btnMacros.ContextMenuStrip.Items[0].PerformClick();
            d.btnOK.PerformClick();
        });
        // Expansion happens at run time: the typed word plus the inserted $(ARG) becomes
        // 'typedexpanded'.
        Assert.Equal("typedexpanded", WaitForText(outFile));
    }

    [Fact]
    public void Execute_PromptCancelRunsNothing()
    {
        string outFile = File_("out.txt");
        EchoTools(out Tool tool, outFile);
        Drive<ToolPromptDlg, int>(() => { tool.Execute(); return 0; }, d => d.btnCancel.PerformClick());
        // Waits half a second, since a process that had been started would write its file some
        // time later.
        Thread.Sleep(500);
        Assert.False(File.Exists(outFile));
    }

    [Fact]
    public void Menu_And_ToolBar_BuildAndRemove()
    {
        var images = new ImageList();
        images.Images.Add(new System.Drawing.Bitmap(16, 16));
        var tools = new Tools(File_("none.xml"), null, null, null, images);
        // The first tool uses image 0 and is on the toolbar. The second has no image, is off the
        // toolbar, and its title contains both && and &.
        tools.CreateTool("One", "/bin/true", "", "", false, 0, true, null);
        tools.CreateTool("Save && E&xit", "/bin/true", "", "", false, -1, false, null);

        var parent = new ToolStripMenuItem("Tools");
        parent.DropDownItems.Add("Customize");
        parent.DropDownItems.Add("Options");
        // Tool items go in at position 0, ahead of the existing items, and each item's Tag holds
        // its Tool.
        tools.BuildToolMenu(parent, 0);
        Assert.Equal("One|Save && E&xit|Customize|Options", string.Join("|", parent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)));
        Assert.Same(tools[1], parent.DropDownItems[1].Tag);
        Assert.NotNull(parent.DropDownItems[0].Image);
        tools.RemoveToolMenu(parent);
        Assert.Equal("Customize|Options", string.Join("|", parent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)));

        var bar = new ToolStrip();
        bar.Items.Add("Open");
        // Built at index 1, after 'Open'. With false only toolbar tools appear; with true all
        // tools appear, and the button text turns && into & and drops the single & mnemonic.
        tools.BuildToolBar(bar, 1, false, ToolStripItemDisplayStyle.Text);
        Assert.Equal("Open|One", string.Join("|", bar.Items.Cast<ToolStripItem>().Select(i => i.Text)));
        tools.RemoveToolBar(bar);
        tools.BuildToolBar(bar, 1, true, ToolStripItemDisplayStyle.Text);
        Assert.Equal("Open|One|Save & Exit", string.Join("|", bar.Items.Cast<ToolStripItem>().Select(i => i.Text)));
        tools.RemoveToolBar(bar);
        Assert.Single(bar.Items);
    }

    [Fact]
    public void Editor_OkWritesNewTool_CancelKeepsTools()
    {
        var tools = new Tools(File_("tools.xml"));
        // Add creates a tool that is selected and editable at once; the title typed into it shows
        // in the list straight away.
        DialogResult result = Drive<ToolEditorDlg, DialogResult>(() => tools.Edit(Tools.EditFlags.ShowToolBarButton), d =>
        {
            d.btnAdd.PerformClick();
            d.txtTitle.Text = "Added";
            d.txtCommand.Text = "/bin/true";
            d.chkToolbar.Checked = true;
            Assert.Equal("Added", d.listTools.Items[0].ToString());
            d.btnOK.PerformClick();
        });
        // OK returns OK and writes tools.xml, which is checked by loading a new Tools from it.
        Assert.Equal(DialogResult.OK, result);
        var saved = new Tools(File_("tools.xml"));
        Assert.Equal("Added", Titles(saved));
        Assert.Equal("/bin/true", saved[0].Command);
        Assert.True(saved[0].ShowOnToolbar);

        // The write time is kept to show that Cancel writes nothing.
        DateTime written = File.GetLastWriteTimeUtc(File_("tools.xml"));
        result = Drive<ToolEditorDlg, DialogResult>(() => saved.Edit(0), d =>
        {
            d.txtTitle.Text = "Renamed";
            d.btnAdd.PerformClick();
            d.btnCancel.PerformClick();
        });
        Assert.Equal(DialogResult.Cancel, result);
        Assert.Equal("Added", Titles(saved));
        Assert.Equal(written, File.GetLastWriteTimeUtc(File_("tools.xml")));

        // A file named without a folder is saved in the current folder
        string current = Environment.CurrentDirectory;
        // CurrentDirectory is process-wide, so it is restored in finally; while set, a bare file
        // name resolves inside the temp folder.
        Environment.CurrentDirectory = _dir;
        try
        {
            var bare = new Tools("bare.xml");
            Drive<ToolEditorDlg, DialogResult>(() => bare.Edit(0), d => { d.btnAdd.PerformClick(); d.btnOK.PerformClick(); });
        }
        finally { Environment.CurrentDirectory = current; }
        // A tool added without edits is titled 'New Tool'.
        Assert.Equal("New Tool", Titles(new Tools(File_("bare.xml"))));
    }

    [Fact]
    public void Editor_LockedToolIsReadOnlyAndNotDeleted_MovesAreSaved()
    {
        Tools tools = LoadSample();
        AssertSample(tools);
        Drive<ToolEditorDlg, DialogResult>(() => tools.Edit(0), d =>
        {
            // Row 1 is the fixed tool: its command box is read-only, Delete still leaves three
            // tools, and Down moves it to the end.
            d.listTools.SelectedIndex = 1;
            Assert.True(d.txtCommand.ReadOnly);
            d.btnDelete.PerformClick();
            Assert.Equal(3, d.listTools.Items.Count);
            d.btnDown.PerformClick();
            d.btnOK.PerformClick();
        });
        Assert.Equal("User A|User B|Fixed X", Titles(tools));
        // The fixed tool is saved as a placement row only
        Assert.DoesNotContain("/fixed/cmd", File.ReadAllText(File_("user.xml")));
        // Reloading both files puts the fixed tool at 2, still locked, with its command taken from
        // the fixed file.
        var reloaded = new Tools(File_("user.xml"));
        reloaded.LoadFixedTools(File_("fixed.xml"));
        Assert.Equal("User A|User B|Fixed X", Titles(reloaded));
        Assert.True(reloaded[2].Locked);
        Assert.Equal("/fixed/cmd", reloaded[2].Command);
    }

    [Fact]
    public void Editor_PromptToSave_CancelStaysThenYesSaves()
    {
        var tools = new Tools(File_("tools.xml"));
        // With PromptToSave, Cancel on a changed list asks whether to save.
        DialogResult result = Drive<ToolEditorDlg, DialogResult>(() => tools.Edit(Tools.EditFlags.PromptToSave), d =>
        {
            d.btnAdd.PerformClick();
            foreach (string answer in new[] { "Cancel", "Yes" })   // Cancel keeps the editor open, Yes saves
            {
                Assert.True(d.Visible);
                // A nested Drive answers the question box. Its filter skips the editor, which is
                // also a visible Form, and the button is found by its text with the & mnemonic
                // removed.
                Drive<Form, int>(() => { d.btnCancel.PerformClick(); return 0; }, box =>
                    box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick(), f => f != d);
            }
        });
        // Answering Yes still ends Edit with OK, and the added tool is saved.
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal("New Tool", Titles(new Tools(File_("tools.xml"))));
    }
}
