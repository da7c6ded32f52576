/*
 * Plays the videos chosen in the Video Set as a playlist of items, each carrying its own play
 * settings. Starting an item opens its media, rebuilds the Subtitles pane from its lines and
 * starts the position timer. Each tick of that timer finds the line playing now, and at that
 * line's end it repeats the line, pauses for a listening-test answer, or lets playback go on. When
 * the media completes, the next item starts. The currentPlaying_ and lastPlayListSelectedIndex_
 * fields are shared with the menu handlers, which change the rate, the repeat settings and the
 * playlist while an item plays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
    /// <summary>Playback: the playlist, the Screen menu and the position timer.</summary>
    public partial class FormMain
    {
        /// <summary>
        /// Kept in step with the rows of playlistList_: row i shows item i, so every change to this
        /// list is followed by a rebuild of the rows.
        /// </summary>
        readonly List<PlayListData> playList_ = new List<PlayListData>();

        /// <summary>One item per selected video, each with its own copy of how to play it.</summary>
        internal PlayListData[] GetSelectedPlayListData(DetailPlayInfo dpi)
        {
            List<PlayListData> items = new List<PlayListData>();
            foreach (ListViewItem lvi in videosList_.SelectedItems)
            {
                // The clone means a later edit of one item's Detail, such as SetPlaybackRate
                // writing PlaybackRate, leaves the other items' settings alone.
                items.Add(new PlayListData((VideoData)lvi.Tag, dpi.Clone()));
            }
            return items.ToArray();
        }

        /// <summary>
        /// Shown by AskDetailPlay when no video is selected.
        /// </summary>
        internal void NoVideosetSelectedMessageBox()
        {
            CppUtils.Alert(ResUtil.getString("Select the videos to play in the Video Set."));
        }

        /// <summary>Replaces the playlist and starts its first item.</summary>
        internal void StartNewPlayVideo(PlayListData[] items)
        {
            // Stopping first means no media is open while the list is replaced.
            StopPlaying();
            playList_.Clear();
            AddToPlayList(items);
            StartPlayNextPlayListItem(0);
        }

        private void AddToPlayList(PlayListData[] items)
        {
            // Appends and then rebuilds every row, so the numbers always run 1, 2, 3… in list
            // order.
            playList_.AddRange(items);
            playlistList_.Items.Clear();
            for (int i = 0; i < playList_.Count; ++i)
            {
                DetailPlayInfo d = playList_[i].Detail;
                playlistList_.Items.Add(new ListViewItem(new[] {
                    (i + 1).ToString(), playList_[i].Video.Title, ResUtil.getString(d.Mode == PlayMode.FillBlack ? "Fill Blank" : d.Mode.ToString()),
                    d.IsRepeat ? (d.RepeatCount < 0 ? "∞" : d.RepeatCount.ToString()) : "-",
                    d.IsSoundOnly ? "o" : "-", d.PlaybackRate + "%", d.IsUseSmallVideo ? "o" : "-" }));
            }
            // Rebuilding loses the bold font of the playing row; while something plays, it is set
            // again on the row at lastPlayListSelectedIndex_.
            if (currentPlaying_ != null)
                playlistList_.Items[lastPlayListSelectedIndex_].Font = new System.Drawing.Font(playlistList_.Font, System.Drawing.FontStyle.Bold);
        }

        /// <summary>Starts the playlist item at index; past the last one, playback stops.</summary>
        internal void StartPlayNextPlayListItem(int index)
        {
            // Stops before checking the index, so a call past the end, which OnMediaComplete makes
            // after the last item, leaves playback stopped.
            StopPlaying();
            if (index < 0 || index >= playList_.Count)
                return;
            PlayListData item = playList_[index];
            DetailPlayInfo d = item.Detail;
            VideoData vd = item.Video;
            // Picks the file. With sound-only and an AudioFile set it is the audio. Otherwise,
            // with small video and a SmallVideoFile set, it is the small video. In every other
            // case it is VideoFile, so an empty AudioFile with sound-only falls through to the
            // small or full video.
            string file = d.IsSoundOnly && !string.IsNullOrEmpty(vd.AudioFile) ? vd.AudioFile
                : d.IsUseSmallVideo && !string.IsNullOrEmpty(vd.SmallVideoFile) ? vd.SmallVideoFile : vd.VideoFile;
            try
            {
                Module1.OpenMedia(vd.GetFullPath(file));
            }
            catch (Exception ex)
            {
                // On failure the item is not marked as playing: currentPlaying_ stays null from
                // StopPlaying and the old bold row stays as it was.
                CppUtils.Alert(ResUtil.getString("Could not play the video") + ":\r\n" + ex.Message);
                return;
            }
            // Remembered so that OnMediaComplete knows which item to advance from and
            // SetPlaybackRate knows which row to update.
            lastPlayListSelectedIndex_ = index;
            foreach (ListViewItem lvi in playlistList_.Items)
                lvi.Font = new System.Drawing.Font(playlistList_.Font, lvi.Index == index ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            // The play id stored here is what OnMediaComplete compares against, so a completion
            // from an earlier media is ignored.
            currentPlaying_ = new PlayingInfo(item, Module1.GetPlayId());
            Module1.graph_.Rate = d.PlaybackRate / 100.0;
            // Complete may be raised off the UI thread; BeginInvoke runs OnMediaComplete on the
            // form's thread.
            Module1.graph_.Complete += delegate { BeginInvoke(new InvokeVVDelegate(OnMediaComplete)); };
            if (!d.IsSoundOnly)
                LayoutVideo();
            // Each item starts with its own repeat settings; the toolbar changes them while it plays.
            IsRepeatLine = d.IsRepeat;
            // Mute only counts when repeat is on. RepeatCount is taken from the item only when it
            // repeats; otherwise the current count stays.
            IsRepeatLineWithMute = d.IsRepeat && d.IsRepeatWithMute;
            if (d.IsRepeat)
                RepeatCount = d.RepeatCount;
            screenForm_.toolStripButtonRepeat.Checked = IsRepeatLine;
            screenForm_.toolStripButtonRepeatWithMute.Checked = IsRepeatLineWithMute;
            // The pane is filled from this item's lines; -1 means no subtitle row is selected yet.
            subsList_.Items.Clear();
            foreach (LinePartInfo lp in currentPlaying_.Lines)
                subsList_.Items.Add(new ListViewItem(new[] { (lp.Index + 1).ToString(), FormatTime(lp.Start), ShownText(lp) }));
            LastSubsSelectedIndex = -1;
            StartListening(currentPlaying_);
            // Assigning the property to itself runs its setter again against the newly opened
            // media.
            SoundVolume = SoundVolume;
            // Order matters: listening and the volume are set up before playback begins and the
            // timer starts polling.
            Module1.PlayOrPause();
            Module1.EnablePositionTimer(true);
            SetPlayModeStatusLabel(currentPlaying_.Mode);
        }

        /// <summary>Unloads the media; nothing plays afterwards.</summary>
        internal void StopPlaying()
        {
            // Clearing currentPlaying_ makes OnPositionTimer and OnMediaComplete do nothing until
            // the next start.
            Module1.CloseMedia();
            currentPlaying_ = null;
            statusLabelTime.Text = string.Empty;
            StartListening(null);
            SetPlayModeStatusLabel(PlayMode.PlayOneVideo);
        }

        private void OnMediaComplete()
        {
            // Advances only if the media that completed is still the one playing. A completion
            // arriving after the user started another item is dropped.
            if (currentPlaying_ != null && currentPlaying_.PlayID == Module1.GetPlayId())
                StartPlayNextPlayListItem(lastPlayListSelectedIndex_ + 1);
        }

        private unsafe void LayoutVideo()
        {
            // Video is laid out into the Screen pane's panel, using the current size-and-position
            // setting.
            Module1.LayoutVideo((HWND__*)screenForm_.panelMain.Handle.ToPointer(), VideoSP);
            foreach (Control c in screenForm_.panelMain.Controls)
            {
                c.ContextMenuStrip = CtxtMenuScreen;
                // This runs on every start and resize; removing before adding keeps each child
                // control with exactly one double-click handler.
                c.DoubleClick -= panelMain_DoubleClick;
                c.DoubleClick += panelMain_DoubleClick;
            }
        }

        private void panelMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click pauses or resumes only with the Options check box on.
            if (dlgOptions_.chkDoubleClickPause.Checked)
                Module1.PlayOrPause();
        }

        private void panelMain_Resize(object sender, EventArgs e)
        {
            // Sound-only items have no video to lay out.
            if (currentPlaying_ != null && !currentPlaying_.Item.Detail.IsSoundOnly)
                LayoutVideo();
        }

        internal static string FormatTime(int ms)
        {
            // Milliseconds become minutes and seconds with no hours. For example, 125400 ms is 125
            // s, giving minutes 2 and seconds 5. 3723000 ms gives 62 minutes and 3 seconds.
            int seconds = ms / 1000;
            return Module1.PadTwoDigits((seconds / 60).ToString()) + ":" + Module1.PadTwoDigits((seconds % 60).ToString());
        }

        /// <summary>
        /// Each tick: the time in the status bar, the line that plays now in the caption and the
        /// Subtitles pane, and at a line's end its repeat or, in a listening test, the answer.
        /// </summary>
        internal void OnPositionTimer()
        {
            // Read once into a local, so a StopPlaying during the tick does not change the object
            // used here.
            PlayingInfo pi = currentPlaying_;
            if (pi == null || Module1.graph_ == null)
                return;
            int pos = Module1.GetPlayingPosition();
            long duration = Module1.graph_.Duration;
            // Duration divided by 10000 gives the milliseconds FormatTime takes; a negative
            // duration shows as --:--.
            statusLabelTime.Text = FormatTime(pos) + " / " + (duration < 0 ? "--:--" : FormatTime((int)(duration / 10000)));
            // While paused or stopped, only the time is updated; the line logic is left alone, so
            // a pause at a line's end does not trigger a repeat.
            if (Module1.GetMediaState() != MEDIA_APP_STATE.MAS_PLAYING)
                return;
            // The line under repeat is checked first. Once the position reaches its End, OnLineEnd
            // decides what happens and the search below is skipped for this tick.
            if (pi.RepeatLine >= 0 && pos >= pi.Lines[pi.RepeatLine].End)
            {
                OnLineEnd(pi, pi.Lines[pi.RepeatLine]);
                return;
            }
            // Finds the first line with Start ≤ pos < End; with overlapping lines, the earlier one
            // in the array wins.
            for (int i = 0; i < pi.Lines.Length; ++i)
            {
                if (pi.Lines[i].Start <= pos && pos < pi.Lines[i].End)
                {
                    // The line already held or already answered is not shown again, so ShowLine
                    // runs once per entry into a new line.
                    if (i != pi.RepeatLine && i != pi.AnsweredLine)
                    {
                        pi.RepeatLine = i;
                        ShowLine(i);
                    }
                    break;
                }
            }
        }

        private void OnLineEnd(PlayingInfo pi, LinePartInfo lp)
        {
            // In a listening test, playback pauses at the line's end and the focus goes to the
            // answer box instead of repeating.
            if (pi.IsListening)
            {
                Module1.PlayOrPause();
                screenForm_.textBoxAnswer.Focus();
                return;
            }
            // A line plays RepeatCount times in all. With a count of 3, RepeatDone goes 0→1 and
            // 1→2 with seeks back; at the third end 2+1<3 fails and the repeat ends. A count of 0
            // or 1 plays the line once, and -1 never stops.
            if (IsRepeatLine && (RepeatCount < 0 || pi.RepeatDone + 1 < RepeatCount))
            {
                ++pi.RepeatDone;
                // Repeats after the first playing are silent with mute on; MaxVolume takes effect
                // through the re-run SoundVolume setter.
                pi.MaxVolume = IsRepeatLineWithMute ? 0 : 100;
                SoundVolume = SoundVolume;
                Module1.SeekMilliseconds(lp.Start);
                return;
            }
            // -1 releases the line, so the next tick's search picks the next line that starts.
            EndRepeat(pi, -1);
        }

        /// <summary>Ends a line's repeat: the count starts again and a muted repeat is heard again.</summary>
        private void EndRepeat(PlayingInfo pi, int line)
        {
            // Used both to release a line (-1) and to hold a new one (JumpToLine), always with a
            // fresh count.
            pi.RepeatDone = 0;
            pi.RepeatLine = line;
            // The volume is re-applied only if a muted repeat lowered it.
            if (pi.MaxVolume != 100)
            {
                pi.MaxVolume = 100;
                SoundVolume = SoundVolume;
            }
        }

        /// <summary>Moves playback to a line's start and shows it.</summary>
        internal void JumpToLine(int index)
        {
            PlayingInfo pi = currentPlaying_;
            // Does nothing with no current play or an index outside the lines.
            if (pi == null || index < 0 || index >= pi.Lines.Length)
                return;
            // The target line becomes the held line before seeking, so the search in
            // OnPositionTimer does not call ShowLine for it again.
            EndRepeat(pi, index);
            Module1.SeekMilliseconds(pi.Lines[index].Start);
            ShowLine(index);
            // A jump while paused or stopped also resumes playback.
            if (Module1.GetMediaState() != MEDIA_APP_STATE.MAS_PLAYING)
                Module1.PlayOrPause();
        }

        private void playandpauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.PlayOrPause();
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a media graph, there is nothing to stop.
            if (Module1.graph_ == null)
                return;
            Module1.StopMedia();
            // Stopping also drops any held line and restores the volume of a muted repeat.
            EndRepeat(currentPlaying_, -1);
        }

        private void restartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Module1.graph_ == null)
                return;
            Module1.StopMedia();
            EndRepeat(currentPlaying_, -1);
            Module1.PlayOrPause();
        }

        private void repeatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The toolbar button has already flipped its own Checked state when it calls this, so
            // that state is taken. A menu item flips the flag instead. The button is then set to
            // match either way.
            IsRepeatLine = sender == screenForm_.toolStripButtonRepeat ? screenForm_.toolStripButtonRepeat.Checked : !IsRepeatLine;
            screenForm_.toolStripButtonRepeat.Checked = IsRepeatLine;
        }

        private void repeatMuteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IsRepeatLineWithMute = sender == screenForm_.toolStripButtonRepeatWithMute ? screenForm_.toolStripButtonRepeatWithMute.Checked : !IsRepeatLineWithMute;
            screenForm_.toolStripButtonRepeatWithMute.Checked = IsRepeatLineWithMute;
        }

        /// <summary>The number at the end of a menu item's name: toolStripMenuItemRC3 is 3, playbackRatetoolStripMenuItem150 is 150.</summary>
        private static int NameNumber(object item)
        {
            // Scans back from the end over digits. For example, for
            // playbackRatetoolStripMenuItem150, i stops before "150".
            string name = ((ToolStripItem)item).Name;
            int i = name.Length;
            while (i > 0 && char.IsDigit(name[i - 1]))
                --i;
            // A name with no trailing digits leaves an empty string, which int.Parse rejects with
            // a FormatException.
            return int.Parse(name.Substring(i));
        }

        private void toolStripMenuItemRepeatCount_ClickCommon(object sender, EventArgs e)
        {
            // Every repeat-count item shares this handler; its name's number is the count.
            RepeatCount = NameNumber(sender);
        }

        private void infiniteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any negative count means without end; the setter stores it as -1.
            RepeatCount = -1;
        }

        private void SetPlaybackRate(int rate)
        {
            // With nothing playing, the rate has no item to be stored in.
            if (currentPlaying_ == null)
                return;
            // The item's own settings change, so the rate is kept if the item is played again from
            // the playlist.
            currentPlaying_.Item.Detail.PlaybackRate = rate;
            Module1.graph_.Rate = rate / 100.0;
            // Column 5 is the rate column that AddToPlayList fills.
            playlistList_.Items[lastPlayListSelectedIndex_].SubItems[5].Text = rate + "%";
        }

        private void playbackRatetoolStripMenuItemCommon_Click(object sender, EventArgs e)
        {
            SetPlaybackRate(NameNumber(sender));
        }

        private void playbackRateToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The context menu's clones follow these items' check marks.
            int rate = currentPlaying_ == null ? 100 : currentPlaying_.Item.Detail.PlaybackRate;
            // Only items whose names carry a rate get a check mark; a rate set through Other Rate,
            // such as 137, leaves every item unchecked.
            foreach (ToolStripItem item in playbackRateToolStripMenuItem.DropDownItems)
                if (item is ToolStripMenuItem && item.Name.StartsWith("playbackRatetoolStripMenuItem"))
                    ((ToolStripMenuItem)item).Checked = NameNumber(item) == rate;
        }

        private void otherRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentPlaying_ == null)
                return;
            // The dialog returns null when cancelled.
            string text = FieldsDialog.Ask(this, "Other Rate", "Rate (1-1000 %):", currentPlaying_.Item.Detail.PlaybackRate.ToString());
            int rate;
            if (text == null)
                return;
            // Non-numbers and values outside 1 to 1000 are rejected with a message and leave the
            // rate as it was.
            if (!int.TryParse(text, out rate) || rate < 1 || rate > 1000)
            {
                CppUtils.Alert(ResUtil.getString("Enter a rate from 1 to 1000."));
                return;
            }
            SetPlaybackRate(rate);
        }

        private void increaseVolumeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Steps are 10; any limit on the range is left to the SoundVolume setter.
            SoundVolume = SoundVolume + 10;
        }

        private void decreaseVolumeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SoundVolume = SoundVolume - 10;
        }

        private void vsplaySpecialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Replaces the playlist with the chosen videos.
            PlayListData[] items = AskDetailPlay();
            if (items != null)
                StartNewPlayVideo(items);
        }

        private void vsaddToPlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Appends the chosen videos and leaves the current play running.
            PlayListData[] items = AskDetailPlay();
            if (items != null)
                AddToPlayList(items);
        }

        /// <summary>The selected videos with the play settings the detail-play dialog gives; null when cancelled.</summary>
        private PlayListData[] AskDetailPlay()
        {
            // Returns null both when nothing is selected and when the dialog is not confirmed, so
            // callers test only for null.
            List<VideoData> vds = new List<VideoData>();
            foreach (ListViewItem lvi in videosList_.SelectedItems)
                vds.Add((VideoData)lvi.Tag);
            if (vds.Count == 0)
            {
                NoVideosetSelectedMessageBox();
                return null;
            }
            // The dialog is filled from the selected videos before it is shown.
            if (detailPlaydlg_.myShowDialog(this, vds.ToArray()) != DialogResult.OK)
                return null;
            return GetSelectedPlayListData(detailPlaydlg_.GetDetailPlayInfo());
        }

        private void playliststartPlayingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With several rows selected, playback starts from the first selected index.
            if (playlistList_.SelectedIndices.Count != 0)
                StartPlayNextPlayListItem(playlistList_.SelectedIndices[0]);
        }

        private void playlistselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SelectAllItems(playlistList_);
        }

        private void playlistInvertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.InvertSelection(playlistList_);
        }

        /// <summary>Opens the detail-play dialog for the selected rows and gives them its settings.</summary>
        private void playlistplayPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is opened with the Detail of every selected row.
            List<DetailPlayInfo> dpis = new List<DetailPlayInfo>();
            foreach (int i in playlistList_.SelectedIndices)
                dpis.Add(playList_[i].Detail);
            if (dpis.Count == 0 || detailPlaydlg_.myShowDialog(this, dpis.ToArray()) != DialogResult.OK)
                return;
            // Selected indices are copied first because rebuilding the rows clears the selection.
            List<int> selected = new List<int>();
            foreach (int i in playlistList_.SelectedIndices)
            {
                selected.Add(i);
                // Every selected row gets the result of its own GetDetailPlayInfo call.
                playList_[i].Detail = detailPlaydlg_.GetDetailPlayInfo();
            }
            // Copy, clear and re-add so AddToPlayList rebuilds the rows with the new settings.
            PlayListData[] items = playList_.ToArray();
            playList_.Clear();
            AddToPlayList(items);
            // Restores the selection the rebuild cleared.
            foreach (int i in selected)
                playlistList_.Items[i].Selected = true;
            // Only the rate reaches the item that plays now. Its other new settings take effect
            // the next time it starts.
            if (currentPlaying_ != null && selected.Contains(lastPlayListSelectedIndex_))
                Module1.graph_.Rate = playList_[lastPlayListSelectedIndex_].Detail.PlaybackRate / 100.0;
        }

        internal void OnPlaylistItemChangedForMenu()
        {
            // Starting and properties need at least one selected row.
            bool selected = playlistList_.SelectedItems.Count != 0;
            playliststartPlayingToolStripMenuItem.Enabled = selected;
            playlistplayPropertyToolStripMenuItem.Enabled = selected;
        }

        private void video_playListToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            OnPlaylistItemChangedForMenu();
            // Select All and Invert need at least one row.
            playlistselectAllToolStripMenuItem.Enabled = playlistList_.Items.Count != 0;
            playlistInvertSelectionToolStripMenuItem.Enabled = playlistList_.Items.Count != 0;
        }

        private void video_playListToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            // After closing, every item is enabled again, so shortcut keys work while the menu is
            // shut.
            Module1.SetMenuItemsEnabled(video_playListToolStripMenuItem, true);
        }
    }
}
