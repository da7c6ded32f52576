using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
	/// <summary>
	/// The program's small question dialogs (new video set, add new video, properties, find,
	/// other rate): labelled text rows, each with an optional browse button, and OK/Cancel.
	/// </summary>
	internal class FieldsDialog : Form
	{
		internal const string BROWSE_FOLDER = "<folder>";
		internal Button btnOK;
		internal Button btnCancel;
		int y_ = 12;

		internal FieldsDialog(string caption)
		{
			InitializeComponent(caption);
		}

		private void InitializeComponent(string caption)
		{
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Size = new Size(80, 25);
			this.btnOK.Text = ResUtil.getString("OK");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Size = new Size(80, 25);
			this.btnCancel.Text = ResUtil.getString("Cancel");
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = ResUtil.getString(caption);
			this.ResumeLayout(false);
			PlaceButtons();
		}

		/// <summary>
		/// Adds a row and gives its text box. browse: null for none, BROWSE_FOLDER for a folder,
		/// else the file extension BrowseForFile offers ("" for any).
		/// </summary>
		internal TextBox AddField(string label, string value, string browse)
		{
			Label l = new Label();
			l.Text = ResUtil.getString(label);
			l.Bounds = new Rectangle(12, y_ + 3, 110, 20);
			TextBox text = new TextBox();
			text.Bounds = new Rectangle(124, y_, browse == null ? 330 : 290, 23);
			text.Text = value ?? string.Empty;
			this.Controls.Add(l);
			this.Controls.Add(text);
			if (browse != null)
			{
				Button button = new Button();
				button.Text = "...";
				button.Bounds = new Rectangle(418, y_, 36, 23);
				button.Click += delegate { Browse(text, browse); };
				this.Controls.Add(button);
			}
			y_ += 30;
			PlaceButtons();
			return text;
		}

		private void PlaceButtons()
		{
			this.btnOK.Location = new Point(288, y_ + 6);
			this.btnCancel.Location = new Point(374, y_ + 6);
			this.ClientSize = new Size(466, y_ + 43);
		}

		private static void Browse(TextBox text, string browse)
		{
			if (browse == BROWSE_FOLDER)
			{
				using (FolderBrowserDialog dlg = new FolderBrowserDialog())
				{
					dlg.SelectedPath = text.Text;
					if (dlg.ShowDialog() == DialogResult.OK)
						text.Text = dlg.SelectedPath;
				}
				return;
			}
			string file = Module1.BrowseForFile(browse);
			if (file != null)
				text.Text = file;
		}

		/// <summary>Asks for one line of text; null when cancelled.</summary>
		internal static string Ask(IWin32Window owner, string caption, string label, string value)
		{
			using (FieldsDialog dlg = new FieldsDialog(caption))
			{
				TextBox text = dlg.AddField(label, value, null);
				return dlg.ShowDialog(owner) == DialogResult.OK ? text.Text : null;
			}
		}
	}
}
