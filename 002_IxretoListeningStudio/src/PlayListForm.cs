/*
 * A tool window that shows the playlist in a details-view list and keeps each column's width
 * across sessions. The constructor reads widths from the "PlayList" section of the supplied
 * settings hash, under keys ColumnWidth_0, ColumnWidth_1 and so on. SaveInis writes them back
 * under the same keys, so both depend on the column order set in InitializeComponent. Activating a
 * row and changing the selection are passed on to FormMain.theInstance_, and the playlist context
 * menu is attached only after loading.
 */
using Ixreto;

namespace Ixreto.ListeningStudio
{
	public class PlayListForm : System.Windows.Forms.Form
	{
		public static System.Guid GUID = new System.Guid("aaaaaa34-794a-4ed6-b91f-9efa93573b6d");
	    private const string SECTION_PLAYLIST_SETTINGS = "PlayList";

		public PlayListForm( HashIni hashes )
		{
			InitializeComponent();

			for(int i=0;i<this.listViewMain.Columns.Count; ++i)
			{
				string key = KEY_COLUMNWIDTH_PRE + i.ToString();
				int width;
				Profile.GetInt(
					SECTION_PLAYLIST_SETTINGS,
					key,
					-1,
					out width, 
					hashes);
				// The default of -1 means a missing key keeps the designer width; a stored zero or
				// negative width is ignored the same way.
				if(width > 0)
					this.listViewMain.Columns[i].Width = width;

			}
		}

        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }
		// コントロールから高精度かつ古い参照でとってくるので、
		// OnLoadだとウィンドウコントロールのキーボードハンドルがNULLでおちる
		private void OnAfterLoad()
		{
			listViewMain.ContextMenuStrip = FormMain.theInstance_.CtxtMenuPlayList;
		}

#region Windows Form Designer generated code
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeaderPlayMode;
		private System.Windows.Forms.ColumnHeader columnHeaderRepeatCount;
		private System.Windows.Forms.ColumnHeader columnHeaderSoundOnly;
		private System.Windows.Forms.ColumnHeader columnHeaderPlaybackRate;
		private System.Windows.Forms.ColumnHeader columnHeaderUseSmallVideo;
		private const string KEY_COLUMNWIDTH_PRE = "ColumnWidth_";
		internal System.Windows.Forms.ListView listViewMain;
		private System.Windows.Forms.ColumnHeader columnHeaderNo;
		private System.Windows.Forms.ColumnHeader columnHeaderTitle;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 必要なデザイナ サポート メソッドです。コード エディタで
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayListForm));
			this.listViewMain = new System.Windows.Forms.ListView();
			this.columnHeaderNo = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPlayMode = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRepeatCount = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSoundOnly = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPlaybackRate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUseSmallVideo = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listViewMain
			// 
			this.listViewMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNo,
            this.columnHeaderTitle,
            this.columnHeaderPlayMode,
            this.columnHeaderRepeatCount,
            this.columnHeaderSoundOnly,
            this.columnHeaderPlaybackRate,
            this.columnHeaderUseSmallVideo});
			resources.ApplyResources(this.listViewMain, "listViewMain");
			this.listViewMain.FullRowSelect = true;
			this.listViewMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewMain.HideSelection = false;
			this.listViewMain.Name = "listViewMain";
			this.listViewMain.UseCompatibleStateImageBehavior = false;
			this.listViewMain.View = System.Windows.Forms.View.Details;
			this.listViewMain.ItemActivate += new System.EventHandler(this.listViewMain_ItemActivate);
			this.listViewMain.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewMain_ItemSelectionChanged);
			// 
			// columnHeaderNo
			// 
			resources.ApplyResources(this.columnHeaderNo, "columnHeaderNo");
			// 
			// columnHeaderTitle
			// 
			resources.ApplyResources(this.columnHeaderTitle, "columnHeaderTitle");
			// 
			// columnHeaderPlayMode
			// 
			resources.ApplyResources(this.columnHeaderPlayMode, "columnHeaderPlayMode");
			// 
			// columnHeaderRepeatCount
			// 
			resources.ApplyResources(this.columnHeaderRepeatCount, "columnHeaderRepeatCount");
			// 
			// columnHeaderSoundOnly
			// 
			resources.ApplyResources(this.columnHeaderSoundOnly, "columnHeaderSoundOnly");
			// 
			// columnHeaderPlaybackRate
			// 
			resources.ApplyResources(this.columnHeaderPlaybackRate, "columnHeaderPlaybackRate");
			// 
			// columnHeaderUseSmallVideo
			// 
			resources.ApplyResources(this.columnHeaderUseSmallVideo, "columnHeaderUseSmallVideo");
			// 
			// PlayListForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listViewMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "PlayListForm";
			this.Load += new System.EventHandler(this.PlayListForm_Load);
			this.ResumeLayout(false);

		}
#endregion

		public bool SaveInis(HashIni hashes)
		{
			bool error=false;
			for(int i=0;i< this.listViewMain.Columns.Count; ++i )
			{
				string key = KEY_COLUMNWIDTH_PRE + i.ToString();

				// Results are OR-ed together so one failed write does not stop the remaining
				// columns from being saved; the method returns false if any write failed.
				error |= !Profile.WriteInt(
					SECTION_PLAYLIST_SETTINGS,
					key,
					this.listViewMain.Columns[i].Width,
					hashes);
			}

			return !error;
		}

		private void listViewMain_ItemActivate(object sender, System.EventArgs e)
		{
			// Activation can arrive with nothing selected; when several rows are selected, only
			// the first selected index is used.
			if(listViewMain.SelectedItems.Count==0)
				return;

			FormMain.theInstance_.StartPlayNextPlayListItem(listViewMain.SelectedIndices[0]);
		}

		private void PlayListForm_Load(object sender, System.EventArgs e)
		{
			// BeginInvoke queues OnAfterLoad on the message loop, so it runs after the Load
			// handler has returned rather than inside it.
			this.BeginInvoke(new global::InvokeVVDelegate(OnAfterLoad));
		}

		private void listViewMain_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
		{
			FormMain.theInstance_.OnPlaylistItemChangedForMenu();
		}

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Base disposal sits in finally so the form itself is still disposed even if disposing
            // the designer components throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
	}
}
