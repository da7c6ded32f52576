/*
 * Builds the video pane: a horizontal split with panelMain on top and textBoxAnswer below, that
 * lower half starting collapsed, above a bottom-docked toolbar. The volume button opens a modeless
 * VolumeDialog held in vdlg_, and CloseVolumeDialog keeps at most one open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
	/// <summary>
	/// The video pane: the video area, the listening-test answer box below it and the playback
	/// toolbar, whose buttons FormMain wires to its Screen menu handlers.
	/// </summary>
	public class ScreenForm : Form
	{
		public static System.Guid GUID = new System.Guid("aaaaaa38-794a-4ed6-b91f-9efa93573b6d");

		internal SplitContainer splitTop;
		internal Panel panelMain;
		internal TextBox textBoxAnswer;
		internal ToolStrip toolStripMain;
		internal ToolStripButton toolStripButtonPlay;
		internal ToolStripButton toolStripButtonStop;
		internal ToolStripButton toolStripButtonRepeat;
		internal ToolStripButton toolStripButtonRepeatWithMute;
		internal ToolStripSplitButton toolStripSplitButtonRepeatCount;
		internal ToolStripButton toolStripButtonHint;
		internal ToolStripButton toolStripButtonVolume;
		/// <summary>
		/// Null whenever no volume dialog is open.
		/// </summary>
		internal VolumeDialog vdlg_;

		public ScreenForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The toolbar is added after splitTop, so it docks first along the bottom and the Fill
		/// split takes only the space left above it.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitTop = new SplitContainer();
			this.panelMain = new Panel();
			this.textBoxAnswer = new TextBox();
			this.toolStripMain = new ToolStrip();
			this.toolStripButtonPlay = new ToolStripButton(ResUtil.getString("Play/Pause"));
			this.toolStripButtonStop = new ToolStripButton(ResUtil.getString("Stop"));
			this.toolStripButtonRepeat = new ToolStripButton(ResUtil.getString("Repeat"));
			this.toolStripButtonRepeatWithMute = new ToolStripButton(ResUtil.getString("Mute"));
			this.toolStripSplitButtonRepeatCount = new ToolStripSplitButton("3");
			this.toolStripButtonHint = new ToolStripButton(ResUtil.getString("Hint"));
			this.toolStripButtonVolume = new ToolStripButton(ResUtil.getString("Volume"));
			this.splitTop.SuspendLayout();
			this.toolStripMain.SuspendLayout();
			this.SuspendLayout();

			this.panelMain.BackColor = Color.DimGray;
			this.panelMain.Dock = DockStyle.Fill;
			this.panelMain.Name = "panelMain";

			this.textBoxAnswer.Dock = DockStyle.Fill;
			this.textBoxAnswer.Multiline = true;
			this.textBoxAnswer.Name = "textBoxAnswer";

			this.splitTop.Dock = DockStyle.Fill;
			this.splitTop.Orientation = Orientation.Horizontal;
			this.splitTop.Name = "splitTop";
			this.splitTop.Panel1.Controls.Add(this.panelMain);
			this.splitTop.Panel2.Controls.Add(this.textBoxAnswer);
			this.splitTop.Panel2Collapsed = true;

			this.toolStripButtonRepeat.CheckOnClick = true;
			this.toolStripButtonRepeatWithMute.CheckOnClick = true;
			this.toolStripButtonHint.Enabled = false;
			this.toolStripSplitButtonRepeatCount.ToolTipText = ResUtil.getString("Repeat Count");
			this.toolStripButtonVolume.Click += new EventHandler(this.toolStripButtonVolume_Click);
			this.toolStripMain.Dock = DockStyle.Bottom;
			this.toolStripMain.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.Items.AddRange(new ToolStripItem[] {
				this.toolStripButtonPlay, this.toolStripButtonStop, new ToolStripSeparator(),
				this.toolStripButtonRepeat, this.toolStripButtonRepeatWithMute, this.toolStripSplitButtonRepeatCount,
				new ToolStripSeparator(), this.toolStripButtonHint, this.toolStripButtonVolume });

			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(480, 360);
			this.Controls.Add(this.splitTop);
			this.Controls.Add(this.toolStripMain);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "ScreenForm";
			this.Text = ResUtil.getString("Video");
			this.splitTop.ResumeLayout(false);
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>True when hWnd is the form whose handle is given, or one of its children.</summary>
		internal static bool IsMyHandle(IntPtr formHandle, IntPtr hWnd)
		{
			// Walks up from hWnd's control through its parents; a handle with no WinForms control
			// in this process gives null at once and returns false.
			for (Control c = Control.FromHandle(hWnd); c != null; c = c.Parent)
			{
				if (c.Handle == formHandle)
					return true;
			}
			return false;
		}

		private void toolStripButtonVolume_Click(object sender, EventArgs e)
		{
			// Closes any open volume dialog first so a second click never leaves two.
			CloseVolumeDialog();
			vdlg_ = new VolumeDialog(this);
			Rectangle button = toolStripButtonVolume.Bounds;
			// The point is in toolbar client coordinates and is converted to a screen position
			// above the button.
			vdlg_.Location = toolStripMain.PointToScreen(new Point(button.Left, button.Top - 217));
			vdlg_.Show(this);
		}

		internal void CloseVolumeDialog()
		{
			if (vdlg_ == null)
				return;
			// Resetting to null makes further calls do nothing until the button opens a new
			// dialog.
			vdlg_.Close();
			vdlg_ = null;
		}
	}
}
