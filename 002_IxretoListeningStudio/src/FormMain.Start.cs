/*
 * Builds the main window at start-up. It creates the docking host, reads the saved settings into
 * the options dialog, the menus and the repeat state, creates the four panes and docks them with
 * the screen pane, and wires their lists, menus and toolbar buttons to FormMain's handlers.
 * InitializeDock must run before LoadInisOnInit, which adds the panes to dockMain and loads the
 * saved layout through dockSerializer. It also holds the pane show/hide commands, the context
 * menus built from copies of the main menu's submenus, the status-bar labels for play mode and
 * repeat, and the RepeatCount property that the playback code reads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Crom.Controls.Docking;
using Ixreto.ShortcutsManager;

namespace Ixreto.ListeningStudio
{
    /// <summary>Start-up, settings, the panes and the View and Windows menus.</summary>
    public partial class FormMain
    {
        /// <summary>
        /// The file name under saveFolder_ in which dockSerializer keeps the pane layout.
        /// </summary>
        internal const string DOCKSTATE_FILENAME = "ListeningStudio.dockstate";

        CaptionForm captionForm_;
        SubtitlesForm subtitlesForm_;
        VideoSetForm videoSetForm_;
        PlayListForm playListForm_;

        /// <summary>
        /// Only creates the host and its serializer; the panes are added later in LoadInisOnInit.
        /// </summary>
        private void InitializeDock()
        {
            dockMain = new DockContainer();
            dockMain.Dock = DockStyle.Fill;
            dockMain.Name = "dockMain";
            panelDockRoot.Controls.Add(dockMain);
            dockMain.FormClosing += dockMain_FormClosing;
            dockMain.FormClosed += dockMain_FormClosed;
            dockMain.ShowContextMenu += dockMain_ShowContextMenu;
            dockSerializer = new DockStateSerializer(dockMain);
            dockSerializer.SavePath = Path.Combine(saveFolder_, DOCKSTATE_FILENAME);
        }

        /// <summary>Reads the saved settings into the panes, the dialogs and the menus.</summary>
        private void LoadInisOnInit()
        {
            // Every value read here has a default, so a missing settings file still yields a
            // usable window.
            HashIni ini = loadInis_;
            int x, y, width, height, value;
            // int.MinValue marks "no saved position". The window is placed manually only when both
            // x and y were saved; otherwise the default start position stays.
            Profile.GetInt(SECTION_SETTINGS, KEY_X, int.MinValue, out x, ini);
            Profile.GetInt(SECTION_SETTINGS, KEY_Y, int.MinValue, out y, ini);
            Profile.GetInt(SECTION_SETTINGS, KEY_WIDTH, Width, out width, ini);
            Profile.GetInt(SECTION_SETTINGS, KEY_HEIGHT, Height, out height, ini);
            Size = new Size(width, height);
            if (x != int.MinValue && y != int.MinValue)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(x, y);
            }

            // Fonts go into the options dialog first; the answer box then takes its font from
            // there.
            OptionsDialog.SetFont(dlgOptions_.textCaptionFont, LoadFont(KEY_LINE_FONTNAME, KEY_LINE_FONTSIZE, KEY_LINE_FONTSTYLE, DEFAULT_CAPTIONFONTSIZE));
            OptionsDialog.SetFont(dlgOptions_.textAnswerFont, LoadFont(KEY_ANSWER_FONTNAME, KEY_ANSWER_FONTSIZE, KEY_ANSWER_FONTSTYLE, DEFAULT_ANSWERFONTSIZE));
            screenForm_.textBoxAnswer.Font = dlgOptions_.textAnswerFont.Font;

            Profile.GetInt(SECTION_SETTINGS, KEY_LINE_COPYSELECTEDTEXT, 0, out value, ini);
            copySelectedTextToolStripMenuItem.Checked = value != 0;
            Profile.GetInt(SECTION_SETTINGS, KEY_REPEAT_ENABLED, 0, out value, ini);
            screenForm_.toolStripButtonRepeat.Checked = value != 0;
            IsRepeatLine = value != 0;
            Profile.GetInt(SECTION_SETTINGS, KEY_REPEAT_COUNT, 3, out value, ini);
            RepeatCount = value;
            Profile.GetInt(SECTION_SETTINGS, KEY_VIDEOSIZEANDPOS, (int)VideoSizeAndPos.enum_videosp_originalratio, out value, ini);
            VideoSP = (VideoSizeAndPos)value;
            // Default height is 80 when nothing is saved.
            Profile.GetInt(SECTION_SETTINGS, KEY_SCREENLISTENINGVIEW_HEIGHT, 80, out ScreenListeningHeight, ini);
            Profile.GetInt(SECTION_SETTINGS, KEY_SUBTITLE_SYNCTOLINE, 1, out value, ini);
            syncToCurrentLineToolStripMenuItem.Checked = value != 0;

            // The combo lists the Video Set menu's items in menu order, so the saved index refers
            // to a position in that menu.
            foreach (ToolStripItem item in video_vsToolStripMenuItem.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                    dlgOptions_.comboBoxVSDoubleClickBehavior.Items.Add(Module1.StripMnemonic(item.Text, true));
            }
            Profile.GetInt(SECTION_SETTINGS, KEY_VS_DOUBLECLICK_COMBO_INDEX, 0, out value, ini);
            // A saved index out of range is clamped. With 5 items, a saved 7 becomes 4.
            dlgOptions_.comboBoxVSDoubleClickBehavior.SelectedIndex = Module1.Clamp(value, 0, dlgOptions_.comboBoxVSDoubleClickBehavior.Items.Count - 1);

            Profile.GetInt(SECTION_SETTINGS, KEY_SOUNDVOLUME, DEFAULT_SOUNDVOLUME, out value, ini);
            SoundVolume = value;
            OptionsDialog.SelectSound(dlgOptions_.cmbCorrectSound, LoadSound(KEY_CORRECTSOUND_TYPE, KEY_CORRECTSOUND_MB, KEY_CORRECTSOUND_FILE, (int)MessageBoxIcon.Asterisk));
            OptionsDialog.SelectSound(dlgOptions_.cmbIncorrectSound, LoadSound(KEY_INCORRECTSOUND_TYPE, KEY_INCORRECTSOUND_MB, KEY_INCORRECTSOUND_FILE, (int)MessageBoxIcon.Hand));

            dlgOptions_.chkAutoOpenLastVS.Checked = LoadBool(KEY_AUTOOPEN_LASTVS, false);
            dlgOptions_.chkSingleClickSubtitle.Checked = LoadBool(KEY_SINGLECLICK_SUBTITLE, false);
            statusMain.Visible = LoadBool(KEY_STATUSBAR_VISIBLE, true);
            dlgOptions_.chkDoubleClickPause.Checked = LoadBool(KEY_DOUBLECLICK_PAUSE, true);
            dlgOptions_.chkUseSpaceToPauseVideo.Checked = LoadBool(KEY_USESPACE_TOPAUSE, false);
            dlgOptions_.chkShowSyncedItemAtTop.Checked = LoadBool(KEY_SHOW_SYNCEDITEM_TOP, false);
            // Default parent folder for a new video set is the user's documents folder.
            Profile.GetString(SECTION_SETTINGS, KEY_NEWLVSDIALOG_PARENTFOLDER, Environment.GetFolderPath(Environment.SpecialFolder.Personal), out newLVSinitialParentFolder_, ini);
            string culture;
            Profile.GetString(SECTION_SETTINGS, KEY_CULTURE, LANGUAGE_SYSTEMDEFULT, out culture, ini);
            Culture = culture;

            // The panes are created only after the settings they read are loaded. The three lists
            // are then taken from them, since the handlers use the list fields.
            captionForm_ = new CaptionForm(dlgOptions_);
            subtitlesForm_ = new SubtitlesForm(ini);
            videoSetForm_ = new VideoSetForm(ini);
            playListForm_ = new PlayListForm(ini);
            subsList_ = subtitlesForm_.listViewMain;
            videosList_ = videoSetForm_.listViewMain;
            playlistList_ = playListForm_.listViewMain;
            // This placement is the default layout; a saved layout loaded at the end replaces it.
            dockMain.Add(videoSetForm_, DockStyle.Left, VideoSetForm.GUID);
            dockMain.Add(subtitlesForm_, DockStyle.Right, SubtitlesForm.GUID);
            dockMain.Add(playListForm_, DockStyle.Bottom, PlayListForm.GUID);
            dockMain.Add(captionForm_, DockStyle.Bottom, CaptionForm.GUID);
            dockMain.Add(screenForm_, DockStyle.Fill, ScreenForm.GUID);
            // Needs subsList_ assigned above.
            SetSubtitleSingleClick(dlgOptions_.chkSingleClickSubtitle.Checked);
            videosList_.ContextMenuStrip = CtxtMenuVideoSet;
            subsList_.ContextMenuStrip = CtxtMenuSubTitles;
            captionForm_.textMain.ContextMenuStrip = CtxtMenuLine;
            // Mono's TextBox shows its own menu instead, and none without it: the right button's release opens the Caption menu.
            captionForm_.textMain.ContextMenu = null;
            captionForm_.textMain.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) CtxtMenuLine.Show(captionForm_.textMain, e.Location); };
            // The panes' events are routed to FormMain's handlers, so the panes themselves hold no
            // playback logic.
            videosList_.ItemActivate += videosList_ItemActivate;
            subsList_.ItemActivate += subsList_ItemActivate;
            screenForm_.textBoxAnswer.KeyDown += textBoxAnswer_KeyDown;
            screenForm_.panelMain.Resize += panelMain_Resize;
            screenForm_.panelMain.DoubleClick += panelMain_DoubleClick;
            screenForm_.panelMain.ContextMenuStrip = CtxtMenuScreen;
            // The toolbar gets its own copy: a drop-down closes the menus of the one owner it has.
            ContextMenuStrip toolbarRepeatCount = new ContextMenuStrip();
            foreach (ToolStripItem tsmi0 in repeatCountToolStripMenuItem.DropDownItems)
                toolbarRepeatCount.Items.Add(tsmi0.clone());
            toolbarRepeatCount.Opening += ctxtMenuRepeatCount_Opening;
            screenForm_.toolStripSplitButtonRepeatCount.DropDown = toolbarRepeatCount;
            screenForm_.toolStripButtonPlay.Click += playandpauseToolStripMenuItem_Click;
            screenForm_.toolStripButtonStop.Click += stopToolStripMenuItem_Click;
            screenForm_.toolStripButtonRepeat.Click += repeatToolStripMenuItem_Click;
            screenForm_.toolStripButtonRepeatWithMute.Click += repeatMuteToolStripMenuItem_Click;
            screenForm_.toolStripButtonHint.Click += supplyHintToolStripMenuItem_Click;

            LoadTools();
            shortcutsDlg_ = new ShortcutsManageDialog(menuMain, unavailableKeys_);
            shortcutsDlg_.LoadIni(SECTION_SHORTCUTS, ini);
            // With a "safe" entry in parser_, the saved layout is skipped and the default docking
            // above stays.
            if (parser_["safe"] == null)
                dockSerializer.Load();
            // Read after the layout load, so it reflects the Caption pane's loaded state.
            captionHiding_ = dockMain.GetFormInfo(CaptionForm.GUID).IsAutoHideMode;
        }

        private bool LoadBool(string key, bool defaultValue)
        {
            int value;
            // Booleans are stored as integers; any non-zero value is true.
            Profile.GetInt(SECTION_SETTINGS, key, defaultValue ? 1 : 0, out value, loadInis_);
            return value != 0;
        }

        private Font LoadFont(string keyName, string keySize, string keyStyle, int defaultSize)
        {
            string name, size;
            int style;
            float points;
            // The default font name is the form's own font name.
            Profile.GetString(SECTION_SETTINGS, keyName, Font.Name, out name, loadInis_);
            Profile.GetString(SECTION_SETTINGS, keySize, defaultSize.ToString(), out size, loadInis_);
            Profile.GetInt(SECTION_SETTINGS, keyStyle, 0, out style, loadInis_);
            // A size that does not parse or is not positive, such as "abc" or "-2", falls back to
            // defaultSize.
            if (!float.TryParse(size, out points) || points <= 0)
                points = defaultSize;
            return new Font(name, points, (FontStyle)style);
        }

        private ComboSoundItem LoadSound(string keyType, string keyMB, string keyFile, int defaultMB)
        {
            int type, mb;
            string file;
            // Default type is a message beep with the given MessageBoxIcon value, Asterisk for
            // correct and Hand for incorrect.
            Profile.GetInt(SECTION_SETTINGS, keyType, (int)ComboSoundItem.SoundType.MessageBeep, out type, loadInis_);
            Profile.GetInt(SECTION_SETTINGS, keyMB, defaultMB, out mb, loadInis_);
            Profile.GetString(SECTION_SETTINGS, keyFile, string.Empty, out file, loadInis_);
            return new ComboSoundItem((ComboSoundItem.SoundType)type, mb, file);
        }

        internal string GetSaveIniFilename()
        {
            // The settings file sits in saveFolder_ beside the dock-state file.
            return Path.Combine(saveFolder_, SAVE_INI_FILENAME);
        }

        /// <summary>Writes what FormMain_FormClosing left out, then the settings file.</summary>
        private bool SaveInis(HashIni hashIni)
        {
            Profile.WriteString(SECTION_SETTINGS, KEY_CULTURE, Culture, hashIni);
            // The return value is that of WriteAll.
            return Profile.WriteAll(GetSaveIniFilename(), hashIni);
        }

        /// <summary>Opens the set named on the command line, else with Options' auto-open the last one.</summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The window handle is stored when the form loads.
            theHwnd_ = Handle;
            // A set named on the command line takes priority over auto-opening the last one. The
            // most recent entry is opened only if its path is available and exists.
            if (argMain_ != null)
                OpenVideoSet(argMain_);
            else if (dlgOptions_.chkAutoOpenLastVS.Checked && recents_.Count != 0 && recents_.IsAvailablePath(0) && recents_.Exists(0))
                OpenVideoSet(recents_[0]);
        }

        private void FormMain_LocationChanged(object sender, EventArgs e)
        {
            // The volume slider is placed under its button; it goes away when the window moves.
            if (screenForm_ != null)
                screenForm_.CloseVolumeDialog();
        }

        internal CaptionForm GetCaptionForm()
        {
            // Returns null when the dock does not know the Caption pane's GUID.
            DockableFormInfo info = dockMain.GetFormInfo(CaptionForm.GUID);
            return info == null ? null : (CaptionForm)info.DockableForm;
        }

        internal void ShowOrHideDock(Guid id)
        {
            // Auto-hide stands for hidden: a pane in auto-hide mode is shown, and any other is
            // hidden.
            if (dockMain.GetFormInfo(id).IsAutoHideMode)
                ShowDockWindow(id);
            else
                HideDockWindow(id);
        }

        internal void ShowDockWindow(Guid id)
        {
            // Throws if id is not in the dock, since GetFormInfo's result is used directly.
            dockMain.SetAutoHide(dockMain.GetFormInfo(id), false);
        }

        internal void HideDockWindow(Guid id)
        {
            dockMain.SetAutoHide(dockMain.GetFormInfo(id), true);
        }

        internal ContextMenuStrip CtxtMenuSubTitles
        {
            get
            {
                // Built on first use from copies of the Subtitle submenu's items. A ToolStripItem
                // has one owner, so adding the originals would remove them from the main menu.
                if (ctxtMenuSubtitles_ == null)
                {
                    ctxtMenuSubtitles_ = new ContextMenuStrip();
                    foreach (ToolStripItem tsmi0 in this.video_subtitleToolStripMenuItem.DropDownItems)
                        ctxtMenuSubtitles_.Items.Add(tsmi0.clone());
                    ctxtMenuSubtitles_.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuSubtitles_Opening);
                }
                return ctxtMenuSubtitles_;
            }
        }

        internal ContextMenuStrip CtxtMenuPlayList
        {
            get
            {
                // Built on first use, like CtxtMenuSubTitles, from copies of the Playlist submenu.
                if (ctxtMenuPlayList_ == null)
                {
                    ctxtMenuPlayList_ = new ContextMenuStrip();
                    foreach (ToolStripItem tsmi0 in this.video_playListToolStripMenuItem.DropDownItems)
                        ctxtMenuPlayList_.Items.Add(tsmi0.clone());
                    ctxtMenuPlayList_.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuPlayList_Opening);
                    // Closing runs the same code as the submenu's closing, which enables every
                    // item again.
                    ctxtMenuPlayList_.Closed += new ToolStripDropDownClosedEventHandler(this.ctxtMenuPlayList_Closed);
                }
                return ctxtMenuPlayList_;
            }
        }

        private void ctxtMenuLine_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each context menu runs its main-menu submenu's Opening handler, so both apply the
            // same enable and check rules.
            video_captionToolStripMenuItem_DropDownOpening(sender, e);
        }

        private void ctxtMenuScreen_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            video_screenToolStripMenuItem_DropDownOpening(sender, e);
        }

        private void ctxtMenuScreen_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            video_screenToolStripMenuItem_DropDownClosed(sender, e);
        }

        private void ctxtMenuRepeatCount_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            repeatCountToolStripMenuItem_DropDownOpening(sender, e);
        }

        private void ctxtMenuPlaybackRate_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            playbackRateToolStripMenuItem_DropDownOpening(sender, e);
        }

        /// <summary>
        /// Opening starts a Video submenu from every item enabled, so the rules that follow decide
        /// alone; closing leaves every item enabled, so each shortcut key works while it is shut.
        /// </summary>
        private void ManipulateVideoMenu(ToolStripMenuItem menu, bool opening)
        {
            Module1.SetMenuItemsEnabled(menu, true);
        }

        /// <summary>Gives the focus back to the selected pane once the Video menu has closed.</summary>
        private void OnAfterVideoDDClosed()
        {
            // Every pane that is selected and not auto-hidden receives focus in turn; if several
            // qualify, the last one in the dock keeps it.
            for (int i = 0; i < dockMain.Count; ++i)
            {
                DockableFormInfo info = dockMain.GetFormInfoAt(i);
                if (info.IsSelected && !info.IsAutoHideMode)
                    info.DockableForm.Focus();
            }
        }

        /// <summary>Takes a CWPRETSTRUCT from the window-procedure hook: a resized video panel lays the video out again.</summary>
        unsafe internal void ProcessWndprocRet(long lParam)
        {
            // WM_SIZE is the Windows message sent after a window's size changes.
            const uint WM_SIZE = 0x0005;
            // Fields are read as 8-byte slots of a CWPRETSTRUCT: lResult, lParam, wParam, message,
            // hwnd; slot 3 is the message and slot 4 the window handle.
            long* cwp = (long*)lParam;
            // Only size messages for the Screen pane's panel lead to a layout.
            if ((uint)cwp[3] == WM_SIZE && screenForm_ != null && (IntPtr)cwp[4] == screenForm_.panelMain.Handle)
                Module1.LayoutVideo((HWND__*)cwp[4], VideoSP);
        }

        internal void SetPlayModeStatusLabel(PlayMode pm)
        {
            // Playing a single video shows no mode; the other modes map to their localized names.
            statusLabelPlaymode.Text = (pm == PlayMode.PlayOneVideo ? string.Empty : ResUtil.getString(pm == PlayMode.Normal ? "Play" : pm == PlayMode.FillBlack ? "Listening Test: Fill Blank" : "Listening Test: All"));
            string repeat = string.Empty;
            // For example, repeat on without mute and a count of 3 shows the localized "Repeat"
            // followed by " x3"; a count of -1 shows "x∞".
            if (IsRepeatLine)
                repeat = ResUtil.getString(IsRepeatLineWithMute ? "Repeat with Mute" : "Repeat") + " x" + (RepeatCount < 0 ? "∞" : RepeatCount.ToString());
            statusLabelRepeat.Text = repeat;
        }

        /// <summary>How often a line plays in repeat; -1 is without end.</summary>
        internal int RepeatCount
        {
            get { return repeatcountPrivate_; }
            set
            {
                // Any negative value is stored as -1, so -5 reads back as -1 and shows as ∞.
                repeatcountPrivate_ = value < 0 ? -1 : value;
                screenForm_.toolStripSplitButtonRepeatCount.Text = value < 0 ? "∞" : value.ToString();
                // The status bar is refreshed with the mode of the current play, or single video
                // when nothing plays.
                SetPlayModeStatusLabel(currentPlaying_ == null ? PlayMode.PlayOneVideo : currentPlaying_.Mode);
            }
        }

        internal int LastSubsSelectedIndex
        {
            get { return lastSubsSelectedIndexPrivate_; }
            set { lastSubsSelectedIndexPrivate_ = value; }
        }

        internal VideoSizeAndPos VideoSP
        {
            get { return videoSizeAndPos_; }
            set { videoSizeAndPos_ = value; }
        }

        internal bool IsUseSpaceToPause
        {
            // Read from the options check box each time, so a change in Options takes effect at
            // once.
            get { return dlgOptions_.chkUseSpaceToPauseVideo.Checked; }
        }

        /// <summary>With single click on, one click on a subtitle line activates it.</summary>
        internal void SetSubtitleSingleClick(bool single)
        {
            // Standard activation needs a double-click.
            subsList_.Activation = single ? ItemActivation.OneClick : ItemActivation.Standard;
        }

        internal int GetCurrentPlayID()
        {
            // -1 means nothing is playing.
            return currentPlaying_ == null ? -1 : currentPlaying_.PlayID;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void shortcutKeysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            shortcutsDlg_.ShowDialog(this);
        }

        private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // A pane counts as shown, and gets a check mark, when it is not in auto-hide mode.
            viewvideoToolStripMenuItem.Checked = !dockMain.GetFormInfo(ScreenForm.GUID).IsAutoHideMode;
            viewplayListToolStripMenuItem.Checked = !dockMain.GetFormInfo(PlayListForm.GUID).IsAutoHideMode;
            viewsubtitlesToolStripMenuItem.Checked = !dockMain.GetFormInfo(SubtitlesForm.GUID).IsAutoHideMode;
            viewcaptionToolStripMenuItem.Checked = !dockMain.GetFormInfo(CaptionForm.GUID).IsAutoHideMode;
            statusBarToolStripMenuItem.Checked = statusMain.Visible;
        }

        private void viewToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            // After closing, every View item is enabled again so their shortcut keys work.
            Module1.SetMenuItemsEnabled(viewToolStripMenuItem, true);
        }

        private void viewvideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOrHideDock(ScreenForm.GUID);
        }

        private void viewplayListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOrHideDock(PlayListForm.GUID);
        }

        private void viewsubtitlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOrHideDock(SubtitlesForm.GUID);
        }

        private void viewcaptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOrHideDock(CaptionForm.GUID);
            // Read after the toggle, so captionHiding_ matches the Caption pane's new state.
            captionHiding_ = dockMain.GetFormInfo(CaptionForm.GUID).IsAutoHideMode;
        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the status bar's visibility; the View menu's check mark follows it on the next
            // opening.
            statusMain.Visible = !statusMain.Visible;
        }
    }
}
