/*
 * Manages the open video set, currentVS_. OpenVideoSet first closes the current set through
 * CloseVideoSet, which may ask to save and can be cancelled. It then loads the set, fills
 * videosList_ with one row per video whose Tag holds its VideoData, and records the path in
 * recents_. Menu commands create a set file, add a video by copying its files into a new numbered
 * subfolder, and edit titles and URLs. Changes to the set only set Modified, which puts an
 * asterisk in the title bar and triggers the save prompt on closing; a video's own properties are
 * saved to its info file at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
    /// <summary>Video sets: the File menu and the Video Set menu.</summary>
    public partial class FormMain
    {
        /// <summary>Opens a set: its videos are listed, its title shown, and it goes first in the recent list.</summary>
        internal bool OpenVideoSet(string path)
        {
            // Closing comes first, so Cancel at the save prompt leaves the old set open and
            // returns false; if loading then throws, no set is open.
            if (!CloseVideoSet())
                return false;
            List<string> errors = new List<string>();
            VideoSetInfo vs;
            try
            {
                // Videos that fail to read are collected in errors and the set still opens; only
                // an exception from the set itself aborts.
                vs = new VideoSetInfo(path, errors);
            }
            catch (Exception ex)
            {
                CppUtils.Alert(ResUtil.getString("Could not open the video set") + ":\r\n" + path + "\r\n" + ex.Message);
                return false;
            }
            // The unreadable videos are reported together in one alert, each on its own line.
            if (errors.Count != 0)
                CppUtils.Alert(ResUtil.getString("These videos could not be read") + ":\r\n" + string.Join("\r\n", errors.ToArray()));
            currentVS_ = vs;
            foreach (VideoData vd in vs.Videos)
                videosList_.Items.Add(CreateVideoItem(vd));
            recents_.Add(vs.FilePath);
            UpdateTitleBar();
            return true;
        }

        private static ListViewItem CreateVideoItem(VideoData vd)
        {
            // Column order is title, video file, URL; vspropertyToolStripMenuItem_Click relies on
            // the URL being SubItems[2].
            ListViewItem item = new ListViewItem(new[] { vd.Title, vd.VideoFile, vd.URL });
            // The Tag carries the VideoData that SelectedVideo and the find command read back.
            item.Tag = vd;
            return item;
        }

        private void UpdateTitleBar()
        {
            curTitleBarTitle_ = currentVS_ == null ? null : currentVS_.Title;
            // For a modified set titled "Week 1" this gives "Week 1* - " followed by the product
            // name; with no set, only the product name shows.
            Text = (curTitleBarTitle_ == null ? string.Empty : curTitleBarTitle_ + (currentVS_.Modified ? "* - " : " - ")) + Application.ProductName;
        }

        /// <summary>
        /// Stops playback and clears the panes; a set with unsaved changes asks first, and Cancel
        /// keeps it open (false).
        /// </summary>
        internal bool CloseVideoSet()
        {
            // With no set open there is nothing to close, so callers may proceed.
            if (currentVS_ == null)
                return true;
            if (currentVS_.Modified)
            {
                // Yes saves and closes, No closes without saving, and Cancel returns false with
                // everything left as it was.
                DialogResult result = CppUtils.CenteredMessageBox(string.Format(ResUtil.getString("Save the changes to '{0}'?"), currentVS_.Title), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                    return false;
                if (result == DialogResult.Yes)
                    currentVS_.Save();
            }
            // Playback stops before the lists are cleared.
            StopPlaying();
            playList_.Clear();
            playlistList_.Items.Clear();
            videosList_.Items.Clear();
            subsList_.Items.Clear();
            GetCaptionForm().textMain.Text = string.Empty;
            // currentVS_ is cleared before UpdateTitleBar so the title loses the set's name.
            currentVS_ = null;
            UpdateTitleBar();
            return true;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = Module1.BrowseForFile("lvs");
            if (path != null)
                OpenVideoSet(path);
        }

        private void recentVideoSetToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // The submenu is rebuilt on each opening so it follows recents_; with no entries, the
            // placeholder item is shown instead.
            recentVideoSetToolStripMenuItem.DropDownItems.Clear();
            ToolStripMenuItem[] items = recents_.CreateRecentMenus("recentItem");
            if (items.Length == 0)
                recentVideoSetToolStripMenuItem.DropDownItems.Add(noRecentFilesToolStripMenuItem);
            else
                recentVideoSetToolStripMenuItem.DropDownItems.AddRange(items);
        }

        internal void recentItem_Click(object sender, EventArgs e)
        {
            // The menu item's text is passed as the set's path.
            OpenVideoSet(((ToolStripItem)sender).Text);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentVS_ == null)
                return;
            // The title is rebuilt after saving so it reflects Modified as Save leaves it.
            currentVS_.Save();
            UpdateTitleBar();
        }

        private void newVideoSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FieldsDialog dlg = new FieldsDialog("New Video Set"))
            {
                TextBox title = dlg.AddField("Title:", string.Empty, null);
                TextBox parent = dlg.AddField("Parent Folder:", newLVSinitialParentFolder_, FieldsDialog.BROWSE_FOLDER);
                // Closing the dialog without OK, or giving a blank or whitespace-only title,
                // creates nothing.
                if (dlg.ShowDialog(this) != DialogResult.OK || title.Text.Trim().Length == 0)
                    return;
                if (!Module1.ConfirmCreateFolder(parent.Text))
                    return;
                // Once confirmed, the parent folder is remembered as the next default, even if the
                // set then turns out to exist.
                newLVSinitialParentFolder_ = parent.Text;
                // The set gets its own folder named after the trimmed title, holding a file of the
                // same name; title "Week 1" under parent P gives P\Week 1\Week 1.lvs.
                string folder = Path.Combine(parent.Text, title.Text.Trim());
                string lvs = Path.Combine(folder, title.Text.Trim() + ".lvs");
                // An existing set file is left untouched and nothing is created.
                if (File.Exists(lvs))
                {
                    CppUtils.Alert(string.Format(ResUtil.getString("'{0}' already exists."), lvs));
                    return;
                }
                // CreateDirectory does nothing if the folder already exists, so an existing folder
                // without a set file is reused.
                Directory.CreateDirectory(folder);
                // The new set file holds only its title under VideoSetInfo.SECTION; OpenVideoSet
                // then loads it like any other set.
                HashIni ini = HashIni.CreateEmptyInstanceForSpecialUse();
                Profile.WriteString(VideoSetInfo.SECTION, "Title", title.Text.Trim(), ini);
                Profile.WriteAll(lvs, ini);
                OpenVideoSet(lvs);
            }
        }

        /// <summary>
        /// Copies the chosen files into a new folder of the set, writes its info file there with
        /// the names relative to it, and adds it to the set.
        /// </summary>
        private void addNewVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentVS_ == null)
                return;
            using (FieldsDialog dlg = new FieldsDialog("Add New Video"))
            {
                TextBox title = dlg.AddField("Title:", string.Empty, null);
                // These boxes line up with keys below by index, so the two arrays must change
                // together.
                TextBox[] files = {
                    dlg.AddField("Video File:", string.Empty, string.Empty),
                    dlg.AddField("Timing File:", string.Empty, "txt"),
                    dlg.AddField("Original File:", string.Empty, "txt"),
                    dlg.AddField("Audio File:", string.Empty, "wav"),
                    dlg.AddField("Small Video File:", string.Empty, string.Empty) };
                TextBox url = dlg.AddField("URL:", string.Empty, null);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                for (int i = 0; i < files.Length; ++i)
                {
                    // The first three files (video, timing, original) are required and must exist;
                    // audio and small video may be left blank, but must exist if given. A blank
                    // required field fails too, since File.Exists is false for an empty path.
                    if ((i < 3 || files[i].Text.Length != 0) && !File.Exists(files[i].Text))
                    {
                        CppUtils.Alert(string.Format(ResUtil.getString("'{0}' does not exist."), files[i].Text));
                        return;
                    }
                }
                // Takes the first unused folder name: with L1 and L2 present, the new video goes
                // in L3.
                int n = 1;
                while (Directory.Exists(Path.Combine(currentVS_.Folder, "L" + n)))
                    ++n;
                string folder = Path.Combine(currentVS_.Folder, "L" + n);
                Directory.CreateDirectory(folder);
                HashIni ini = HashIni.CreateEmptyInstanceForSpecialUse();
                Profile.WriteString(VideoData.SECTION, "Title", title.Text, ini);
                string[] keys = { "VideoFile", "TimingFile", "OriginalFile", "AudioFile", "SmallVideoFile" };
                for (int i = 0; i < files.Length; ++i)
                {
                    if (files[i].Text.Length == 0)
                        continue;
                    string name = Path.GetFileName(files[i].Text);
                    // Each file is copied under its own name, overwriting a same-named file, and
                    // only the name is written, so the info file refers to it relative to its
                    // folder.
                    File.Copy(files[i].Text, Path.Combine(folder, name), true);
                    Profile.WriteString(VideoData.SECTION, keys[i], name, ini);
                }
                // The URL is written even when empty, unlike the optional files.
                Profile.WriteString(VideoData.SECTION, "URL", url.Text, ini);
                Profile.WriteAll(Path.Combine(folder, "info.ini"), ini);
                // The VideoData is loaded back from the info file just written.
                VideoData vd = new VideoData(Path.Combine(folder, "info.ini"));
                // The entry is stored relative to the set's folder, as "L3\info.ini" for folder
                // L3.
                currentVS_.Entries.Add("L" + n + "\\info.ini");
                currentVS_.Videos.Add(vd);
                // The set file itself is not written here; Modified leaves it to Save or the close
                // prompt, while the copied files and info.ini are already on disk.
                currentVS_.Modified = true;
                videosList_.Items.Add(CreateVideoItem(vd));
                UpdateTitleBar();
            }
        }

        private void openVideoSetFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentVS_ == null)
                return;
            OpenWithShell(currentVS_.Folder);
        }

        private VideoData SelectedVideo
        {
            // Only the first selected item counts when several are selected; the result is null
            // when none is.
            get { return videosList_.SelectedItems.Count == 0 ? null : (VideoData)videosList_.SelectedItems[0].Tag; }
        }

        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedVideo == null)
                return;
            OpenWithShell(Path.GetDirectoryName(SelectedVideo.InfoFile));
        }

        private void vsGotoURLtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedVideo == null || string.IsNullOrEmpty(SelectedVideo.URL))
                return;
            OpenWithShell(SelectedVideo.URL);
        }

        private void videoSetPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentVS_ == null)
                return;
            using (FieldsDialog dlg = new FieldsDialog("Video Set Property"))
            {
                dlg.AddField("File:", currentVS_.FilePath, null).ReadOnly = true;
                TextBox title = dlg.AddField("Title:", currentVS_.Title, null);
                // An unchanged title leaves the set unmodified.
                if (dlg.ShowDialog(this) != DialogResult.OK || title.Text == currentVS_.Title)
                    return;
                currentVS_.Title = title.Text;
                currentVS_.Modified = true;
                UpdateTitleBar();
            }
        }

        private void vspropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VideoData vd = SelectedVideo;
            if (vd == null)
                return;
            using (FieldsDialog dlg = new FieldsDialog("Video Property"))
            {
                TextBox title = dlg.AddField("Title:", vd.Title, null);
                foreach (string[] file in new[] { new[] { "Info File:", vd.InfoFile }, new[] { "Video File:", vd.VideoFile }, new[] { "Audio File:", vd.AudioFile },
                    new[] { "Small Video File:", vd.SmallVideoFile }, new[] { "Timing File:", vd.TimingFile }, new[] { "Original File:", vd.OriginalFile } })
                    dlg.AddField(file[0], file[1], null).ReadOnly = true;
                TextBox url = dlg.AddField("URL:", vd.URL, null);
                // Closing without OK, or changing neither title nor URL, saves nothing.
                if (dlg.ShowDialog(this) != DialogResult.OK || (title.Text == vd.Title && url.Text == vd.URL))
                    return;
                vd.Title = title.Text;
                vd.URL = url.Text;
                // The video's changes go straight to its own file, so the set is not marked
                // modified; the row's title and URL columns are then updated to match.
                vd.Save();
                ListViewItem item = videosList_.SelectedItems[0];
                item.Text = vd.Title;
                item.SubItems[2].Text = vd.URL;
            }
        }

        private void vsSelectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.SelectAllItems(videosList_);
        }

        private void vsinvertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.InvertSelection(videosList_);
        }

        /// <summary>Selects the next video, after the selected one and round to the top, whose title holds the text.</summary>
        private void vsfindToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string findee = FieldsDialog.Ask(this, "Find", "Find what:", videoFindee_);
            if (string.IsNullOrEmpty(findee))
                return;
            videoFindee_ = findee;
            // Same wrap-around as the subtitle search: starting after the selection, every video
            // is checked once and the selected one last. An empty list goes straight to the
            // not-found alert.
            int start = videosList_.SelectedIndices.Count == 0 ? -1 : videosList_.SelectedIndices[0];
            for (int i = 1; i <= videosList_.Items.Count; ++i)
            {
                VideoData vd = (VideoData)videosList_.Items[(start + i) % videosList_.Items.Count].Tag;
                if (vd.Title.IndexOf(findee, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    SelectVideo(vd);
                    return;
                }
            }
            CppUtils.Alert(string.Format(ResUtil.getString("'{0}' was not found."), findee));
        }

        /// <summary>Runs the Video Set menu item that Options names for a double-click.</summary>
        private void videosList_ItemActivate(object sender, EventArgs e)
        {
            // The option's index counts only ToolStripMenuItem entries of the Video Set menu, so
            // separators are skipped: index 2 clicks the third menu item.
            int n = dlgOptions_.comboBoxVSDoubleClickBehavior.SelectedIndex;
            foreach (ToolStripItem item in video_vsToolStripMenuItem.DropDownItems)
            {
                // n is decremented on every menu item, so only the one reaching zero is clicked; a
                // SelectedIndex of -1 clicks none.
                if (item is ToolStripMenuItem && n-- == 0)
                    item.PerformClick();
            }
        }

        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool open = currentVS_ != null;
            // The set commands are enabled only while a set is open; the other File items are not
            // touched here.
            closeVideoSetToolStripMenuItem.Enabled = open;
            saveToolStripMenuItem.Enabled = open;
            addNewVideoToolStripMenuItem.Enabled = open;
            openVideoSetFolderToolStripMenuItem.Enabled = open;
            videoSetPropertyToolStripMenuItem.Enabled = open;
        }

        private void fileToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            // Once the menu closes, SetMenuItemsEnabled is called with true on it; DropDownOpening
            // had set the set commands by state.
            Module1.SetMenuItemsEnabled(fileToolStripMenuItem, true);
        }
    }
}
