/*
 * Keeps a most-recent-first list of opened files as URIs, stored as a string array under the key
 * "RecentVS" in a section chosen by the caller. The constructor loads that array and quietly drops
 * entries that do not parse as URIs. Add moves a path to the front, Save writes the absolute URIs
 * back, and CreateRecentMenus turns up to max_ file-scheme entries into menu items wired to
 * FormMain.theInstance_.recentItem_Click.
 */
using System;
using System.Collections.Generic;

namespace Ixreto.ListeningStudio
{
	class RecentFiles
	{
		string section_;
		int max_;
		List<Uri> uris_;
		public RecentFiles(int max, string section, HashIni inihash)
		{
			this.section_ = section;
			this.max_ = max;
			this.uris_ = new List<Uri>();

			string[] strs = null;
			Profile.GetStringArray(section, "RecentVS", out strs, inihash);
			if (strs != null)
			{
				foreach (string s in strs)
				{
					try
					{
						uris_.Add(new Uri(s));
					}
					catch (Exception) { }
				}
			}
			
		}

		public RecentFiles()
		{
		}

		public System.Windows.Forms.ToolStripMenuItem[] CreateRecentMenus(string prefix)
		{
			List<System.Windows.Forms.ToolStripMenuItem> menus = 
				new List<System.Windows.Forms.ToolStripMenuItem>();
			// Only the menu is capped at max_; the list itself is never trimmed, so Save still
			// writes every stored entry.
			for (int i = 0; i < max_ && i < uris_.Count; ++i )
            {
				// Non-file URIs get no menu item, but i still advances, so item names can skip
				// numbers, e.g. no prefix1 when entry 1 is not a file.
				if (IsAvailablePath(i))
				{
					System.Windows.Forms.ToolStripMenuItem tsmi = new
						System.Windows.Forms.ToolStripMenuItem();
					tsmi.Name = prefix + i.ToString();
					tsmi.Text = this[i];
					// Files that no longer exist are shown greyed out and get no click handler.
					if(!Exists(i))
						tsmi.Enabled=false;
					else
						tsmi.Click += new System.EventHandler(
							FormMain.theInstance_.recentItem_Click );

					menus.Add(tsmi);
				}
			}
			return menus.ToArray();
		}

		/// <summary>Puts a path (or a URI such as about:blank) first, without duplicates.</summary>
		public void Add(string path)
		{
			Uri uri;
			// A string that is not an absolute URI is resolved against the current directory and
			// turned into a file URI.
			if (!Uri.TryCreate(path, UriKind.Absolute, out uri))
				uri = new Uri(System.IO.Path.GetFullPath(path));
			// Removing matches by AbsoluteUri before inserting keeps one entry per URI, so
			// re-adding a known file just moves it to position 0.
			uris_.RemoveAll(u => u == uri || u.AbsoluteUri == uri.AbsoluteUri);
			uris_.Insert(0, uri);
		}

		public int Count
		{
			get { return uris_.Count; }
		}
		public bool Save(HashIni inihash)
		{
			string[] s = new string[uris_.Count];
			for(int i=0;i<uris_.Count;++i)
			{
				s[i]= uris_[i].AbsoluteUri;
			}

			return Profile.WriteStringArray( section_, "RecentVS", s, inihash);
		}
		
		
		public string this[int i]
		{
			get 
			{
                return uris_[i].LocalPath;
			}
		}

		// Is this uri is available on this machine?
		public bool IsAvailablePath( int i )
		{
			try
			{
				// An out-of-range index or a failing Scheme lookup is caught here and reported as
				// false.
				if (uris_[i].Scheme == Uri.UriSchemeFile)
					return true;
			}
			catch (Exception)
			{ }
            return false;
		}

		// This path exists now or not.
		public bool Exists(int i)
		{
			return System.IO.File.Exists(uris_[i].LocalPath);
		}
		

        public void SortItems()
        {
            // Sorting replaces the most-recent-first order with an order by AbsoluteUri text,
            // using string.CompareTo.
            uris_.Sort(new Sorter());
        }
		public void RemoveMissingItems()
		{
			List<Uri> newuris = new List<Uri>();
			// Builds a new list instead of removing in place, keeping in their current order only
			// the entries whose LocalPath names an existing file.
			for( int i=0; i < uris_.Count; ++i )
			{
				if( Exists(i) )
					newuris.Add(uris_[i]);
			}
			uris_ = newuris;
		}

		public void ClearAll()
		{
			uris_.Clear();
		}
		
		public bool IsEmpty()
		{
			return uris_.Count==0;
		}

	}

    class Sorter : System.Collections.Generic.IComparer<Uri>
    {
        public virtual int Compare(Uri u1, Uri u2)
        {
            return u1.AbsoluteUri.CompareTo(u2.AbsoluteUri);
        }
    }

}
