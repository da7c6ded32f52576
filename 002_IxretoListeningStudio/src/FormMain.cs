/*
 * Holds the main window's state and setup: the key and section names used to read and write
 * settings, the fields tracking playback, lists, dialogs and menus, and the constructor that wires
 * them together. The constructor takes the parsed command line, the user folder and the loaded
 * settings store; it builds the controls and then reads settings through LoadInisOnInit. The
 * context-menu properties create each popup on first access by cloning the drop-down items of a
 * main-menu entry, then cache it. The repeat and volume setters push each change straight to the
 * status label or the playback module.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixreto.ShortcutsManager;
using Crom.Controls;
using Crom.Controls.Docking;
using Prirero.ToolManager;


namespace Ixreto.ListeningStudio
{
    public partial class FormMain : Form
    {
        internal const string SAVE_INI_FILENAME = "ListeningStudio.wini";
        internal const string FAVORITES_FOLDER_NAME = "Favorites";

        /// <summary>
        /// Section names in the settings store; SECTION_RECENT is handed to RecentFiles in the
        /// constructor so the recent list lives under its own section.
        /// </summary>
        internal const string SECTION_SETTINGS = "Settings";
        internal const string SECTION_SHORTCUTS = "ShortcutKeys";
        internal const string SECTION_RECENT = "Recents";
        /// <summary>
        /// Passed to RecentFiles in the constructor as the capacity of the recent list.
        /// </summary>
        internal const int MAX_RECENT_ITEM_COUNT = 16;

        internal const string KEY_X = "X";
        internal const string KEY_Y = "Y";
        internal const string KEY_WIDTH = "Width";
        internal const string KEY_HEIGHT = "Height";

        internal const string KEY_LINE_FONTNAME = @"LineFontName";
        internal const string KEY_LINE_FONTSIZE = @"LineFontSize";
        internal const string KEY_LINE_FONTSTYLE = @"LineFontStyle";

        internal const string KEY_ANSWER_FONTNAME = @"AnswerFontName";
        internal const string KEY_ANSWER_FONTSIZE = @"AnswerFontSize";
        internal const string KEY_ANSWER_FONTSTYLE = @"AnswerFontStyle";

        internal const string KEY_LINE_COPYSELECTEDTEXT = @"CopyLineSelectedText";
        internal const string KEY_REPEAT_ENABLED = @"RepeatEnabled";
        internal const string KEY_REPEAT_COUNT = @"RepeatCount";
        internal const string KEY_VIDEOSIZEANDPOS = @"VideoSizeAndPos";

        internal const string KEY_SCREENLISTENINGVIEW_HEIGHT = @"ListeningViewHeight";
        internal const string KEY_SUBTITLE_SYNCTOLINE = @"SubtitleSyncToLine";
        internal const string KEY_VS_DOUBLECLICK_COMBO_INDEX = @"VSDoubleClick";
        internal const string KEY_SOUNDVOLUME = @"SoundVolume";
        internal const string KEY_CULTURE = @"Culture";



        internal const string KEY_DISABLE_CPU_SINGLE = @"DisableCpuSingle";
        internal const string KEY_CORRECTSOUND_TYPE = @"CorrectSoundType";
        internal const string KEY_CORRECTSOUND_MB = @"CorrectSoundMB";
        internal const string KEY_CORRECTSOUND_FILE = @"CorrectSoundFile";
        internal const string KEY_INCORRECTSOUND_TYPE = @"IncorrectSoundType";
        internal const string KEY_INCORRECTSOUND_MB = @"IncorrectSoundMB";
        internal const string KEY_INCORRECTSOUND_FILE = @"IncorrectSoundFile";
        internal const string KEY_AUTOOPEN_LASTVS = @"AutoopenLastVS";

        internal const int SUBSLISTIMAGE_IMAGESIZE = 16;
        internal const int PLAYLISTIMAGE_IMAGESIZE = 16;

        internal const int DEFAULT_CAPTIONFONTSIZE = 18;
        internal const int DEFAULT_ANSWERFONTSIZE = 18;
        /// <summary>
        /// Default on the same 0 to 100 scale that the SoundVolume setter clamps to.
        /// </summary>
        internal const int DEFAULT_SOUNDVOLUME = 80;

        internal const string LANGUAGE_SYSTEMDEFULT = "";
        internal const string LANGUAGE_ENGLISH = "en-US";
        internal const string LANGUAGE_JAPANESE = "ja-JP";

        internal const string KEY_SINGLECLICK_SUBTITLE = "SingleClickSubtitle";
        internal const string KEY_STATUSBAR_VISIBLE = "StatusBar";
        internal const string KEY_DOUBLECLICK_PAUSE = "DoubleclickPause";
        internal const string KEY_USESPACE_TOPAUSE = "UseSpacePause";
        internal const string KEY_SHOW_SYNCEDITEM_TOP = "ShowSyncedItemToTop";
        internal const string KEY_NEWLVSDIALOG_PARENTFOLDER = "NewLVSDialogParentFolder";

        /// <summary>
        /// Null while nothing is playing; IsRepeatLine, IsRepeatLineWithMute and SoundVolume fall
        /// back to PlayOneVideo and a maximum volume of 100 in that case.
        /// </summary>
        private PlayingInfo currentPlaying_;
        private PlayingInfo stoppingPlaying_;

        ListView subsList_;
        LinePartInfo lastlp_;
        /// <summary>
        /// Set to -1 through LastSubsSelectedIndex in the constructor, as is
        /// lastPlayListSelectedIndex_ directly.
        /// </summary>
        int lastSubsSelectedIndexPrivate_;
        int lastPlayListSelectedIndex_;


        ListView videosList_;

        ListView playlistList_;

        ScreenForm screenForm_;
        string captionText_;

        /// <summary>
        /// Readonly, so the choice made in the constructor (the passed store, or an empty one in
        /// safe mode) holds for the life of the form.
        /// </summary>
        readonly HashIni loadInis_;
        readonly SimpleCommandLineParser parser_;

        bool isRepeatLinePrivate_;
        bool isRepeatWithMutePrivate_;

        /// <summary>
        /// Starts at -1 in the constructor; any assignment through SoundVolume clamps it into 0 to
        /// 100, so -1 shows the setter has not run yet.
        /// </summary>
        int soundVol_;
        /// <summary>
        /// When true, SoundVolume still stores the requested level but sends 0 to the playback
        /// module and leaves the volume dialog's track bar alone.
        /// </summary>
        bool bmute_;

        DetailPlayDialog detailPlaydlg_;


        bool captionHiding_;

        internal OptionsDialog dlgOptions_;

        ShortcutsManageDialog shortcutsDlg_;

        int repeatcountPrivate_;
        /// <summary>
        /// Static, so every FormMain instance shares the culture read and written through the
        /// Culture property.
        /// </summary>
        static string culture_;
        readonly string saveFolder_;

        /// <summary>
        /// Each stays null until its property getter first runs and builds the menu.
        /// </summary>
        ContextMenuStrip ctxtMenuScreenPrivate_;
        ContextMenuStrip ctxtMenuRepeatCountPrivate_;
        ContextMenuStrip ctxtMenuPlaybackRate_;
        ContextMenuStrip ctxtMenuLinePrivate_;
        ContextMenuStrip ctxtMenuVideoSet_;
        ContextMenuStrip ctxtMenuPlayList_;
        ContextMenuStrip ctxtMenuSubtitles_;



        RecentFiles recents_;

        string curTitleBarTitle_;

        readonly Enum[] unavailableKeys_;
        string videoFindee_;
        string newLVSinitialParentFolder_;

        internal VideoSetInfo currentVS_;
        internal VideoSetUserInfo currentVSUser_;
        VideoSizeAndPos videoSizeAndPos_;

        #region main information
        internal static string argMain_;
        internal static int lasttrialabledays_;
        /// <summary>
        /// Assigned first thing in the constructor, so it points at the most recently constructed
        /// form, even one whose construction later fails.
        /// </summary>
        internal static FormMain theInstance_;
        internal static IntPtr theHwnd_;
        internal static int pausing_;


        internal int ScreenListeningHeight;

        internal bool isRepeatAfter_;
        internal Prirero.ToolManager.Tools mTools_;



        /// <summary>
        /// Order matters: the controls are created before the dock setup, and the safe-mode swap of
        /// loadInis_ happens before RecentFiles and DetailPlayDialog receive the store, so both see
        /// the same store. LoadInisOnInit runs last, once every object it may fill exists.
        /// </summary>
        public FormMain(SimpleCommandLineParser parser, string userfolderpath, HashIni inihash)
        {
            bool bSuccess = false;
            try
            {
                theInstance_ = this;
                parser_ = parser;
                bool bSafe = parser_["safe"] != null;
                // Thirteen fixed Control and Shift key combinations, filled once here.
                unavailableKeys_ = new Enum[] {
                    Keys.Z| Keys.Control,
                    Keys.E| Keys.Control,
                    Keys.C| Keys.Control,
                    Keys.Y| Keys.Control,
                    Keys.X| Keys.Control,
                    Keys.Back| Keys.Control,
                    Keys.V | Keys.Control,
                    Keys.Delete| Keys.Control,
                    Keys.A| Keys.Control,
                    Keys.Delete| Keys.Shift,
                    Keys.L| Keys.Control,
                    Keys.Insert| Keys.Shift,
                    Keys.R| Keys.Control,
                };

                soundVol_ = -1;

                saveFolder_ = userfolderpath;

                LastSubsSelectedIndex = -1;
                lastPlayListSelectedIndex_ = -1;

                InitializeComponent();
                InitializeDock();

                screenForm_ = new ScreenForm();

                loadInis_ = inihash;
                // Any value for the "safe" switch counts; the stored settings are replaced by an
                // empty store, so nothing saved before is loaded.
                if (parser_["safe"] != null)
                {
                    loadInis_ = HashIni.CreateEmptyInstanceForSpecialUse();
                }
                recents_ = new RecentFiles(MAX_RECENT_ITEM_COUNT, SECTION_RECENT, loadInis_);

                dlgOptions_ = new OptionsDialog();

                detailPlaydlg_ = new DetailPlayDialog(loadInis_);

                LoadInisOnInit();


                bSuccess = true;
            }
            finally
            {
                // If any step above throws, the partly built form is disposed here; the exception
                // still propagates to the caller because there is no catch.
                if (!bSuccess)
                    Dispose(true);
            }
        }
        #region ininitializing
        #endregion

        /// <summary>
        /// Only a bare Space matches; with Shift or Control held, keyData differs and nothing extra
        /// happens. The base call runs in every case, so the key still gets its normal handling
        /// after the optional play or pause.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(keyData==Keys.Space)
            {
                if(this.IsUseSpaceToPause)
                Module1.PlayOrPause();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region property
        private static string Culture { get => culture_; set => culture_ = value; }

        #endregion

        /// <summary>
        /// Matches items by reference on Tag and deselects every other item, so when dv is in no
        /// item the list ends with nothing selected.
        /// </summary>
        void SelectVideo(VideoData dv)
        {
            foreach (ListViewItem lvi in videosList_.Items)
            {
                if (lvi.Tag == dv)
                {
                    lvi.Selected = true;
                    lvi.EnsureVisible();
                }
                else
                    lvi.Selected = false;
            }

        }





        internal bool IsScreenForm(Control c)
        {
            return this.screenForm_ == c;
        }
        /// <summary>
        /// False when no screen form exists; otherwise compares the raw window handles. Reading
        /// Handle creates the window if it has not been created yet.
        /// </summary>
        unsafe internal bool IsScreenFormHandle(IntPtr hWnd)
        {
            return screenForm_ != null && screenForm_.Handle.ToPointer() == hWnd.ToPointer();
        }
        /// <summary>
        /// Walks every docked form, skipping empty slots and the screen form itself, and returns
        /// true as soon as ScreenForm.IsMyHandle matches hWnd against one of them; with no match,
        /// or nothing docked, it returns false.
        /// </summary>
        unsafe internal bool IsNotScreenFormHandle(IntPtr hWnd)
        {
            for (int i = 0; i < dockMain.Count; ++i)
            {
                Form tw = dockMain.GetFormInfoAt(i).DockableForm;
                if (tw == null || tw == screenForm_)
                    continue;
                if (ScreenForm.IsMyHandle(tw.Handle, hWnd))
                    return true;
            }
            return false;
        }


        internal bool IsRepeatLine
        {
            get
            {
                return isRepeatLinePrivate_;
            }
            // Refreshes the play-mode label immediately, using the current playing mode or
            // PlayOneVideo when nothing is playing.
            set
            {
                isRepeatLinePrivate_ = value;
                PlayMode pm = currentPlaying_ == null ? PlayMode.PlayOneVideo : currentPlaying_.Mode;
                SetPlayModeStatusLabel(pm);
            }
        }
        internal bool IsRepeatLineWithMute
        {
            get
            {
                return isRepeatWithMutePrivate_;
            }
            set
            {
                isRepeatWithMutePrivate_ = value;
                PlayMode pm = currentPlaying_ == null ? PlayMode.PlayOneVideo : currentPlaying_.Mode;
                SetPlayModeStatusLabel(pm);
            }
        }
        internal int SoundVolume
        {
            get
            {
                return soundVol_;
            }

            // Example: assigning 150 stores 100; if the current playing info has MaxVolume 50, the
            // module receives MulDiv(100, 50, 100), i.e. 100 * 50 / 100 = 50. While muted the
            // stored value still changes but the module receives MulDiv(0, 50, 100) = 0.
            set
            {
                value = value.Clamp(0, 100);
                soundVol_ = value;

                // VolumeDialog
                int tbVol = bmute_ ? 0 : value;
                if (!bmute_ && screenForm_ != null && screenForm_.vdlg_ != null)
                    screenForm_.vdlg_.tbVolume.Value = tbVol;

                int MaxVolume = 100;
                if (currentPlaying_ != null)
                    MaxVolume = currentPlaying_.MaxVolume;
                Module1.SetSoundVolume(Module1.MulDiv(tbVol, MaxVolume, 100));

            }
        }
        /// <summary>
        /// Built once from copies of the caption menu's drop-down items, so later changes to that
        /// main-menu list do not reach this popup.
        /// </summary>
        internal ContextMenuStrip CtxtMenuLine
        {
            get
            {

                if (ctxtMenuLinePrivate_ == null)
                {
                    ctxtMenuLinePrivate_ = new ContextMenuStrip();
                    foreach (ToolStripItem tsmi0 in this.video_captionToolStripMenuItem.DropDownItems)
                    {

                        ctxtMenuLinePrivate_.Items.Add(tsmi0.clone());
                    }
                    ctxtMenuLinePrivate_.Name = "contextMenuLine";
                    ctxtMenuLinePrivate_.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuLine_Opening);
                }
                return ctxtMenuLinePrivate_;
            }
        }
        /// <summary>
        /// After cloning the screen menu's items, the repeat-count and playback-rate entries get
        /// the shared popups from CtxtMenuRepeatCount and CtxtMenuPlaybackRate, which are built on
        /// demand here. Find searches only top-level items and indexes [0], so the cloned items
        /// must keep those names or this getter throws.
        /// </summary>
        internal ContextMenuStrip CtxtMenuScreen
        {
            get
            {
                if (ctxtMenuScreenPrivate_ == null)
                {
                    ctxtMenuScreenPrivate_ = new ContextMenuStrip();
                    foreach (ToolStripItem tsmi0 in this.video_screenToolStripMenuItem.DropDownItems)
                    {

                        ctxtMenuScreenPrivate_.Items.Add(tsmi0.clone());
                    }

                    ((ToolStripMenuItem)ctxtMenuScreenPrivate_.Items.Find("repeatCountToolStripMenuItem", false)[0]).DropDown = CtxtMenuRepeatCount;
                    ((ToolStripMenuItem)ctxtMenuScreenPrivate_.Items.Find("playbackRateToolStripMenuItem", false)[0]).DropDown = CtxtMenuPlaybackRate;

                    ctxtMenuScreenPrivate_.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuScreen_Opening);
                    ctxtMenuScreenPrivate_.Closed += new ToolStripDropDownClosedEventHandler(this.ctxtMenuScreen_Closed);
                }

                return ctxtMenuScreenPrivate_;
            }
        }

        /// <summary>
        /// Cloned from the repeat-count drop-down; the same instance serves as the submenu of the
        /// screen popup.
        /// </summary>
        internal ContextMenuStrip CtxtMenuRepeatCount
        {
            get
            {

                if (ctxtMenuRepeatCountPrivate_ == null)
                {
                    ctxtMenuRepeatCountPrivate_ = new ContextMenuStrip();
                    foreach (ToolStripItem tsmi0 in this.repeatCountToolStripMenuItem.DropDownItems)
                    {

                        ctxtMenuRepeatCountPrivate_.Items.Add(tsmi0.clone());
                    }
                    ctxtMenuRepeatCountPrivate_.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuRepeatCount_Opening);
                }
                return ctxtMenuRepeatCountPrivate_;
            }
        }
        /// <summary>
        /// Cloned from the playback-rate drop-down and shared with the screen popup in the same
        /// way.
        /// </summary>
        internal ContextMenuStrip CtxtMenuPlaybackRate
        {
            get
            {

                if (ctxtMenuPlaybackRate_ == null)
                {
                    ctxtMenuPlaybackRate_ = new ContextMenuStrip();
                    foreach (ToolStripItem tsmi0 in this.playbackRateToolStripMenuItem.DropDownItems)
                    {

                        ctxtMenuPlaybackRate_.Items.Add(tsmi0.clone());
                    }
                    ctxtMenuPlaybackRate_.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuPlaybackRate_Opening);
                }

                return ctxtMenuPlaybackRate_;
            }
        }
        /// <summary>
        /// Cloned from the video-set menu's drop-down items, with Opening and Closed handlers
        /// attached once when the menu is first built.
        /// </summary>
        internal ContextMenuStrip CtxtMenuVideoSet
        {
            get
            {
                if (ctxtMenuVideoSet_ == null)
                {
                    ctxtMenuVideoSet_ = new ContextMenuStrip();
                    foreach (ToolStripItem tsmi0 in this.video_vsToolStripMenuItem.DropDownItems)
                    {
                        ctxtMenuVideoSet_.Items.Add(tsmi0.clone());
                    }

                    ctxtMenuVideoSet_.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuVideoSet_Opening);
                    ctxtMenuVideoSet_.Closed += new ToolStripDropDownClosedEventHandler(this.ctxtMenuVideoSet_Closed);
                }
                return ctxtMenuVideoSet_;
            }
        }
        #endregion

    }
}
