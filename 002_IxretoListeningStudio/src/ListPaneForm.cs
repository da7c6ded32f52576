/*
 * Builds a docked details list whose columns come from "Title:width" strings and carries each
 * column's width across sessions through the HashIni the constructor reads and SaveInis writes.
 * SubtitlesForm and VideoSetForm differ only in their section, caption and column set.
 */
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
	/// <summary>
	/// A pane that holds one details list; its column widths persist in the pane's section, one
	/// key per column position, as in PlayListForm.
	/// </summary>
	public class ListPaneForm : Form
	{
		/// <summary>
		/// Keys are this prefix plus the column's position, so "Text" in SubtitlesForm is stored as
		/// "ColumnWidth_2"; reordering a column spec makes a saved width land on another column.
		/// </summary>
		private const string KEY_COLUMNWIDTH_PRE = "ColumnWidth_";
		private readonly string section_;
		internal ListView listViewMain;

		/// <summary>columns: each column's title and width, "Title:200".</summary>
		internal ListPaneForm(string section, string text, HashIni hashes, params string[] columns)
		{
			section_ = section;
			InitializeComponent(text, columns);
			for (int i = 0; i < listViewMain.Columns.Count; ++i)
			{
				int width;
				// The -1 default marks a missing key, and the check below then keeps the width
				// from the column spec.
				Profile.GetInt(section_, KEY_COLUMNWIDTH_PRE + i.ToString(), -1, out width, hashes);
				if (width > 0)
					listViewMain.Columns[i].Width = width;
			}
		}

		/// <summary>
		/// Each spec splits on ':' into a localized title and a width, so "Time:50" gives a "Time"
		/// column 50 pixels wide; a spec without ':' or with a non-numeric width throws here.
		/// </summary>
		private void InitializeComponent(string text, string[] columns)
		{
			this.listViewMain = new ListView();
			this.SuspendLayout();
			foreach (string column in columns)
				this.listViewMain.Columns.Add(ResUtil.getString(column.Split(':')[0]), int.Parse(column.Split(':')[1]));
			this.listViewMain.Dock = DockStyle.Fill;
			this.listViewMain.FullRowSelect = true;
			this.listViewMain.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listViewMain.HideSelection = false;
			this.listViewMain.Name = "listViewMain";
			this.listViewMain.View = View.Details;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.Controls.Add(this.listViewMain);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Text = ResUtil.getString(text);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Writes every column even after a failed write and returns false if any write failed.
		/// </summary>
		public bool SaveInis(HashIni hashes)
		{
			bool error = false;
			for (int i = 0; i < listViewMain.Columns.Count; ++i)
				error |= !Profile.WriteInt(section_, KEY_COLUMNWIDTH_PRE + i.ToString(), listViewMain.Columns[i].Width, hashes);
			return !error;
		}
	}

	/// <summary>The lines of the video that plays.</summary>
	public class SubtitlesForm : ListPaneForm
	{
		public static System.Guid GUID = new System.Guid("aaaaaa35-794a-4ed6-b91f-9efa93573b6d");

		public SubtitlesForm(HashIni hashes)
			: base("Subtitles", "Subtitles", hashes, "No:40", "Time:50", "Text:300")
		{
		}
	}

	/// <summary>The videos of the open video set.</summary>
	public class VideoSetForm : ListPaneForm
	{
		public static System.Guid GUID = new System.Guid("aaaaaa36-794a-4ed6-b91f-9efa93573b6d");

		public VideoSetForm(HashIni hashes)
			: base("VideoSet", "Video Set", hashes, "Title:160", "Video File:100", "URL:150")
		{
		}
	}
}
