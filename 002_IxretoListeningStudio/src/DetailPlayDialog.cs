/*
 * Lets the user choose detailed playback options and shows which ones apply right now. One pair of
 * options picks normal or listening mode, and a second pair picks fill-blank or all within
 * listening mode. Both pairs are kept exclusive by the change handlers, which then call
 * state_consistency to turn dependent controls on or off. The repeat checkbox and repeat count are
 * loaded from the profile in the constructor and written back by SaveInis. Each myShowDialog
 * overload sets up the controls before showing the form modally, and GetDetailPlayInfo turns the
 * final control state into a DetailPlayInfo.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ixreto.ListeningStudio
{
    public partial class DetailPlayDialog : System.Windows.Forms.Form
    {
        private Button btnOK;
        private Button btnCancel;
        internal CheckBox chkUseSmallVideo;
        private const string SECTION_DETAILPLAY_SETTINGS = "DetailPlayDialog";
        /// <summary>
        /// Set by myShowDialog and read by state_consistency, which enables the small-video
        /// checkbox only when this is true and sound-only is unchecked.
        /// </summary>
        bool canSmallVideo_;
        public DetailPlayDialog(HashIni hashes)
        {
            bool success = false;
            try
            {
                //
                // Windows フォーム デザイナ サポートに必要です。
                //
                InitializeComponent();

                // check repeat
                int tempint;
                // A missing entry gives 0, so repeat starts unchecked.
                Profile.GetInt(SECTION_DETAILPLAY_SETTINGS, KEY_CHECK_REPEAT, 0, out tempint, hashes);
                chkRepeatPlay.Checked = tempint != 0;

                // ud repeat
                Profile.GetInt(SECTION_DETAILPLAY_SETTINGS, KEY_UD_REPEATCOUNT, 3, out tempint, hashes);
                // The control accepts only 2 to 99, so a stored count outside that range (the
                // default is 3) makes this assignment throw, and the finally block then disposes
                // the half-built form.
                udRepeatCount.Value = tempint;
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        int UdRepeatCount
        {
            get
            {
                return decimal.ToInt32(this.udRepeatCount.Value);
            }
        }
        /// <summary>
        /// The control's range is 1 to 1000 with 100 as the designer default, so the setter throws
        /// for values outside that range.
        /// </summary>
        int UdPlaybackRate
        {
            get
            {
                return decimal.ToInt32(this.udPlaybackRate.Value);
            }
            set
            {
                this.udPlaybackRate.Value = value;
            }
        }

        void state_consistency()
        {
            // Each repair returns early because the assignment raises CheckedChanged, and that
            // handler calls this method again, so the enabling steps below run in that nested
            // call.
            if (!rdNormal.Checked && !rdListening.Checked)
            {
                rdNormal.Checked = true;
                return;
            }
            if (rdNormal.Checked && rdListening.Checked)
            {
                rdListening.Checked = false;
                return;
            }

            if (!rdFillBlank.Checked && !rdAll.Checked)
            {
                rdFillBlank.Checked = true;
                return;
            }
            if (rdFillBlank.Checked && rdAll.Checked)
            {
                rdAll.Checked = false;
                return;
            }

            // Repeat settings apply only in normal mode, and the count and mute options also need
            // repeat to be checked.
            chkRepeatPlay.Enabled = rdNormal.Checked;
            udRepeatCount.Enabled = rdNormal.Checked && chkRepeatPlay.Checked;
            chkWithMute.Enabled = rdNormal.Checked && chkRepeatPlay.Checked;

            rdFillBlank.Enabled = rdListening.Checked;
            rdAll.Enabled = rdListening.Checked;
            chkUseSmallVideo.Enabled = canSmallVideo_ && !chkSoundOnly.Checked;
        }

        public DialogResult myShowDialog(System.Windows.Forms.IWin32Window owner, DetailPlayInfo[] dpis)
        {
            canSmallVideo_ = true;

            DetailPlayInfo dpi;
            // With no entries, the controls start from a default normal-mode DetailPlayInfo;
            // otherwise only the first entry is used.
            if (dpis.Length == 0)
                dpi = new DetailPlayInfo(PlayMode.Normal);
            else
                dpi = dpis[0];

            // Clearing rdNormal raises its handler, which checks rdListening, so listening mode
            // needs no direct assignment here.
            this.rdNormal.Checked = dpi.Mode == PlayMode.Normal;
            this.rdFillBlank.Checked = dpi.Mode == PlayMode.FillBlack;
            this.chkRepeatPlay.Checked = dpi.IsRepeat;
            this.chkWithMute.Checked = dpi.IsRepeatWithMute;
            this.chkUseSmallVideo.Checked = dpi.IsUseSmallVideo;
            this.chkSoundOnly.Checked = dpi.IsSoundOnly;
            this.UdPlaybackRate = dpi.PlaybackRate;
            return this.ShowDialog(owner);
        }
        public DialogResult myShowDialog(System.Windows.Forms.IWin32Window owner, VideoData[] vds)
        {
            canSmallVideo_ = true;

            // sv
            for (int i = 0; i < vds.Length; ++i)
            {
                if (string.IsNullOrEmpty(vds[i].SmallVideoFile))
                {
                    canSmallVideo_ = false;
                    break;
                }
            }
            this.chkUseSmallVideo.Enabled = canSmallVideo_;

            // repeat
            chkRepeatPlay.Checked = false;
            this.udRepeatCount.Enabled = false;

            return this.ShowDialog(owner);
        }
        public DetailPlayInfo GetDetailPlayInfo()
        {
            // Mode is Normal if rdNormal is checked, otherwise FillBlack or All, depending on
            // rdFillBlank. For example, listening mode with rdAll checked gives All.
            DetailPlayInfo dp = new DetailPlayInfo(
                this.rdNormal.Checked ? PlayMode.Normal : (this.rdFillBlank.Checked ? PlayMode.FillBlack : PlayMode.All));
            dp.IsRepeat = this.chkRepeatPlay.Checked;
            dp.IsRepeatWithMute = this.chkWithMute.Checked;
            dp.RepeatCount = this.UdRepeatCount;
            // A checked box that is disabled still counts as not using small video.
            dp.IsUseSmallVideo = this.chkUseSmallVideo.Enabled && this.chkUseSmallVideo.Checked;
            dp.IsSoundOnly = this.chkSoundOnly.Checked;
            dp.PlaybackRate = this.UdPlaybackRate;
            return dp;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SaveInis(HashIni hashes)
        {
            // The non-short-circuit & runs both writes even if the first fails, and the result is
            // true only when both succeed.
            return Profile.WriteInt(SECTION_DETAILPLAY_SETTINGS, KEY_CHECK_REPEAT, this.chkRepeatPlay.Checked ? 1 : 0, hashes) &
                Profile.WriteInt(SECTION_DETAILPLAY_SETTINGS, KEY_UD_REPEATCOUNT, this.UdRepeatCount, hashes);
        }

        private void chkRepeatPlay_CheckedChanged(object sender, EventArgs e)
        {
            state_consistency();
        }

        private void chkSoundOnly_CheckedChanged(object sender, EventArgs e)
        {
            this.state_consistency();
        }

        private void DetailPlayDialog_Load(object sender, EventArgs e)
        {
            state_consistency();
        }

        private void rdNormal_CheckedChanged(object sender, EventArgs e)
        {
            rdListening.Checked = !rdNormal.Checked;
            state_consistency();
        }

        private void rdListening_CheckedChanged(object sender, EventArgs e)
        {
            rdNormal.Checked = !rdListening.Checked;
            state_consistency();
        }

        private void rdFillBlank_CheckedChanged(object sender, EventArgs e)
        {
            this.rdAll.Checked = !this.rdFillBlank.Checked;
            state_consistency();
        }

        private void rdAll_CheckedChanged(object sender, EventArgs e)
        {
            this.rdFillBlank.Checked = !this.rdAll.Checked;
            state_consistency();
        }

        /// <summary>
        /// The radio buttons have AutoCheck off, so a click checks the button here, and the
        /// CheckedChanged handlers clear its partner.
        /// </summary>
        private void RadioButton_Click_Common(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                rb.Checked = true;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing )
		{
			// DisposeComponents runs first, and the finally block still runs base disposal if it
			// throws.
			if( disposing )
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
    }
}
