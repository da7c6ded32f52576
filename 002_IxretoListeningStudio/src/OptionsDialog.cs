/*
 * Builds the Options dialog in code and keeps two sound combos whose entries are None, five
 * MessageBeep types and a trailing "Wave File..." string that opens a file browser. Values go in
 * and come out through the internal controls, with SetFont and SelectSound as the helpers for
 * fonts and sounds. When the dialog is shown it snapshots every check box, combo selection and
 * text box font into saved_, and when it closes with any result other than OK, FormClosed writes
 * that snapshot back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
	/// <summary>A sound for the listening tests' answers: none, a MessageBeep type or a .wav file.</summary>
	internal class ComboSoundItem
	{
		internal enum SoundType { None, MessageBeep, File }

		/// <summary>
		/// Which of the next two fields counts depends on this: mb_ only for MessageBeep, file_
		/// only for File.
		/// </summary>
		internal SoundType type_;
		internal int mb_;
		internal string file_;

		internal ComboSoundItem(SoundType type, int mb, string file)
		{
			type_ = type;
			mb_ = mb;
			// A null path becomes empty so SelectSound's string comparison always has a value.
			file_ = file ?? string.Empty;
		}

		public override string ToString()
		{
			switch (type_)
			{
				case SoundType.MessageBeep:
					// MessageBoxIcon.None is 0 and shows as "OK"; any other type shows its enum
					// name.
					return ResUtil.getString("Beep") + ": " + (mb_ == 0 ? "OK" : ((MessageBoxIcon)mb_).ToString());
				case SoundType.File:
					return System.IO.Path.GetFileName(file_);
				default:
					return ResUtil.getString("(None)");
			}
		}
	}

	/// <summary>Tools > Options. Cancel puts back what the controls held when the dialog opened.</summary>
	public class OptionsDialog : Form
	{
		internal TextBox textCaptionFont;
		internal TextBox textAnswerFont;
		internal ComboBox comboBoxVSDoubleClickBehavior;
		internal ComboBox cmbCorrectSound;
		internal ComboBox cmbIncorrectSound;
		internal CheckBox chkAutoOpenLastVS;
		internal CheckBox chkSingleClickSubtitle;
		internal CheckBox chkDoubleClickPause;
		internal CheckBox chkUseSpaceToPauseVideo;
		internal CheckBox chkShowSyncedItemAtTop;
		internal CheckBox chkCopyMouseSelectedText;
		internal Button btnOK;
		internal Button btnCancel;
		readonly Dictionary<Control, object[]> saved_ = new Dictionary<Control, object[]>();

		public OptionsDialog()
		{
			InitializeComponent();
			// Builds the list as None at 0, the beeps at 1 to 5 and the browse string at 6;
			// SelectSound depends on the browse string staying last.
			foreach (ComboBox cmb in new[] { cmbCorrectSound, cmbIncorrectSound })
			{
				cmb.Items.Add(new ComboSoundItem(ComboSoundItem.SoundType.None, 0, null));
				foreach (MessageBoxIcon mb in new[] { MessageBoxIcon.None, MessageBoxIcon.Asterisk, MessageBoxIcon.Exclamation, MessageBoxIcon.Hand, MessageBoxIcon.Question })
					cmb.Items.Add(new ComboSoundItem(ComboSoundItem.SoundType.MessageBeep, (int)mb, null));
				cmb.Items.Add(ResUtil.getString("Wave File..."));
				cmb.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Rows stack by advancing y, 30 per row and 26 per check, so five rows and six checks end
		/// at y = 318, putting OK and Cancel at 326 and the client height at 363. Each "..." button
		/// holds its text box in Tag for btnFont_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.textCaptionFont = new TextBox();
			this.textAnswerFont = new TextBox();
			this.comboBoxVSDoubleClickBehavior = new ComboBox();
			this.cmbCorrectSound = new ComboBox();
			this.cmbIncorrectSound = new ComboBox();
			this.chkAutoOpenLastVS = new CheckBox();
			this.chkSingleClickSubtitle = new CheckBox();
			this.chkDoubleClickPause = new CheckBox();
			this.chkUseSpaceToPauseVideo = new CheckBox();
			this.chkShowSyncedItemAtTop = new CheckBox();
			this.chkCopyMouseSelectedText = new CheckBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();

			int y = 12;
			AddRow("Caption Font:", this.textCaptionFont, ref y);
			AddRow("Answer Font:", this.textAnswerFont, ref y);
			AddRow("Video Set Double Click:", this.comboBoxVSDoubleClickBehavior, ref y);
			AddRow("Correct Sound:", this.cmbCorrectSound, ref y);
			AddRow("Incorrect Sound:", this.cmbIncorrectSound, ref y);
			AddCheck(this.chkAutoOpenLastVS, "Open the last video set at start", ref y);
			AddCheck(this.chkSingleClickSubtitle, "Jump to a subtitle line with a single click", ref y);
			AddCheck(this.chkDoubleClickPause, "Double-click on the video plays or pauses", ref y);
			AddCheck(this.chkUseSpaceToPauseVideo, "Space plays or pauses", ref y);
			AddCheck(this.chkShowSyncedItemAtTop, "Show the synced subtitle line at the top", ref y);
			AddCheck(this.chkCopyMouseSelectedText, "Copy text selected in the caption", ref y);

			foreach (TextBox text in new[] { this.textCaptionFont, this.textAnswerFont })
			{
				text.ReadOnly = true;
				text.AutoSize = false;
				text.Width = 210;
				Button browse = new Button();
				browse.Text = "...";
				browse.Bounds = new Rectangle(text.Right + 6, text.Top, 40, 23);
				browse.Tag = text;
				browse.Click += new EventHandler(this.btnFont_Click);
				this.Controls.Add(browse);
			}
			this.comboBoxVSDoubleClickBehavior.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (ComboBox cmb in new[] { this.cmbCorrectSound, this.cmbIncorrectSound })
			{
				cmb.DropDownStyle = ComboBoxStyle.DropDownList;
				cmb.SelectionChangeCommitted += new EventHandler(this.cmbSound_SelectionChangeCommitted);
			}

			this.btnOK.Bounds = new Rectangle(236, y + 8, 80, 25);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Text = ResUtil.getString("OK");
			this.btnCancel.Bounds = new Rectangle(322, y + 8, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Text = ResUtil.getString("Cancel");
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(414, y + 45);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = ResUtil.getString("Options");
			this.Shown += new EventHandler(this.OptionsDialog_Shown);
			this.FormClosed += new FormClosedEventHandler(this.OptionsDialog_FormClosed);
			this.ResumeLayout(false);
		}

		private void AddRow(string label, Control control, ref int y)
		{
			Label l = new Label();
			l.Text = ResUtil.getString(label);
			// The label sits 3 pixels lower so its text lines up with the 23-pixel control beside
			// it.
			l.Bounds = new Rectangle(12, y + 3, 136, 20);
			control.Bounds = new Rectangle(150, y, 252, 23);
			this.Controls.Add(l);
			this.Controls.Add(control);
			y += 30;
		}

		private void AddCheck(CheckBox check, string text, ref int y)
		{
			check.Text = ResUtil.getString(text);
			check.Bounds = new Rectangle(12, y, 390, 22);
			this.Controls.Add(check);
			y += 26;
		}

		/// <summary>Shows a font in its text box.</summary>
		internal static void SetFont(TextBox text, Font font)
		{
			// The text box is drawn in the font it names, showing for example "Arial, 12".
			text.Font = font;
			text.Text = font.Name + ", " + font.SizeInPoints.ToString();
		}

		/// <summary>Selects the matching sound in the combo, adding a .wav file's item when needed.</summary>
		internal static void SelectSound(ComboBox cmb, ComboSoundItem sound)
		{
			// Beeps must also match on mb_ and files on the exact path string, so None and the
			// five listed beeps always find an item.
			for (int i = 0; i < cmb.Items.Count; ++i)
			{
				ComboSoundItem item = cmb.Items[i] as ComboSoundItem;
				if (item != null && item.type_ == sound.type_ && (item.type_ != ComboSoundItem.SoundType.MessageBeep || item.mb_ == sound.mb_)
					&& (item.type_ != ComboSoundItem.SoundType.File || item.file_ == sound.file_))
				{
					cmb.SelectedIndex = i;
					return;
				}
			}
			// An unmatched sound, such as a new file, goes in just before the browse string: with
			// 7 items it is inserted at 6 and selected at 6. Choosing the same file again matches
			// and adds nothing.
			cmb.Items.Insert(cmb.Items.Count - 1, sound);
			cmb.SelectedIndex = cmb.Items.Count - 2;
		}

		private void btnFont_Click(object sender, EventArgs e)
		{
			TextBox text = (TextBox)((Button)sender).Tag;
			using (FontDialog dlg = new FontDialog())
			{
				dlg.Font = text.Font;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					SetFont(text, dlg.Font);
			}
		}

		private void cmbSound_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ComboBox cmb = (ComboBox)sender;
			// Picking a sound item needs no more work; only the trailing browse string reaches the
			// file prompt.
			if (cmb.SelectedItem is ComboSoundItem)
				return;
			string file = Module1.BrowseForFile("wav");
			// Without a chosen file the combo falls back to None, so the browse string never stays
			// selected.
			if (file != null)
				SelectSound(cmb, new ComboSoundItem(ComboSoundItem.SoundType.File, 0, file));
			else
				cmb.SelectedIndex = 0;
		}

		private void OptionsDialog_Shown(object sender, EventArgs e)
		{
			// Cleared so each showing snapshots the values the controls hold at that moment.
			saved_.Clear();
			// Rewrites the text boxes' captions from fonts that may have been set while the dialog
			// was hidden.
			SetFont(textCaptionFont, textCaptionFont.Font);
			SetFont(textAnswerFont, textAnswerFont.Font);
			// Only the form's direct children are visited; labels and buttons match no branch and
			// are skipped.
			foreach (Control c in this.Controls)
			{
				if (c is CheckBox)
					saved_[c] = new object[] { ((CheckBox)c).Checked };
				else if (c is ComboBox)
					saved_[c] = new object[] { ((ComboBox)c).SelectedItem };
				else if (c is TextBox)
					saved_[c] = new object[] { c.Font };
			}
		}

		private void OptionsDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Cancel, Esc and the close box all come through here and restore the snapshot.
			if (this.DialogResult == DialogResult.OK)
				return;
			foreach (KeyValuePair<Control, object[]> pair in saved_)
			{
				// The else branch can cast to TextBox because Shown saves only check boxes, combos
				// and text boxes. File items that SelectSound added stay in the combos; only the
				// selection is put back.
				if (pair.Key is CheckBox)
					((CheckBox)pair.Key).Checked = (bool)pair.Value[0];
				else if (pair.Key is ComboBox)
					((ComboBox)pair.Key).SelectedItem = pair.Value[0];
				else
					SetFont((TextBox)pair.Key, (Font)pair.Value[0]);
			}
		}
	}
}
