/*
 * Event handlers for the main window. On closing, the handlers read the ini file into one hash and
 * gather settings into it from the options dialog, the screen form, the menus and each docked
 * form, then save the dock layout. The FormClosed handler then unhooks the window hooks and
 * disposes the dialogs. Each menu's drop-down handler sets its items' enabled and checked states
 * from the media state or the selected dock window, and the context menus reuse those same
 * handlers. The video-set play commands build play-list data from the selection and a
 * DetailPlayInfo, then start playback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Crom.Controls;
using Crom.Controls.Docking;

using Ixreto;


namespace Ixreto.ListeningStudio
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows an alert with a fixed text and does nothing else.
		/// </summary>
		private void testToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CppUtils.Alert("aaa");
		}
        private void FormMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // If CloseVideoSet returns false, closing is cancelled before anything is saved or
            // unhooked.
            if (!CloseVideoSet())
            {
                e.Cancel = true;
                return;
            }
            // theHwnd_ is cleared first, so nothing later in the shutdown uses the old window
            // handle.
            theHwnd_ = IntPtr.Zero;
            if (currentPlaying_ != null)
            {
                if (currentPlaying_.IsListening)
                {
                    // The height is stored only while listening and only if it is positive, so a
                    // collapsed panel keeps the last useful height.
                    if (this.screenForm_.splitTop.Panel2.Height > 0)
                    {
                        this.ScreenListeningHeight = this.screenForm_.splitTop.Panel2.Height;
                    }
                }
            }
            // The position timer is stopped before the settings are collected.
            Module1.EnablePositionTimer(false);
            // Every write below goes into this one hash, which starts from the existing file's
            // contents, so keys not rewritten here keep their stored values.
            HashIni hashIni = Profile.ReadAll(this.GetSaveIniFilename(), false);
            recents_.Save(hashIni);
            shortcutsDlg_.SaveIni(SECTION_SHORTCUTS, hashIni);
            // Bounds are saved only in the Normal state, so closing while maximized or minimized
            // keeps the last restored size and position.
            if (this.WindowState == FormWindowState.Normal)
            {
                Profile.WriteInt(SECTION_SETTINGS, KEY_WIDTH, this.Width, hashIni);
                Profile.WriteInt(SECTION_SETTINGS, KEY_HEIGHT, this.Height, hashIni);
                Profile.WriteInt(SECTION_SETTINGS, KEY_X, this.Location.X, hashIni);
                Profile.WriteInt(SECTION_SETTINGS, KEY_Y, this.Location.Y, hashIni);
            }
            String strFontName = this.dlgOptions_.textCaptionFont.Font.Name;
            float fontSize = this.dlgOptions_.textCaptionFont.Font.Size;
            // float.ToString uses the current culture, so a size of 10.5 may be written as "10,5"
            // on some systems.
            String strFontSize = fontSize.ToString();
            // The style is stored as the integer value of the FontStyle flags; for example, Bold |
            // Italic is stored as 3.
            int fontStyle = (int)this.dlgOptions_.textCaptionFont.Font.Style;
            Profile.WriteString(SECTION_SETTINGS, KEY_LINE_FONTNAME, strFontName, hashIni);
            Profile.WriteString(SECTION_SETTINGS, KEY_LINE_FONTSIZE, strFontSize, hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_LINE_FONTSTYLE, fontStyle, hashIni);
            strFontName = this.dlgOptions_.textAnswerFont.Font.Name;
            fontSize = this.dlgOptions_.textAnswerFont.Font.Size;
            strFontSize = fontSize.ToString();
            fontStyle = (int)this.dlgOptions_.textAnswerFont.Font.Style;
            Profile.WriteString(SECTION_SETTINGS, KEY_ANSWER_FONTNAME, strFontName, hashIni);
            Profile.WriteString(SECTION_SETTINGS, KEY_ANSWER_FONTSIZE, strFontSize, hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_ANSWER_FONTSTYLE, fontStyle, hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_LINE_COPYSELECTEDTEXT, (this.copySelectedTextToolStripMenuItem.Checked ? 1 : 0), hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_REPEAT_ENABLED, (this.screenForm_.toolStripButtonRepeat.Checked ? 1 : 0), hashIni);
            int parsedCount;
            // Text that does not parse, such as a non-numeric label, is stored as -1. The
            // repeat-count menu treats any negative count as infinite.
            int repeatCount = (int.TryParse(this.screenForm_.toolStripSplitButtonRepeatCount.Text, out parsedCount) ? parsedCount : -1);
            Profile.WriteInt(SECTION_SETTINGS, KEY_REPEAT_COUNT, repeatCount, hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_VIDEOSIZEANDPOS, (int)this.VideoSP, hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_SCREENLISTENINGVIEW_HEIGHT, this.ScreenListeningHeight, hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_SUBTITLE_SYNCTOLINE, (this.syncToCurrentLineToolStripMenuItem.Checked ? 1 : 0), hashIni);
            this.detailPlaydlg_.SaveInis(hashIni);
            // Each docked form writes its own keys into the shared hash. Each cast relies on the
            // form registered under that GUID being of the matching type.
            DockableFormInfo videoSetInfo = this.dockMain.GetFormInfo(VideoSetForm.GUID);
            VideoSetForm videoSetForm = (VideoSetForm)videoSetInfo.DockableForm;
            videoSetForm.SaveInis(hashIni);
            DockableFormInfo playListInfo = this.dockMain.GetFormInfo(PlayListForm.GUID);
            PlayListForm playForm = (PlayListForm)playListInfo.DockableForm;
            playForm.SaveInis(hashIni);
            DockableFormInfo subtitlesInfo = this.dockMain.GetFormInfo(SubtitlesForm.GUID);
            SubtitlesForm subtitlesForm = (SubtitlesForm)subtitlesInfo.DockableForm;
            subtitlesForm.SaveInis(hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_VS_DOUBLECLICK_COMBO_INDEX, this.dlgOptions_.comboBoxVSDoubleClickBehavior.SelectedIndex, hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_SOUNDVOLUME, this.SoundVolume, hashIni);
            ComboSoundItem item;
            // If no sound is selected, none of the three keys for that sound are written, and any
            // values already in the hash stay as they are.
            item = (ComboSoundItem)this.dlgOptions_.cmbCorrectSound.SelectedItem;
            if (item != null)
            {
                Profile.WriteInt(SECTION_SETTINGS, KEY_CORRECTSOUND_TYPE, (int)item.type_, hashIni);
                Profile.WriteInt(SECTION_SETTINGS, KEY_CORRECTSOUND_MB, item.mb_, hashIni);
                Profile.WriteString(SECTION_SETTINGS, KEY_CORRECTSOUND_FILE, item.file_, hashIni);
            }
            item = (ComboSoundItem)this.dlgOptions_.cmbIncorrectSound.SelectedItem;
            if (item != null)
            {
                Profile.WriteInt(SECTION_SETTINGS, KEY_INCORRECTSOUND_TYPE, (int)item.type_, hashIni);
                Profile.WriteInt(SECTION_SETTINGS, KEY_INCORRECTSOUND_MB, item.mb_, hashIni);
                Profile.WriteString(SECTION_SETTINGS, KEY_INCORRECTSOUND_FILE, item.file_, hashIni);
            }
            Profile.WriteInt(SECTION_SETTINGS, KEY_AUTOOPEN_LASTVS, (this.dlgOptions_.chkAutoOpenLastVS.Checked ? 1 : 0), hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_SINGLECLICK_SUBTITLE, (this.dlgOptions_.chkSingleClickSubtitle.Checked ? 1 : 0), hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_STATUSBAR_VISIBLE, (this.statusMain.Visible ? 1 : 0), hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_DOUBLECLICK_PAUSE, (this.dlgOptions_.chkDoubleClickPause.Checked ? 1 : 0), hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_USESPACE_TOPAUSE, (this.dlgOptions_.chkUseSpaceToPauseVideo.Checked ? 1 : 0), hashIni);
            Profile.WriteInt(SECTION_SETTINGS, KEY_SHOW_SYNCEDITEM_TOP, (this.dlgOptions_.chkShowSyncedItemAtTop.Checked ? 1 : 0), hashIni);
            Profile.WriteString(SECTION_SETTINGS, KEY_NEWLVSDIALOG_PARENTFOLDER, this.newLVSinitialParentFolder_, hashIni);
            // The form's own keys are written last, after all the dialog and docked-form values.
            this.SaveInis(hashIni);
            // The window is hidden before the caption window's dock state is changed. The caption
            // window is then set to match captionHiding_, which the Windows menu keeps up to date,
            // so the saved layout records that state.
            this.Visible = false;
            if (captionHiding_)
            {
                this.HideDockWindow(CaptionForm.GUID);
            }
            else
            {
                this.ShowDockWindow(CaptionForm.GUID);
            }
            try
            {
                // A missing file is ignored. Any other failure is reported through CppUtils.Fatal
                // with the reason and a hint about the /safe option.
                this.dockSerializer.Save();
            }
            catch (System.IO.FileNotFoundException)
            {
                // Ignore
            }
            catch (Exception ex)
            {
                CppUtils.Fatal(ResUtil.getString("Failed to save Dockstate")
                    + "\r\n" +
                    ResUtil.getString("Reason") + ": " + ex.Message
                    + "\r\n\r\n" +
                     ResUtil.getString("Try Using /safe option if this error continues."));
            }
        }
		private void dockMain_FormClosing(object sender, DockableFormClosingEventArgs e)
		{
			// Closing is cancelled for the caption, screen, subtitles, video-set and play-list
			// windows, so these core windows can only be hidden or auto-hidden. Any other docked
			// form may close.
			DockableFormInfo item=this.dockMain.GetFormInfo(e.Form);
			if(item.Id==CaptionForm.GUID
				|| item.Id==ScreenForm.GUID
				|| item.Id==SubtitlesForm.GUID
				|| item.Id==VideoSetForm.GUID
				|| item.Id==PlayListForm.GUID)
			{
				e.Cancel=true;
			}
		}

		private unsafe void FormMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Both hooks stored in Module1 are released after the form has closed, once the
			// closing handler has finished saving.
			Module1.UnhookWindowsHookEx(Module1.otherHook_);
			Module1.UnhookWindowsHookEx(Module1.callWndRetHook_);
			// Disposed here, not by a finalizer after the main form has gone.
			shortcutsDlg_.Dispose();
			dlgOptions_.Dispose();
		}


		private void optionsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The menu's check state is copied into the dialog first, so the dialog opens showing
			// the current setting.
			this.dlgOptions_.chkCopyMouseSelectedText.Checked=this.copySelectedTextToolStripMenuItem.Checked;
			if(this.dlgOptions_.ShowDialog(this)==DialogResult.OK)
			{
				// The new settings are applied only when the dialog returns OK: caption settings,
				// answer font, the copy-selection check and single-click subtitles.
				CaptionForm capForm = GetCaptionForm();
				if(capForm!=null)
					capForm.ResetSettings(dlgOptions_);

				this.screenForm_.textBoxAnswer.Font=this.dlgOptions_.textAnswerFont.Font;
				this.copySelectedTextToolStripMenuItem.Checked=this.dlgOptions_.chkCopyMouseSelectedText.Checked;

				this.SetSubtitleSingleClick(this.dlgOptions_.chkSingleClickSubtitle.Checked);
			}
		}

		private void dockMain_ShowContextMenu(object sender, FormContextMenuEventArgs e)
		{
			// The menu is chosen by exact runtime type. Forms other than the caption and subtitles
			// forms get no context menu here.
			if(e.Form.GetType()==typeof(CaptionForm))
			{
				Point location = e.MenuLocation;
				CtxtMenuLine.Show(e.Form,location);
			}
			else if(e.Form.GetType()==typeof(SubtitlesForm))
			{
				Point location = e.MenuLocation;
				CtxtMenuSubTitles.Show(e.Form,location);
			}
		}

		private void biggerFontToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CaptionForm capForm = GetCaptionForm();

			// The options dialog's caption font is updated only when ChangeFontSizeCommon reports
			// a change. The closing handler saves that font, so the new size persists.
			if(ChangeFontSizeCommon(capForm.textMain,true))
			{
				this.dlgOptions_.textCaptionFont.Font = capForm.textMain.Font;
			}
		}

		private void smallerFontToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CaptionForm capForm = GetCaptionForm();

			if(ChangeFontSizeCommon(capForm.textMain,false))
			{
				this.dlgOptions_.textCaptionFont.Font = capForm.textMain.Font;
			}
		}

		private void closeVideoSetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// about:blank is added to the recent list only when the close succeeds.
			if(CloseVideoSet())
			{
				recents_.Add("about:blank");
			}
		}


		private void windowsToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
		{
			// Each item is checked when its dock window is not in auto-hide mode.
			this.winVsToolStripMenuItem.Checked=!this.dockMain.GetFormInfo(VideoSetForm.GUID).IsAutoHideMode;
			this.winPlToolStripMenuItem.Checked=!this.dockMain.GetFormInfo(PlayListForm.GUID).IsAutoHideMode;
			this.winStToolStripMenuItem.Checked=!this.dockMain.GetFormInfo(SubtitlesForm.GUID).IsAutoHideMode;
			this.winCpToolStripMenuItem.Checked=!this.dockMain.GetFormInfo(CaptionForm.GUID).IsAutoHideMode;
		}
		private void windowsToolStripMenuItem_DropDownClosed(object sender, System.EventArgs e)
		{
			// Every item in the Windows menu is re-enabled once the drop-down closes.
			Module1.SetMenuItemsEnabled(this.windowsToolStripMenuItem,true);
		}

		private void winCpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowOrHideDock(CaptionForm.GUID);        
			// captionHiding_ is read back after the toggle. The closing handler uses it to decide
			// whether to hide or show the caption window before saving the dock layout.
			captionHiding_ = dockMain.GetFormInfo(CaptionForm.GUID).IsAutoHideMode;
		}

		private void dockMain_FormClosed(object sender, FormEventArgs e)
		{
		}

		private void originalSizectxtMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each size mode is stored in VideoSP, which is saved on close, and the video is laid
			// out again at once inside the screen panel's window handle.
			this.VideoSP=VideoSizeAndPos.enum_videosp_originalsize;
			IntPtr panelHandle = this.screenForm_.panelMain.Handle;
			unsafe
			{
				Module1.LayoutVideo((HWND__*)panelHandle.ToPointer(), this.VideoSP);
			}
		}

		private void originalRatioctxtMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same flow as the original-size item, with the original-ratio mode.
			this.VideoSP=VideoSizeAndPos.enum_videosp_originalratio;
			IntPtr panelHandle = this.screenForm_.panelMain.Handle;
			unsafe
			{
				Module1.LayoutVideo((HWND__*)panelHandle.ToPointer(), this.VideoSP);
			}
		}

		private void windowSizectxtMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same flow as the original-size item, with the window-size mode.
			this.VideoSP=VideoSizeAndPos.enum_videosp_windowsize;
			IntPtr panelHandle = this.screenForm_.panelMain.Handle;
			unsafe
			{
				Module1.LayoutVideo((HWND__*)panelHandle.ToPointer(), this.VideoSP);
			}
		}

		private void copyImagectxtMenuItem_Click(object sender, System.EventArgs e)
		{
			unsafe
			{
				// The argument to TempPause is true only while media is playing. If the image
				// cannot be taken, an alert is shown and no copy is attempted.
				using (TempPause tempPause = new TempPause(Module1.GetMediaState() == MEDIA_APP_STATE.MAS_PLAYING))
				{
					if (Module1.CanCopyImage() == 0)
					{
						CppUtils.Alert(ResUtil.getString("Could not take the image"));
					}
					else
					{
						try
						{
							// A wait cursor is shown during the copy. Any exception is reported in
							// an alert together with its message, and is not rethrown.
							using (WaitCursor waitCursor = new WaitCursor())
							{
								Module1.CopyImageToClipboard();
							}
						}
						catch (Exception exception)
						{
							CppUtils.Alert(string.Concat(ResUtil.getString("Could not Copy Image"), ":\r\n", exception.Message));
						}
					}
				}
			}
		}

		private void videoToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
		{
			// VideoSet
			DockableFormInfo di = this.dockMain.GetFormInfo(VideoSetForm.GUID);

			// The dock windows are checked in a fixed order: video set, subtitles, caption, then
			// screen. The first selected window sets both items and the handler returns. If none
			// is selected, both items are disabled.
			if (di.IsSelected)
			{
				this.copyToolStripMenuItem.Enabled = this.videosList_.SelectedItems.Count != 0;
				this.selectAllToolStripMenuItem.Enabled = true;
				return;
			}
			// SubtitlesForm
			di = this.dockMain.GetFormInfo(SubtitlesForm.GUID);
			if (di.IsSelected)
			{
				this.copyToolStripMenuItem.Enabled = this.subsList_.SelectedItems.Count != 0;
				this.selectAllToolStripMenuItem.Enabled = false;
				return;
			}
			// CaptionForm
			di = this.dockMain.GetFormInfo(CaptionForm.GUID);
			if (di.IsSelected)
			{
				CaptionForm capForm = GetCaptionForm();
				// Copy needs selected caption text, and Select All needs some caption text.
				this.copyToolStripMenuItem.Enabled = capForm.textMain.SelectedText.Length != 0;
				this.selectAllToolStripMenuItem.Enabled = capForm.textMain.Text.Length != 0;
				return;
			}
			di = this.dockMain.GetFormInfo(ScreenForm.GUID);
			if (di.IsSelected)
			{
				this.copyToolStripMenuItem.Enabled = (Module1.CanCopyImage() != 0);
				this.selectAllToolStripMenuItem.Enabled = false;
				return;
			}

			this.copyToolStripMenuItem.Enabled = false;
			this.selectAllToolStripMenuItem.Enabled = false;
		}

		private void videoToolStripMenuItem_DropDownClosed(object sender, System.EventArgs e)
		{
			// Pending messages are processed first. OnAfterVideoDDClosed is queued with
			// BeginInvoke, so it runs after this handler returns. Meanwhile all items in the menu
			// are re-enabled.
			Application.DoEvents();
			this.BeginInvoke(new InvokeVVDelegate(this.OnAfterVideoDDClosed));
			Module1.SetMenuItemsEnabled(this.videoToolStripMenuItem,true);
		}

		private void video_screenToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
		{
			// ManipulateVideoMenu is called with true when the menu opens and with false when it
			// closes. The closing handler also re-enables all the items.
			this.ManipulateVideoMenu(this.video_screenToolStripMenuItem,true);

			MEDIA_APP_STATE state = Module1.GetMediaState();
			// 再生と停止ボタン
			bool playable = (state != MEDIA_APP_STATE.MAS_NONE);
			this.playandpauseToolStripMenuItem.Enabled = playable;

			// Stop and Restart need media that is playing or paused. MAS_NONE means no media is
			// loaded.
			this.stopToolStripMenuItem.Enabled = ( state == MEDIA_APP_STATE.MAS_PLAYING|| state == MEDIA_APP_STATE.MAS_PAUSED );
			this.restartToolStripMenuItem.Enabled = ( state == MEDIA_APP_STATE.MAS_PLAYING|| state == MEDIA_APP_STATE.MAS_PAUSED );

			// Repeat Button
			this.repeatToolStripMenuItem.Enabled = ( state == MEDIA_APP_STATE.MAS_PLAYING|| state == MEDIA_APP_STATE.MAS_PAUSED );
			// The volume items are enabled in every state.
			this.increaseVolumeToolStripMenuItem.Enabled =true;
			this.decreaseVolumeToolStripMenuItem.Enabled =true;
			// The repeat, repeat-with-mute and hint items take their final enabled and checked
			// states from the screen form's toolbar buttons, so the menu matches the toolbar.
			this.repeatToolStripMenuItem.Enabled =this.screenForm_.toolStripButtonRepeat.Enabled;
			repeatToolStripMenuItem.Checked = this.screenForm_.toolStripButtonRepeat.Checked;

			this.repeatMuteToolStripMenuItem.Enabled =this.screenForm_.toolStripButtonRepeatWithMute.Enabled;
			repeatMuteToolStripMenuItem.Checked = this.screenForm_.toolStripButtonRepeatWithMute.Checked;

			this.supplyHintToolStripMenuItem.Enabled =this.screenForm_.toolStripButtonHint.Enabled;

			this.windowSizectxtMenuItem.Enabled = (state!=MEDIA_APP_STATE.MAS_NONE);
			this.originalSizectxtMenuItem.Enabled = (state!=MEDIA_APP_STATE.MAS_NONE);
			this.originalRatioctxtMenuItem.Enabled = (state!=MEDIA_APP_STATE.MAS_NONE);
			// Only the size item that matches VideoSP is checked.
			this.windowSizectxtMenuItem.Checked = (this.VideoSP==VideoSizeAndPos.enum_videosp_windowsize);
			this.originalSizectxtMenuItem.Checked = (this.VideoSP==VideoSizeAndPos.enum_videosp_originalsize);
			this.originalRatioctxtMenuItem.Checked = (this.VideoSP==VideoSizeAndPos.enum_videosp_originalratio);

			this.copyImagectxtMenuItem.Enabled = ( state == MEDIA_APP_STATE.MAS_PLAYING|| state == MEDIA_APP_STATE.MAS_PAUSED );
		}

		private void video_screenToolStripMenuItem_DropDownClosed(object sender, System.EventArgs e)
		{
			ManipulateVideoMenu(this.video_screenToolStripMenuItem,false);
			Module1.SetMenuItemsEnabled(this.video_screenToolStripMenuItem,true);
		}

		private void repeatCountToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
		{

			// All check marks are cleared first, so at most one count item stays checked.
			foreach(ToolStripItem tsmi in this.repeatCountToolStripMenuItem.DropDownItems)
			{
				if(tsmi is ToolStripMenuItem)
				{
					((ToolStripMenuItem)tsmi).Checked=false;
				}
			}
			// A count from 1 to 10 checks the item at index count - 1; for example, a count of 3
			// checks the third item. Other counts check none of these items.
			if(1<=RepeatCount && RepeatCount<=10)
			{
				((ToolStripMenuItem)this.repeatCountToolStripMenuItem.DropDownItems[RepeatCount-1]).Checked=true;
			}

			// A negative count checks the infinite item; -1 is what the closing handler stores for
			// text that does not parse.
			this.infiniteToolStripMenuItem.Checked = (RepeatCount<0);
		}


		private void video_vsToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
		{
			this.ManipulateVideoMenu(this.video_vsToolStripMenuItem,true);
			// All items are enabled only if at least one video is selected. Select All and Invert
			// Selection are then re-enabled, because they work without a selection.
			bool enabled = videosList_.SelectedItems.Count!=0;
			foreach(Object obj in this.video_vsToolStripMenuItem.DropDownItems)
			{
				((ToolStripItem)obj).Enabled=enabled;
			}
			
			this.vsSelectAllToolStripMenuItem.Enabled=true;
			this.vsinvertSelectionToolStripMenuItem.Enabled=true;

			// Only the first selected item is used. Go to URL needs a non-empty URL, and its
			// tooltip shows the URL, or is empty when nothing is selected.
			VideoData selectedVideoData=null;
			if(enabled)
				selectedVideoData = ((VideoData)(videosList_.SelectedItems[0].Tag));


			this.vsGotoURLtoolStripMenuItem.Enabled=(selectedVideoData!=null && !string.IsNullOrEmpty(selectedVideoData.URL));
			this.vsGotoURLtoolStripMenuItem.ToolTipText=(selectedVideoData!=null) ?selectedVideoData.URL : string.Empty;


			// Find only needs the list to contain items, whether or not any are selected.
			this.vsfindToolStripMenuItem.Enabled=this.videosList_.Items.Count!=0;
		}

		private void video_vsToolStripMenuItem_DropDownClosed(object sender, System.EventArgs e)
		{
			Module1.SetMenuItemsEnabled(this.video_vsToolStripMenuItem,true);
			this.ManipulateVideoMenu(this.video_vsToolStripMenuItem,false);
		}

		private void goToCurrentLineToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// -1 means no subtitle line has been synced yet, so there is nothing to scroll to.
			if(LastSubsSelectedIndex!=-1)
			{
				int nIndex = LastSubsSelectedIndex;
				// The Show Synced Item At Top option decides whether the line is scrolled to the
				// top or the bottom of the list.
				EnsureVisiblePosition ep = this.dlgOptions_.chkShowSyncedItemAtTop.Checked ?
					EnsureVisiblePosition.Top : EnsureVisiblePosition.Bottom;
				
				Module1.EnsureVisibleItem(subsList_, nIndex, ep);
			}
		}

		private void syncToCurrentLineToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turning sync on jumps to the current line at once. Turning it off does nothing here.
			if(syncToCurrentLineToolStripMenuItem.Checked)
				this.goToCurrentLineToolStripMenuItem.PerformClick();
		}

		private void ctxtMenuSubtitles_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The context menu reuses the main menu's opening handler, so both menus get the same
			// item states.
			video_subtitleToolStripMenuItem_DropDownOpening(
				sender,
				e);
		}

		private void winStToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Toggles the subtitles window through ShowOrHideDock.
			ShowOrHideDock(SubtitlesForm.GUID);
		}

		private void winVsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Toggles the video-set window through ShowOrHideDock.
			ShowOrHideDock(VideoSetForm.GUID);
		}

		private void winPlToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Toggles the play-list window through ShowOrHideDock.
			ShowOrHideDock(PlayListForm.GUID);
		}

		private void externalToolsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The tool menu is rebuilt only after the edit dialog returns OK. If editing
				// throws an exception, its message is shown and the menu is left unchanged.
				if (this.mTools_.Edit(Prirero.ToolManager.Tools.EditFlags.AllowLockedUIEdit) != DialogResult.OK)
				{
					return;
				}
			}
			catch (Exception ex)
			{
				CppUtils.Alert(ex.Message);
				return;
			}
			// The tool entries are removed and then built again from the edited tool list.
			mTools_.RemoveToolMenu(this.toolsToolStripMenuItem);
			mTools_.BuildToolMenu(this.toolsToolStripMenuItem, 0);
		}

		private void ctxtMenuVideoSet_Opening(object sender, CancelEventArgs e)
		{
			// Reuses the video-set menu's opening handler for the context menu.
			video_vsToolStripMenuItem_DropDownOpening(
				sender,
				e);
		}

		private void ctxtMenuVideoSet_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// Reuses the video-set menu's closing handler, which re-enables the items and undoes
			// the menu changes.
			video_vsToolStripMenuItem_DropDownClosed(
				sender,
				e);
		}

		private void ctxtMenuPlayList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// Reuses the play-list menu's opening handler for the context menu.
			video_playListToolStripMenuItem_DropDownOpening(
				sender,
				e);
		}

		private void ctxtMenuPlayList_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
		{
			// Reuses the play-list menu's closing handler for the context menu.
			video_playListToolStripMenuItem_DropDownClosed(
				sender,
				e);
		}

		private void vsplayToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Builds play-list data for the selection in enum_play_all mode. If the result is
			// empty, no playback starts and a message is shown instead.
			PlayListData[] playListData = this.GetSelectedPlayListData(new DetailPlayInfo(PlayMode.enum_play_all));
			if (playListData.Length!=0)
			{
				this.StartNewPlayVideo(playListData);
			}
			else
			{
				this.NoVideosetSelectedMessageBox();
			}
		}

		private void vsplayRepeatToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Repeat playback: the count is taken from theInstance_.RepeatCount, where a negative
			// value means infinite repeat in the repeat menu.
			DetailPlayInfo detailPlayInfo = new DetailPlayInfo(PlayMode.enum_play_all);
			detailPlayInfo.IsRepeat =true;
			detailPlayInfo.RepeatCount = theInstance_.RepeatCount;
			PlayListData[] playListData = this.GetSelectedPlayListData(detailPlayInfo);
			if(playListData.Length!=0)
			{
				this.StartNewPlayVideo(playListData);
			}
			else
			{
				this.NoVideosetSelectedMessageBox();
			}
		}

		private void vsplayRepeatWithMuteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same as repeat playback, with IsRepeatWithMute also set and the count taken from
			// RepeatCount.
			DetailPlayInfo detailPlayInfo = new DetailPlayInfo(PlayMode.enum_play_all);
			detailPlayInfo.IsRepeat =true;
			detailPlayInfo.IsRepeatWithMute =true;
			detailPlayInfo.RepeatCount = RepeatCount;
			PlayListData[] playListData = this.GetSelectedPlayListData(detailPlayInfo);
			if(playListData.Length!=0)
			{
				this.StartNewPlayVideo(playListData);
			}
			else
			{
				this.NoVideosetSelectedMessageBox();
			}


		}

		private void vslisteningTestFillBlankNowToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same flow as the play command, using enum_play_fb mode.
			PlayListData[] playListData = this.GetSelectedPlayListData(new DetailPlayInfo(PlayMode.enum_play_fb));
			if (playListData.Length!=0)
			{
				this.StartNewPlayVideo(playListData);
			}
			else
			{
				this.NoVideosetSelectedMessageBox();
			}
		}

		private void vslisteningTestAllNowToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same flow as the play command, using enum_play_lt mode.
			PlayListData[] playListData = this.GetSelectedPlayListData(new DetailPlayInfo(PlayMode.enum_play_lt));
			if(playListData.Length!=0)
			{
				this.StartNewPlayVideo(playListData);
			}
			else
			{
				this.NoVideosetSelectedMessageBox();
			}
		}

	}
	
}
