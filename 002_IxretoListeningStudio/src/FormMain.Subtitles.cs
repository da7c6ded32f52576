/*
 * Drives the subtitle side of the main form. Lines from currentPlaying_ are listed in subsList_,
 * whose third column holds the text as the play mode shows it, and ShowLine copies that column
 * into the caption. In a listening test, StartListening opens an answer box and Enter runs
 * CheckAnswer. CheckAnswer compares the normalized answer with the line: a match reveals the line
 * and resumes, a miss seeks back to the line's start, and the hint reveals one letter at a time.
 * The menus enable items by state when they open, and Copy, Select All, find and save act on
 * whichever docked pane is selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
    /// <summary>Subtitles, the caption, Copy and Select All, and the listening tests.</summary>
    public partial class FormMain
    {
        /// <summary>
        /// Font size bounds in points, shared by the caption menu's enabling and by
        /// ChangeFontSizeCommon, so an item is enabled exactly when a two-point step stays within
        /// them.
        /// </summary>
        const float MIN_FONTSIZE = 6;
        const float MAX_FONTSIZE = 72;

        /// <summary>
        /// Last text searched for in the subtitles, offered as the default the next time the find
        /// dialog opens.
        /// </summary>
        string subtitleFindee_;

        /// <summary>
        /// Blanks each word (split at what is not a letter or digit) with '_' per letter;
        /// with keepStopWords the stop words stay.
        /// </summary>
        internal static string BlankLine(string text, bool keepStopWords)
        {
            // Walks the text once: each separator character is copied as is, and each run of other
            // characters is taken as one word and replaced. For example, if spaces and '.' are
            // separators, "Go to it." without stop words becomes "__ __ __.", and with
            // keepStopWords a word that IsStopWord accepts is kept as written. An empty text gives
            // an empty string.
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                if (Module1.IsNotLetterOrDigit(text[i]))
                {
                    sb.Append(text[i++]);
                    continue;
                }
                int start = i;
                // The bound is checked first, so a word ending at the end of the text stops the
                // scan instead of reading past it.
                while (i < text.Length && !Module1.IsNotLetterOrDigit(text[i]))
                    ++i;
                string word = text.Substring(start, i - start);
                sb.Append(keepStopWords && Module1.IsStopWord(word) ? word : new string('_', word.Length));
            }
            return sb.ToString();
        }

        /// <summary>The words of a text in lower case, one space apart: case and punctuation don't count, an apostrophe is dropped.</summary>
        internal static string NormalizeAnswer(string text)
        {
            StringBuilder sb = new StringBuilder();
            // Lower-cases first, then drops apostrophes before separators become spaces, so
            // "Don't" and "dont" compare equal. Splitting with RemoveEmptyEntries and joining with
            // one space removes runs of separators and leading or trailing ones. For example, if
            // '!' is a separator, "  Don't STOP!" becomes "dont stop".
            foreach (char c in text.ToLower())
                if (c != '\'')
                    sb.Append(Module1.IsNotLetterOrDigit(c) ? ' ' : c);
            return string.Join(" ", sb.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>A line as the play mode shows it: Fill Blank keeps the stop words, All hides every word.</summary>
        private string ShownText(LinePartInfo lp)
        {
            // Any other mode shows the line unchanged.
            switch (currentPlaying_.Mode)
            {
                case PlayMode.FillBlack:
                    return BlankLine(lp.Text, true);
                case PlayMode.All:
                    return BlankLine(lp.Text, false);
                default:
                    return lp.Text;
            }
        }

        /// <summary>Shows the line in the caption and selects it in the Subtitles pane.</summary>
        private void ShowLine(int index)
        {
            // The index and line are recorded first; the jump menu items and their enabling read
            // LastSubsSelectedIndex.
            LastSubsSelectedIndex = index;
            lastlp_ = currentPlaying_.Lines[index];
            // Clearing the selection first leaves exactly this line selected even in a
            // multi-select list.
            subsList_.SelectedItems.Clear();
            subsList_.Items[index].Selected = true;
            if (syncToCurrentLineToolStripMenuItem.Checked)
                goToCurrentLineToolStripMenuItem_Click(this, EventArgs.Empty);
            // The caption takes the list's third column rather than lp.Text, so it shows the
            // blanks the list shows until the line is answered.
            captionText_ = subsList_.Items[index].SubItems[2].Text;
            GetCaptionForm().textMain.Text = captionText_;
        }

        /// <summary>Opens the Screen pane's answer area for a listening test, closes it otherwise.</summary>
        private void StartListening(PlayingInfo pi)
        {
            // A null pi closes the answer area.
            bool listening = pi != null && pi.IsListening;
            SplitContainer split = screenForm_.splitTop;
            // Remembers the answer area's height while it is still open and has a size, so a later
            // test reopens it at the same height.
            if (split.Panel2.Height > 0 && !split.Panel2Collapsed)
                ScreenListeningHeight = split.Panel2.Height;
            split.Panel2Collapsed = !listening;
            if (listening)
                split.SplitterDistance = Math.Max(split.Panel1MinSize, split.Height - split.SplitterWidth - ScreenListeningHeight);
            screenForm_.textBoxAnswer.Text = string.Empty;
            screenForm_.toolStripButtonHint.Enabled = listening;
        }

        private void textBoxAnswer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // Keeps the Enter key from being handled by the text box as a typed key once the
            // answer is checked.
            e.SuppressKeyPress = true;
            CheckAnswer();
        }

        /// <summary>
        /// Checks the answer to the line of the listening test: right plays the correct sound,
        /// shows the line and goes on; wrong plays the incorrect sound and plays the line again.
        /// </summary>
        internal bool CheckAnswer()
        {
            PlayingInfo pi = currentPlaying_;
            // RepeatLine below zero means no line awaits an answer, so Enter does nothing after a
            // correct answer until RepeatLine is set again.
            if (pi == null || !pi.IsListening || pi.RepeatLine < 0)
                return false;
            LinePartInfo lp = pi.Lines[pi.RepeatLine];
            // Both sides go through NormalizeAnswer, so case, punctuation, apostrophes and spacing
            // don't decide the result.
            bool correct = NormalizeAnswer(screenForm_.textBoxAnswer.Text) == NormalizeAnswer(lp.Text);
            PlayAnswerSound((ComboSoundItem)(correct ? dlgOptions_.cmbCorrectSound : dlgOptions_.cmbIncorrectSound).SelectedItem);
            if (correct)
            {
                // On a match the full text replaces the blanks in the list and the caption, and
                // captionText_ is updated with it. RepeatLine -1 ends the wait, and AnsweredLine
                // records which line was answered.
                subsList_.Items[lp.Index].SubItems[2].Text = lp.Text;
                GetCaptionForm().textMain.Text = captionText_ = lp.Text;
                screenForm_.textBoxAnswer.Text = string.Empty;
                pi.RepeatLine = -1;
                pi.AnsweredLine = lp.Index;
            }
            else
                Module1.SeekMilliseconds(lp.Start);
            // Playback resumes in both cases if it is not already playing.
            if (Module1.GetMediaState() != MEDIA_APP_STATE.MAS_PLAYING)
                Module1.PlayOrPause();
            return correct;
        }

        private unsafe void PlayAnswerSound(ComboSoundItem sound)
        {
            // Win32 PlaySound flags: SND_FILENAME makes the first argument a file path, and
            // SND_ASYNC returns without waiting for the sound to end.
            const uint SND_ASYNC = 0x0001, SND_FILENAME = 0x00020000;
            // No selection in the Options combo box means no sound.
            if (sound == null)
                return;
            if (sound.type_ == ComboSoundItem.SoundType.MessageBeep)
                Module1.MessageBeep((uint)sound.mb_);
            else if (sound.type_ == ComboSoundItem.SoundType.File)
            {
                // fixed pins the string so the char pointer passed to PlaySoundW stays valid
                // during the call.
                fixed (char* file = sound.file_)
                    Module1.PlaySoundW(file, null, SND_FILENAME | SND_ASYNC);
            }
        }

        /// <summary>Reveals the next letter of the answer after what was typed right.</summary>
        private void supplyHintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PlayingInfo pi = currentPlaying_;
            if (pi == null || !pi.IsListening || pi.RepeatLine < 0)
                return;
            string line = pi.Lines[pi.RepeatLine].Text;
            TextBox answer = screenForm_.textBoxAnswer;
            int k = 0;
            // Counts the leading characters typed right, ignoring case; for the line "Hello world"
            // and the answer "hex" this stops at k = 2.
            while (k < line.Length && k < answer.Text.Length && char.ToLower(line[k]) == char.ToLower(answer.Text[k]))
                ++k;
            // Replaces the answer with the line's first k + 1 characters, dropping any wrong tail,
            // so "hex" becomes "Hel". When the whole line is already typed, the Min keeps the
            // length at the line's length.
            answer.Text = line.Substring(0, Math.Min(line.Length, k + 1));
            // The caret goes to the end so typing continues after the hint.
            answer.SelectionStart = answer.Text.Length;
            answer.Focus();
        }

        private void subsList_ItemActivate(object sender, EventArgs e)
        {
            if (subsList_.SelectedIndices.Count != 0)
                JumpToLine(subsList_.SelectedIndices[0]);
        }

        private void jumpToNextLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JumpToLine(LastSubsSelectedIndex + 1);
        }

        private void jumpToPrevLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clamped at zero, so going back from the first line stays on it.
            JumpToLine(Math.Max(0, LastSubsSelectedIndex - 1));
        }

        private void findInSubtitlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string findee = FieldsDialog.Ask(this, "Find in Subtitles", "Find what:", subtitleFindee_);
            if (string.IsNullOrEmpty(findee))
                return;
            subtitleFindee_ = findee;
            int count = subsList_.Items.Count;
            // With no selection the search begins at item 0; otherwise it begins at the item after
            // the selection.
            int start = subsList_.SelectedIndices.Count == 0 ? -1 : subsList_.SelectedIndices[0];
            // i runs from 1 to count and wraps with the modulo, so every item is checked once and
            // the selected item last. For 5 items with item 3 selected, the order is 4, 0, 1, 2,
            // 3. An empty list skips the loop and shows the not-found alert.
            for (int i = 1; i <= count; ++i)
            {
                ListViewItem item = subsList_.Items[(start + i) % count];
                // Searches the shown text in the third column, so words hidden in a test are not
                // found.
                if (item.SubItems[2].Text.IndexOf(findee, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    subsList_.SelectedItems.Clear();
                    item.Selected = true;
                    item.EnsureVisible();
                    return;
                }
            }
            CppUtils.Alert(string.Format(ResUtil.getString("'{0}' was not found."), findee));
        }

        /// <summary>Writes the lines as shown, one per line: "mm:ss - mm:ss", a tab, the text.</summary>
        private void saveSubtitlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentPlaying_ == null)
                return;
            // TempPause is told whether the media was playing, and is disposed after the dialog
            // and the write.
            using (new TempPause(Module1.GetMediaState() == MEDIA_APP_STATE.MAS_PLAYING))
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                WriteSubtitles(dlg.FileName);
            }
        }

        internal void WriteSubtitles(string path)
        {
            StringBuilder sb = new StringBuilder();
            // Writes one line per subtitle line, with the times from FormatTime and the text from
            // the list's third column, so blanked lines are written blanked.
            foreach (LinePartInfo lp in currentPlaying_.Lines)
                sb.Append(FormatTime(lp.Start)).Append(" - ").Append(FormatTime(lp.End)).Append('\t').Append(subsList_.Items[lp.Index].SubItems[2].Text).Append("\r\n");
            // Encoding.UTF8 writes a byte-order mark at the start of the file.
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        private void video_subtitleToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool playing = currentPlaying_ != null;
            // Short-circuiting on playing keeps currentPlaying_ from being read when nothing
            // plays.
            jumpToPrevLineToolStripMenuItem.Enabled = playing && LastSubsSelectedIndex > 0;
            jumpToNextLineToolStripMenuItem.Enabled = playing && LastSubsSelectedIndex + 1 < currentPlaying_.Lines.Length;
            goToCurrentLineToolStripMenuItem.Enabled = LastSubsSelectedIndex != -1;
            findInSubtitlesToolStripMenuItem.Enabled = subsList_.Items.Count != 0;
            saveSubtitlesToolStripMenuItem.Enabled = playing && subsList_.Items.Count != 0;
        }

        private void video_subtitleToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            // Once the menu closes, SetMenuItemsEnabled is called with true on it; DropDownOpening
            // had set each item by state.
            Module1.SetMenuItemsEnabled(video_subtitleToolStripMenuItem, true);
        }

        private void video_captionToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            float size = GetCaptionForm().textMain.Font.SizeInPoints;
            // Uses the same two-point step as ChangeFontSizeCommon: at 72 points Bigger is
            // disabled, and at 7 Smaller is, since 5 would be below 6.
            biggerFontToolStripMenuItem.Enabled = size + 2 <= MAX_FONTSIZE;
            smallerFontToolStripMenuItem.Enabled = size - 2 >= MIN_FONTSIZE;
        }

        private void video_captionToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            Module1.SetMenuItemsEnabled(video_captionToolStripMenuItem, true);
        }

        /// <summary>Grows or shrinks the font by two points within 6 to 72; false when it stays.</summary>
        private bool ChangeFontSizeCommon(TextBox tb, bool bigger)
        {
            // For example, 70 points grows to 72 and is applied, while 72 would give 74, so the
            // method returns false and the font stays.
            float size = tb.Font.SizeInPoints + (bigger ? 2 : -2);
            if (size < MIN_FONTSIZE || size > MAX_FONTSIZE)
                return false;
            // A new Font is built because a Font's size can't be changed; family and style are
            // kept.
            tb.Font = new Font(tb.Font.FontFamily, size, tb.Font.Style);
            return true;
        }

        /// <summary>Copies what the selected pane holds: video titles, subtitle lines, the caption's selection or the frame.</summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Panes are checked in order: the videos list, then subtitles, then the caption, then
            // the screen.
            ListView list = dockMain.GetFormInfo(VideoSetForm.GUID).IsSelected ? videosList_
                : dockMain.GetFormInfo(SubtitlesForm.GUID).IsSelected ? subsList_ : null;
            if (list != null)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ListViewItem item in list.SelectedItems)
                    sb.Append(list == videosList_ ? item.Text : item.SubItems[2].Text).Append("\r\n");
                // Skipped when nothing is selected, since Clipboard.SetText throws on an empty
                // string.
                if (sb.Length != 0)
                    Clipboard.SetText(sb.ToString());
            }
            else if (dockMain.GetFormInfo(CaptionForm.GUID).IsSelected)
            {
                // Nothing is copied when the caption has no selection.
                if (GetCaptionForm().textMain.SelectionLength != 0)
                    Clipboard.SetText(GetCaptionForm().textMain.SelectedText);
            }
            else if (dockMain.GetFormInfo(ScreenForm.GUID).IsSelected)
                copyImagectxtMenuItem_Click(sender, e);
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the videos list and the caption take Select All; other panes ignore it.
            if (dockMain.GetFormInfo(VideoSetForm.GUID).IsSelected)
                Module1.SelectAllItems(videosList_);
            else if (dockMain.GetFormInfo(CaptionForm.GUID).IsSelected)
                GetCaptionForm().textMain.SelectAll();
        }
    }
}
