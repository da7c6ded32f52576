/*
 * Tests video set handling in FormMain by calling its private menu handlers and answering each
 * dialog through callbacks. Ui.WithDialogs runs an action, passes every dialog it raises to a
 * callback, and returns the texts it saw, which the tests check for prompts and errors. Sets come
 * from LsApp.MakeSet, a two-video set titled Demo, or are built from scratch with a WAV, a timing
 * file and an original text. Covered are opening, creating, adding, saving, closing with unsaved
 * changes, the recent list, auto-open, find and double-click.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixreto;
using Ixreto.ListeningStudio;
using Xunit;

/// <summary>Video sets: open, new, add, save, close, recent list, find and double-click.</summary>
public class VideoSetTests
{
    /// <summary>
    /// videosList_ is the form's private list of the current set's videos.
    /// </summary>
    static ListView Videos(FormMain form) { return Ui.Field<ListView>(form, "videosList_"); }

    static string[] Titles(FormMain form) { return Videos(form).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

    static void Menu(FormMain form, string item) { Ui.Invoke(form, item + "ToolStripMenuItem_Click", form, EventArgs.Empty); }

    /// <summary>Fills a FieldsDialog's text boxes in order (null leaves one) and clicks OK; a message box gets OK.</summary>
    static Action<Form> Fill(params string[] texts)
    {
        // Any dialog other than a FieldsDialog gets OK so it closes. Text boxes are taken in
        // Controls order, so Fill(null, "Changed") keeps the first box and sets the second; more
        // texts than boxes throws.
        return f =>
        {
            FieldsDialog dlg = f as FieldsDialog;
            if (dlg == null)
            {
                f.DialogResult = DialogResult.OK;
                return;
            }
            TextBox[] boxes = f.Controls.OfType<TextBox>().ToArray();
            for (int i = 0; i < texts.Length; ++i)
                if (texts[i] != null)
                    boxes[i].Text = texts[i];
            dlg.btnOK.PerformClick();
        };
    }

    static string SavedTitle(string lvs)
    {
        string title;
        // Reads Title from the set's section of the .lvs file on disk, giving null when the key is
        // missing.
        Profile.GetString(VideoSetInfo.SECTION, "Title", null, out title, Profile.ReadAll(lvs, true));
        return title;
    }

    [Fact]
    public void SetOnTheCommandLineListsItsVideosUnderItsTitle()
    {
        FormMain form = LsApp.Start(null, LsApp.MakeSet());
        try
        {
            Assert.Equal(new[] { "Video 1", "Video 2" }, Titles(form));
            Assert.StartsWith("Demo - ", form.Text);
        }
        finally { LsApp.Close(form); }
    }

    [Fact]
    public void OpenReportsAMissingInfoFileAndAnUnreadableSet()
    {
        string lvs = LsApp.MakeSet(), bad = Path.Combine(Ui.TempFolder(), "none.lvs");
        // Deleting the second video's info.ini leaves a set whose first video still loads.
        File.Delete(Path.Combine(Path.GetDirectoryName(lvs), "L2", "info.ini"));
        FormMain form = LsApp.Start();
        try
        {
            List<string> seen = Ui.WithDialogs(() => Assert.True(form.OpenVideoSet(lvs)));
            // The open still succeeds, with exactly one message that names the missing file, and
            // only the first video is listed.
            Assert.Contains("L2\\info.ini", Assert.Single(seen));
            Assert.Equal(new[] { "Video 1" }, Titles(form));

            // A path to no file makes OpenVideoSet return false and report that path.
            seen = Ui.WithDialogs(() => Assert.False(form.OpenVideoSet(bad)));
            Assert.Contains(bad, Assert.Single(seen));
        }
        finally { LsApp.Close(form); }
    }

    [Fact]
    public void NewSetWithAnAddedVideoIsSavedAndReopens()
    {
        string parent = Ui.TempFolder(), src = Ui.TempFolder();
        Ui.Write(src, "t.txt", "0,900\r\n");
        Ui.Write(src, "o.txt", "Hello.\r\n");
        LsApp.WriteWav(Path.Combine(src, "v.wav"), 1000);
        string[] files = { Path.Combine(src, "v.wav"), Path.Combine(src, "t.txt"), Path.Combine(src, "o.txt") };
        // A new set becomes a folder named after its title under the chosen parent, holding a .lvs
        // file of the same name.
        string lvs = Path.Combine(parent, "My Set", "My Set.lvs");
        FormMain form = LsApp.Start();
        try
        {
            // Beyond the first dialog, the fields form itself, nothing else appears, so creation
            // raised no message.
            Assert.Empty(Ui.WithDialogs(() => Menu(form, "newVideoSet"), Fill("My Set", parent)).Skip(1));
            Assert.Equal(lvs, form.currentVS_.FilePath);
            Assert.Contains("already exists", Ui.WithDialogs(() => Menu(form, "newVideoSet"), Fill("My Set", parent)).Last());

            // A missing timing file rejects the whole video, so the list stays empty.
            List<string> seen = Ui.WithDialogs(() => Menu(form, "addNewVideo"), Fill("Clip", files[0], Path.Combine(src, "none.txt"), files[2]));
            Assert.Contains("does not exist", seen.Last());
            Assert.Empty(Titles(form));

            // Fill order here is title, video, timing, original, two boxes cleared, then URL; the
            // asterisk in the caption marks unsaved changes.
            Ui.WithDialogs(() => Menu(form, "addNewVideo"), Fill("Clip", files[0], files[1], files[2], "", "", "http://localhost/clip"));
            Assert.StartsWith("My Set* - ", form.Text);
            Menu(form, "save");
            Assert.StartsWith("My Set - ", form.Text);
            // Once saved, closing and reopening raises no dialog.
            Assert.Empty(Ui.WithDialogs(() => { Menu(form, "closeVideoSet"); form.OpenVideoSet(lvs); }));

            VideoData vd = (VideoData)Assert.Single(Videos(form).Items.Cast<ListViewItem>()).Tag;
            // The set stores bare file names because the files are copied into the video's own L1
            // folder.
            Assert.Equal(new[] { "Clip", "v.wav", "t.txt", "o.txt", "http://localhost/clip" }, new[] { vd.Title, vd.VideoFile, vd.TimingFile, vd.OriginalFile, vd.URL });
            foreach (string name in new[] { "info.ini", "v.wav", "t.txt", "o.txt" })
                Assert.True(File.Exists(Path.Combine(parent, "My Set", "L1", name)), name);
        }
        finally { LsApp.Close(form); }
    }

    /// <summary>
    /// Yes saves the new title, No drops it but still closes, and Cancel keeps the form and set
    /// open with the old title on disk.
    /// </summary>
    [Theory]
    [InlineData(DialogResult.Yes, "Changed", true)]
    [InlineData(DialogResult.No, "Demo", true)]
    [InlineData(DialogResult.Cancel, "Demo", false)]
    public void ClosingWithUnsavedChangesAsksToSave(DialogResult answer, string savedTitle, bool closes)
    {
        string lvs = LsApp.MakeSet();
        FormMain form = LsApp.Start(null, lvs);
        try
        {
            Ui.WithDialogs(() => Menu(form, "videoSetProperty"), Fill(null, "Changed"));
            Assert.StartsWith("Changed* - ", form.Text);
            // DoEvents lets the pending close run; every dialog raised gets the answer under test.
            List<string> seen = Ui.WithDialogs(() => { form.Close(); Application.DoEvents(); }, f => f.DialogResult = answer);
            Assert.Equal(new[] { "Save the changes to 'Changed'?" }, seen);
            Assert.Equal(closes, !form.Visible);
            Assert.Equal(closes ? null : lvs, form.currentVS_?.FilePath);
            Assert.Equal(savedTitle, SavedTitle(lvs));
        }
        finally
        {
            // After Cancel the form is still open with unsaved changes, so it is closed answering
            // No.
            if (!form.IsDisposed)
                LsApp.Close(form, f => f.DialogResult = DialogResult.No);
        }
    }

    [Fact]
    public void RecentMenuListsFileSetsNewestFirstAndDisablesMissingOnes()
    {
        string a = LsApp.MakeSet(), b = LsApp.MakeSet();
        FormMain form = LsApp.Start();
        try
        {
            // b is opened before a, so a is newest and listed first.
            form.OpenVideoSet(b);
            form.OpenVideoSet(a);
            Menu(form, "closeVideoSet");
            File.Delete(b);
            ToolStripMenuItem recent = Ui.Field<ToolStripMenuItem>(form, "recentVideoSetToolStripMenuItem");
            // The recent list is rebuilt in the DropDownOpened handler, so that handler is invoked
            // directly before reading the items.
            Ui.Invoke(form, "recentVideoSetToolStripMenuItem_DropDownOpened", recent, EventArgs.Empty);
            ToolStripItem[] items = recent.DropDownItems.Cast<ToolStripItem>().ToArray();
            Assert.Equal(new[] { a, b }, items.Select(i => i.Text));
            // b's file was deleted, so its entry stays listed but disabled.
            Assert.Equal(new[] { true, false }, items.Select(i => i.Enabled));
            items[0].PerformClick();
            Assert.Equal(a, form.currentVS_.FilePath);
        }
        finally { LsApp.Close(form); }
    }

    [Fact]
    public void AutoOpenReopensTheLastSetOnlyWhenChosenAndNotClosed()
    {
        string folder = Ui.TempFolder(), lvs = LsApp.MakeSet();
        // The first start opens the set; without the option the second start must not reopen it.
        LsApp.Close(LsApp.Start(folder, lvs));
        FormMain form = LsApp.Start(folder);
        try
        {
            Assert.Null(form.currentVS_);
            // Checking the option before closing saves it, so the next start reopens the last set.
            form.dlgOptions_.chkAutoOpenLastVS.Checked = true;
        }
        finally { LsApp.Close(form); }
        form = LsApp.Start(folder);
        try
        {
            Assert.Equal(lvs, form.currentVS_?.FilePath);
            // Closing the set explicitly before exit means the following start opens nothing even
            // with the option on.
            Menu(form, "closeVideoSet");
        }
        finally { LsApp.Close(form); }
        form = LsApp.Start(folder);
        try { Assert.Null(form.currentVS_); }
        finally { LsApp.Close(form); }
    }

    /// <summary>
    /// Matching ignores case and starts after the selection: from index 1, "video" wraps to index
    /// 0, while "zzz" keeps index 1 and reports not found.
    /// </summary>
    [Theory]
    [InlineData(1, "video", 0)]
    [InlineData(1, "zzz", 1)]
    public void FindSelectsTheNextVideoWhoseTitleHoldsTheText(int selected, string findee, int expected)
    {
        FormMain form = LsApp.Start(null, LsApp.MakeSet());
        try
        {
            if (selected >= 0)
                Videos(form).Items[selected].Selected = true;
            List<string> seen = Ui.WithDialogs(() => Menu(form, "vsfind"), Fill(findee));
            Assert.Equal(new[] { expected }, Videos(form).SelectedIndices.Cast<int>());
            Assert.Equal(findee == "zzz", seen.Contains("'zzz' was not found."));
        }
        finally { LsApp.Close(form); }
    }

    [Fact]
    public void DoubleClickOnAVideoRunsTheMenuItemChosenInOptions()
    {
        FormMain form = LsApp.Start(null, LsApp.MakeSet());
        try
        {
            // The entry at index 12 is the one the assertion expects to open Video Property; that
            // dialog is cancelled so nothing changes.
            form.dlgOptions_.comboBoxVSDoubleClickBehavior.SelectedIndex = 12;
            Videos(form).Items[0].Selected = true;
            // The ItemActivate handler is invoked directly in place of a real double-click.
            List<string> seen = Ui.WithDialogs(() => Ui.Invoke(form, "videosList_ItemActivate", Videos(form), EventArgs.Empty), f => f.DialogResult = DialogResult.Cancel);
            Assert.Equal(new[] { "Video Property" }, seen);
        }
        finally { LsApp.Close(form); }
    }
}
