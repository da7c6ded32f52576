/*
 * Checks that FormMain applies its settings file at start, writes changes back on close, and
 * ignores them under /safe. Each test makes a temp folder and may write the settings or dock-state
 * file into it. It then starts the form on that folder and closes it in finally. A second Start on
 * the same folder reads what the first Close wrote. Saved reads the written file through Profile,
 * and Hidden asks the dock container whether a pane is in auto-hide mode.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crom.Controls.Docking;
using Ixreto;
using Ixreto.ListeningStudio;
using Xunit;

/// <summary>Start-up: settings, panes, shortcut keys and options.</summary>
public class StartupTests
{
    static T F<T>(FormMain form, string name) { return Ui.Field<T>(form, name); }

    static void Menu(FormMain form, string handler) { Ui.Invoke(form, handler, form, EventArgs.Empty); }

    static bool Hidden(FormMain form, Guid id) { return F<DockContainer>(form, "dockMain").GetFormInfo(id).IsAutoHideMode; }

    static string Saved(string folder, string section, string key)
    {
        string value;
        // The file is read again on every call, so Saved only makes sense after Close has written
        // it.
        Profile.GetString(section, key, null, out value, Profile.ReadAll(Path.Combine(folder, FormMain.SAVE_INI_FILENAME), true));
        return value;
    }

    [Fact]
    public void StartAppliesTheSettingsFile()
    {
        string folder = Ui.TempFolder();
        // Each key matches one assertion below. LineFontSize sets the caption font size,
        // AnswerFontStyle=1 makes the answer font bold, and SingleClickSubtitle gives one-click
        // activation. StatusBar=0 hides the status bar, and the ShortcutKeys entry gives the open
        // item Ctrl+Shift+O in text form.
        Ui.Write(folder, FormMain.SAVE_INI_FILENAME, "[Settings]\r\nX=10\r\nY=20\r\nWidth=700\r\nHeight=500\r\nLineFontSize=24\r\nAnswerFontStyle=1\r\nRepeatCount=5\r\nSoundVolume=40\r\nUseSpacePause=1\r\n"
            + "SingleClickSubtitle=1\r\nStatusBar=0\r\nVSDoubleClick=7\r\n[ShortcutKeys]\r\nopenToolStripMenuItem=Ctrl+Shift+O\r\n");
        FormMain form = LsApp.Start(folder);
        try
        {
            Assert.Equal(new Rectangle(10, 20, 700, 500), form.Bounds);
            Assert.Equal(24f, form.dlgOptions_.textCaptionFont.Font.SizeInPoints);
            Assert.True(form.dlgOptions_.textAnswerFont.Font.Bold);
            Assert.Equal(5, form.RepeatCount);
            Assert.Equal(40, form.SoundVolume);
            Assert.True(form.IsUseSpaceToPause);
            Assert.Equal(ItemActivation.OneClick, F<ListView>(form, "subsList_").Activation);
            Assert.False(F<StatusStrip>(form, "statusMain").Visible);
            Assert.Equal(7, form.dlgOptions_.comboBoxVSDoubleClickBehavior.SelectedIndex);
            Assert.Equal(Keys.Control | Keys.Shift | Keys.O, F<ToolStripMenuItem>(form, "openToolStripMenuItem").ShortcutKeys);
        }
        finally { LsApp.Close(form); }
    }

    [Fact]
    public void ChangedSettingsAreSavedOnCloseAndShownAtTheNextStart()
    {
        string folder = Ui.TempFolder();
        Font font = new Font(FontFamily.GenericSerif, 21f, FontStyle.Italic);
        FormMain form = LsApp.Start(folder);
        OptionsDialog.SetFont(form.dlgOptions_.textCaptionFont, font);
        form.dlgOptions_.chkDoubleClickPause.Checked = false;
        form.dlgOptions_.chkShowSyncedItemAtTop.Checked = true;
        // -1 must be saved and read back unchanged.
        form.RepeatCount = -1;
        form.SoundVolume = 33;
        F<ListView>(form, "videosList_").Columns[0].Width = 222;
        // Each of these handlers toggles: the status bar goes off and the subtitles and caption
        // panes go to auto-hide, which is checked after the restart.
        Menu(form, "statusBarToolStripMenuItem_Click");
        Menu(form, "winStToolStripMenuItem_Click");
        Menu(form, "winCpToolStripMenuItem_Click");
        LsApp.Close(form);
        // The font size is saved as the whole number 21, and StatusBar as 0.
        Assert.Equal(new[] { "21", "-1", "0" }, new[] { "LineFontSize", "RepeatCount", "StatusBar" }.Select(k => Saved(folder, FormMain.SECTION_SETTINGS, k)));

        form = LsApp.Start(folder);
        try
        {
            Font f = form.dlgOptions_.textCaptionFont.Font;
            // Name, size and style are compared separately because the reloaded font is a new
            // object.
            Assert.Equal(new object[] { font.Name, 21f, FontStyle.Italic }, new object[] { f.Name, f.SizeInPoints, f.Style });
            Assert.False(form.dlgOptions_.chkDoubleClickPause.Checked);
            Assert.True(form.dlgOptions_.chkShowSyncedItemAtTop.Checked);
            Assert.Equal(-1, form.RepeatCount);
            Assert.Equal(33, form.SoundVolume);
            Assert.Equal(222, F<ListView>(form, "videosList_").Columns[0].Width);
            Assert.False(F<StatusStrip>(form, "statusMain").Visible);
            Assert.True(Hidden(form, SubtitlesForm.GUID));
            Assert.True(Hidden(form, CaptionForm.GUID));
        }
        finally { LsApp.Close(form); }
    }

    [Fact]
    public void SafeSwitchStartsFromDefaults()
    {
        string folder = Ui.TempFolder(), lvs = LsApp.MakeSet();
        // The settings ask for a repeat count of 5, no status bar, and the given set to be
        // reopened at start; the dock-state file holds a line for the subtitles pane.
        Ui.Write(folder, FormMain.SAVE_INI_FILENAME, "[Settings]\r\nRepeatCount=5\r\nStatusBar=0\r\nAutoopenLastVS=1\r\n[Recents]\r\nRecentVS=" + new Uri(lvs).AbsoluteUri + "\r\n");
        Ui.Write(folder, FormMain.DOCKSTATE_FILENAME, SubtitlesForm.GUID + ",1,200\r\n");
        // Under /safe none of this applies: the default repeat count of 3, a visible status bar, a
        // shown subtitles pane and no open set.
        FormMain form = LsApp.Start(folder, "/safe");
        try
        {
            Assert.Equal(3, form.RepeatCount);
            Assert.True(F<StatusStrip>(form, "statusMain").Visible);
            Assert.False(Hidden(form, SubtitlesForm.GUID));
            Assert.Null(form.currentVS_);
        }
        finally { LsApp.Close(form); }
    }

    [Theory]
    [InlineData("viewsubtitles", "view", "SubtitlesForm")]
    public void PaneMenuItemHidesAndShowsItsPane(string item, string menu, string pane)
    {
        // The pane's GUID is read by reflection from a public static GUID field on the named type.
        Guid id = (Guid)typeof(FormMain).Assembly.GetType("Ixreto.ListeningStudio." + pane).GetField("GUID").GetValue(null);
        FormMain form = LsApp.Start();
        try
        {
            // The first click hides the pane and the second shows it. DropDownOpening is invoked
            // so the menu refreshes its check mark, which must be the opposite of hidden.
            foreach (bool hidden in new[] { true, false })
            {
                Menu(form, item + "ToolStripMenuItem_Click");
                Menu(form, menu + "ToolStripMenuItem_DropDownOpening");
                Assert.Equal(hidden, Hidden(form, id));
                Assert.Equal(!hidden, F<ToolStripMenuItem>(form, item + "ToolStripMenuItem").Checked);
            }
        }
        finally { LsApp.Close(form); }
    }

    [Fact]
    public void ShortcutKeyIsSavedAndAppliedAtTheNextStart()
    {
        string folder = Ui.TempFolder();
        Keys key = Keys.Control | Keys.Shift | Keys.F;
        FormMain form = LsApp.Start(folder);
        F<ToolStripMenuItem>(form, "vsfindToolStripMenuItem").ShortcutKeys = key;
        LsApp.Close(form);
        // The keys are saved in text form under SECTION_SHORTCUTS, keyed by the menu item's field
        // name.
        Assert.Equal("Ctrl+Shift+F", Saved(folder, FormMain.SECTION_SHORTCUTS, "vsfindToolStripMenuItem"));

        form = LsApp.Start(folder);
        try { Assert.Equal(key, F<ToolStripMenuItem>(form, "vsfindToolStripMenuItem").ShortcutKeys); }
        finally { LsApp.Close(form); }
    }

    static void Options(FormMain form, Action<OptionsDialog> drive)
    {
        // drive is posted with BeginInvoke, so it runs after the dialog's modal loop has started
        // rather than inside the callback that receives the dialog.
        Ui.WithDialogs(() => Menu(form, "optionsToolStripMenuItem_Click"), f => f.BeginInvoke((Action)(() => drive((OptionsDialog)f))));
    }

    [Fact]
    public void OptionsOkAppliesAndCancelRestores()
    {
        FormMain form = LsApp.Start();
        try
        {
            OptionsDialog dlg = form.dlgOptions_;
            Font big = new Font(dlg.textCaptionFont.Font.FontFamily, 30f);
            // OK applies the dialog to the form: one-click subtitle activation and a 30 pt caption
            // font.
            Options(form, d => { d.chkSingleClickSubtitle.Checked = true; OptionsDialog.SetFont(d.textCaptionFont, big); d.btnOK.PerformClick(); });
            Assert.Equal(ItemActivation.OneClick, F<ListView>(form, "subsList_").Activation);
            Assert.Equal(30f, form.GetCaptionForm().textMain.Font.SizeInPoints);

            // Cancel after three changes leaves the dialog's controls as they were after the OK,
            // and leaves the form's activation unchanged.
            Options(form, d => { d.chkSingleClickSubtitle.Checked = false; d.comboBoxVSDoubleClickBehavior.SelectedIndex = 3; OptionsDialog.SetFont(d.textCaptionFont, new Font(big.FontFamily, 12f)); d.btnCancel.PerformClick(); });
            Assert.True(dlg.chkSingleClickSubtitle.Checked);
            Assert.Equal(0, dlg.comboBoxVSDoubleClickBehavior.SelectedIndex);
            Assert.Equal(30f, dlg.textCaptionFont.Font.SizeInPoints);
            Assert.Equal(ItemActivation.OneClick, F<ListView>(form, "subsList_").Activation);
        }
        finally { LsApp.Close(form); }
    }
}
