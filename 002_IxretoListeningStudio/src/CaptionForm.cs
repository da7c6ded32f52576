using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
	/// <summary>The pane that shows the current line.</summary>
	public class CaptionForm : Form
	{
		public static System.Guid GUID = new System.Guid("aaaaaa37-794a-4ed6-b91f-9efa93573b6d");
		internal TextBox textMain;

		public CaptionForm(OptionsDialog dlg)
		{
			InitializeComponent();
			ResetSettings(dlg);
		}

		private void InitializeComponent()
		{
			this.textMain = new TextBox();
			this.SuspendLayout();
			this.textMain.Dock = DockStyle.Fill;
			this.textMain.Multiline = true;
			this.textMain.Name = "textMain";
			this.textMain.ReadOnly = true;
			this.textMain.BackColor = System.Drawing.SystemColors.Window;
			this.textMain.ScrollBars = ScrollBars.Vertical;
			this.textMain.MouseUp += new MouseEventHandler(this.textMain_MouseUp);
			// Mono gives a multiline box one line's height after its font changes; lay it out again.
			this.textMain.FontChanged += delegate { if (IsHandleCreated) BeginInvoke(new MethodInvoker(PerformLayout)); };
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 100);
			this.Controls.Add(this.textMain);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "CaptionForm";
			this.Text = ResUtil.getString("Caption");
			this.ResumeLayout(false);
		}

		/// <summary>With Copy Selected Text checked, text selected with the mouse goes to the clipboard.</summary>
		private void textMain_MouseUp(object sender, MouseEventArgs e)
		{
			if (FormMain.theInstance_.copySelectedTextToolStripMenuItem.Checked && textMain.SelectionLength != 0)
				Clipboard.SetText(textMain.SelectedText);
		}

		internal void ResetSettings(OptionsDialog dlg)
		{
			textMain.Font = dlg.textCaptionFont.Font;
		}
	}
}
