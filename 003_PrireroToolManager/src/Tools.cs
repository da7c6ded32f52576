using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Prirero.ToolManager
{
	// This class provides automatic instantiation of the Tool object while maintaining basic Tool info
	public class Tools:IEnumerable, IEnumerator
	{
		protected List<Tool>	_toolList = new List<Tool>();
		protected List<Macro>	_commandMacroList = new List<Macro>();
		protected List<Macro>	_directoryMacroList = new List<Macro>();
		protected int			_nCurrent;

		protected Hashtable		_htTools = new Hashtable();

		protected String		_mStrFile;
		protected MacroExpander	_fnMacroExpander;

		protected ImageList		_imageList = new ImageList();
		protected bool			_isAutoExecutableImageList;

		// Maintains a read-only copy so the users settings are not over-written for the fixed settings
		protected Hashtable		_mFixedToolInfo = new Hashtable();

		public Tools(String strToolFile)
		{
			// No macro expander is supplied, so tools loaded here get a null expander.
			LoadTools(strToolFile, null, false);
		}

		public Tools(String strToolFile, List<Macro> cmdMacros, MacroExpander fnMacroExpander, ImageList imgList)
		{
			LoadTools(strToolFile, fnMacroExpander, false);

			_commandMacroList = cmdMacros;
			_imageList		  = imgList;
		}

		public Tools(String strToolFile, List<Macro> cmdMacros, List<Macro> dirMacros, MacroExpander fnMacroExpander, ImageList imgList, bool isAutoExecutableImageList)
		{
			LoadTools(strToolFile, fnMacroExpander, false);

			_commandMacroList		= cmdMacros;
			_directoryMacroList		= dirMacros;
			_isAutoExecutableImageList	= isAutoExecutableImageList;

			// A null image list keeps the default empty list.
			if (imgList != null)
			{
				_imageList		= imgList;
			}
			if (_isAutoExecutableImageList == true)
			{
				ExpandExecutableImages();
			}
		}

		public Tools(String strToolFile, List<Macro> cmdMacros, List<Macro> dirMacros, MacroExpander fnMacroExpander, ImageList imgList)
		: this(strToolFile, cmdMacros, dirMacros, fnMacroExpander, imgList, false)
		{

		}

		public Tool CreateTool()
		{
			return CreateTool(string.Empty);
		}

		public Tool CreateTool(String title)
		{
			Tool newTool = new Tool(title, this);
			Add(newTool);
			return newTool;
		}

		public Tool CreateTool(String title, String command, String args, String initialDir, Boolean prompt, MacroExpander fnMacroExpander)
		{
			Tool newTool = new Tool(title, command, args, initialDir, prompt, -1, false, fnMacroExpander, this);
			Add(newTool);
			return newTool;
		}

		public Tool CreateTool(String title, String command, String args, String initialDir, Boolean prompt, Int32 imageIndex, Boolean showOnToolbar, MacroExpander fnMacroExpander)
		{
			Tool newTool = new Tool(title, command, args, initialDir, prompt, imageIndex, showOnToolbar, fnMacroExpander, this);
			Add(newTool);
			return newTool;
		}

		public Tool this[Int32 nIndex]
		{
			get { return _toolList[nIndex]; }
		}

		internal List<Macro>	CommandMacros
		{
			get { return _commandMacroList; }
		}

		internal List<Macro>	DirectoryMacros
		{
			get { return _directoryMacroList; }
		}

		internal MacroExpander	MacroDelegate
		{
			get { return _fnMacroExpander; }
		}

		protected void ExpandExecutableImages()
		{
			if (_isAutoExecutableImageList != true)
			{
				return;
			}

			// Image indexes are rebuilt from scratch, so any indexes stored in the file are
			// replaced whenever automatic icons are on.
			_imageList.Images.Clear();

			foreach(Tool tool in _toolList)
			{
				// A tool whose command cannot be resolved to a file gets no image.
				try
                {
					Icon icon = System.Drawing.Icon.ExtractAssociatedIcon(tool.Command);
					if (icon != null)
					{
                        _imageList.Images.Add(icon.ToBitmap());
						icon.Dispose();
						tool.ImageIndex = _imageList.Images.Count - 1;
					}
					else
					{
						tool.ImageIndex = -1;
					}
				}
				catch
				{
					tool.ImageIndex = -1;
				}
			}
		}

		/// <summary>
		/// Combinable options passed through to the editor dialog.
		/// </summary>
		[Flags]
		public enum EditFlags
		{
			PromptToSave		= 0x0001,
			ShowToolBarButton	= 0x0002,
			AllowLockedUIEdit	= 0x0004
		}

		public DialogResult Edit(EditFlags flags, ToolManagerCallback callback)
		{
			ToolEditorDlg dlg = new ToolEditorDlg(this, flags, _imageList, callback);
			DialogResult result = dlg.ShowDialog();
			dlg.Dispose();
			if (result == DialogResult.OK)
			{
				SaveTools(_mStrFile);
				ExpandExecutableImages();
			}
			return result;
		}

		public DialogResult Edit(EditFlags flags)
		{
			return Edit(flags, null);
		}

		public void LoadFixedTools(String strFile)
		{
			LoadTools(strFile, _fnMacroExpander, true);
		}

		protected void LoadTools(String strFile, MacroExpander fnMacroExpander, Boolean bFixedTools)
		{
			if (bFixedTools == false)
			{
				_mStrFile	= strFile;
			}
			_fnMacroExpander = fnMacroExpander;

			if (File.Exists(strFile) == true)
			{
				ToolInfo toolInfo = new ToolInfo();
				toolInfo.ReadXml(strFile, XmlReadMode.IgnoreSchema);

				if (bFixedTools == false)
				{
					// Tools should be resized to the running total of all fixed and non-fixed tools
					_toolList.Clear();
					// The list is pre-filled with placeholder tools so each saved row can be
					// written straight to its recorded Index; fixed tools loaded later drop into
					// the gaps left for them.
					for (Int32 i = 0; i < toolInfo.ToolData.Rows.Count + toolInfo.FixedTool.Rows.Count; ++i)
					{
						_toolList.Add(new Tool());
					}
				}

				foreach (ToolInfo.ToolDataRow info in toolInfo.ToolData.Rows)
				{
					Tool tool = new Tool(info.Title, info.Command, info.Arguments, info.InitialDir, info.Prompt, info.ImageIndex, info.ShowOnToolbar, fnMacroExpander, this);
					Int32 index = info.Index;
				
					// If this is a fixed tool, then the settings need to be overriden with the fixed values
					if (bFixedTools == true)
					{
						// Fixed tools keep their position, toolbar flag and image from the user's
						// file, looked up by title, while the command details come from the fixed
						// file.
						ToolInfo.FixedToolRow fixedInfo = (_mFixedToolInfo[tool.Title] as ToolInfo.FixedToolRow);
						if (fixedInfo != null)
						{
							index					= fixedInfo.Index;
							tool.ShowOnToolbar		= fixedInfo.ShowOnToolbar;
							tool.ImageIndex			= fixedInfo.ImageIndex;
						}
						tool.LockTool(true);
					}

					// Append the tool if the index lies beyond the current list
					if (index >= _toolList.Count)
					{
						_toolList.Add(tool);
					}
					else
					{
						_toolList[index] = tool;
					}
				}

				// The fixed-tool table is only refreshed from the user file, so LoadFixedTools
				// must run after the user file has been loaded to find these overrides.
				if (bFixedTools == false)
				{
					_mFixedToolInfo.Clear();
					foreach (ToolInfo.FixedToolRow info in toolInfo.FixedTool.Rows)
					{
						_mFixedToolInfo.Add(info.Title, info);
					}
				}
			}
		}

		protected void SaveTools(String strFile)
		{
			// No file was recorded (for example LoadTools was never given one), so nothing is
			// written.
			if (strFile == null || strFile.CompareTo(String.Empty) == 0)
				return;

			ToolInfo toolInfo = new ToolInfo();

			Int32 index = 0;
			foreach(Tool tool in _toolList)
			{
				// Locked tools are saved with only placement and display settings; their command
				// is reloaded from the fixed file each time.
				if (tool.Locked == true)
				{
					ToolInfo.FixedToolRow info = toolInfo.FixedTool.NewFixedToolRow();

					info.Title				= tool.Title;
					info.ImageIndex			= tool.ImageIndex;
					info.ShowOnToolbar		= tool.ShowOnToolbar;
					info.Index				= index;
				
					toolInfo.FixedTool.AddFixedToolRow(info);
				}
				else
				{
					ToolInfo.ToolDataRow info = toolInfo.ToolData.NewToolDataRow();

					info.Title				= tool.Title;
					info.Command			= tool.Command;
					info.Arguments			= tool.Args;
					info.InitialDir			= tool.InitialDir;
					info.Prompt				= tool.Prompt;
					info.ImageIndex			= tool.ImageIndex;
					info.ShowOnToolbar		= tool.ShowOnToolbar;
					info.Index				= index;

					toolInfo.ToolData.AddToolDataRow(info);
				}
				++index;
			}

            String strDir = Path.GetDirectoryName(strFile);
            if (!String.IsNullOrEmpty(strDir) && !Directory.Exists(strDir))
                Directory.CreateDirectory(strDir);

			toolInfo.WriteXml(strFile,  XmlWriteMode.IgnoreSchema);
		}

		// These methods for inserting and removing menus from the menu bar and toolbar use the value
		// as the index into the array. This is so that they can be used to insert tools into several
		// different menu bars
		public void BuildToolMenu(ToolStripDropDownItem parentMenu, Int32 nMenuIndex)
		{
			Int32 nCount = 0;
			if (parentMenu != null)
			{
				foreach(Tool tool in _toolList)
				{
					ToolStripMenuItem menuItem	= CreateMenuItem(tool);
					// Items are inserted consecutively from nMenuIndex, keeping the tool block
					// contiguous for removal.
					parentMenu.DropDownItems.Insert(nCount + nMenuIndex, menuItem);
					++nCount;
				}
			}

			// Stored per parent so RemoveToolMenu can strip exactly these items later; nothing is
			// recorded for a null parent.
			if (parentMenu != null)
			{
				_htTools[parentMenu] = new MenuInfo(nMenuIndex, nCount);
			}
		}

		protected ToolStripMenuItem CreateMenuItem(Tool tool)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem(tool.Title);

			if (tool.ImageIndex != -1)
			{
				// An index beyond the image list is left without an image instead of throwing.
				if(_imageList != null && _imageList.Images.Count > tool.ImageIndex)
				{
					menu.Image = _imageList.Images[tool.ImageIndex];
				}
			}

			menu.Tag = tool;
			menu.Click += new EventHandler(Tool_Click);
			menu.Name = "extoolitem_" + tool.ToString();

			return menu;
		}

		public void RemoveToolMenu(ToolStripDropDownItem parentMenu)
		{
			// Remove the tool menus
			MenuInfo menuInfo = parentMenu == null ? null : _htTools[parentMenu] as MenuInfo;
			if (menuInfo != null)
			{
				// Each removal shifts the next tool item down to the same offset, so removing at
				// _offset repeatedly clears the whole block. This assumes no items were inserted
				// before the block in the meantime.
				for(Int32 i = menuInfo._toolCount; i > 0 ; --i)
				{
					if (parentMenu != null)
					{
						parentMenu.DropDownItems.RemoveAt(menuInfo._offset);
					}
				}
				_htTools.Remove(parentMenu);
			}
		}

		protected class MenuInfo
		{
			public MenuInfo(Int32 offset, Int32 toolCount)
			{
				_offset		= offset;
				_toolCount	= toolCount;
			}

			public Int32	_offset;
			public Int32	_toolCount;
		}

		public void BuildToolBar(ToolStrip toolBar, Int32 nIndex, Boolean bShowAllTools, ToolStripItemDisplayStyle style)
		{
			Int32 nCount = 0;
			if (toolBar != null)
			{
				foreach(Tool tool in _toolList)
				{
					// Only tools flagged for the toolbar are added unless bShowAllTools is set;
					// the recorded count matches what was inserted so RemoveToolBar stays in step.
					if ((tool.ShowOnToolbar == true) || (bShowAllTools == true))
					{
						ToolStripButton menuItem = CreateToolBarButton(tool, style);
						toolBar.Items.Insert(nIndex + nCount, menuItem);
						++nCount;
					}
				}
			}

			if (toolBar != null)
			{
				_htTools[toolBar] = new MenuInfo(nIndex, nCount);
			}
		}

		protected ToolStripButton CreateToolBarButton(Tool tool, ToolStripItemDisplayStyle style)
		{
			// Menu mnemonics are stripped for toolbar text: "&&" is kept as a literal "&" (via a
			// tab placeholder), single "&" markers are dropped. "Save && E&xit" becomes "Save &
			// Exit".
			String sTitle = tool.Title.Replace("&&", "\t");
			sTitle = sTitle.Replace("&", "");
			sTitle = sTitle.Replace("\t", "&");
			ToolStripButton menu = new ToolStripButton(sTitle);
			
			if (tool.ImageIndex != -1)
			{
				if(_imageList != null && _imageList.Images.Count > tool.ImageIndex)
				{
					menu.Image = _imageList.Images[tool.ImageIndex];
				}
			}

			menu.Tag = tool;
			menu.DisplayStyle = style;
			menu.ToolTipText = sTitle;
			menu.Text = sTitle;
			menu.Click += new EventHandler(Tool_Click);

			return menu;
		}

		public void RemoveToolBar(ToolStrip toolBar)
		{
			// Remove the tool menus
			MenuInfo menuInfo = toolBar == null ? null : _htTools[toolBar] as MenuInfo;
			if (menuInfo != null)
			{
				for(Int32 i = menuInfo._toolCount; i > 0; --i)
				{
					if (toolBar != null)
					{
						toolBar.Items.RemoveAt(menuInfo._offset);
					}
				}

				_htTools.Remove(toolBar);
			}
		}

		protected void Tool_Click(Object sender, EventArgs e)
		{
			ToolStripItem menuItem = sender as ToolStripItem;
			if (menuItem != null)
			{
				Tool tool = menuItem.Tag as Tool;
				if (tool != null)
				{
					tool.Execute();
				}
			}
		}

		// IEnumerator implementation

		// How many tools in the list
		public Int32 Count
		{
			get { return _toolList.Count; }
		}

		// These methods are only used by the Tool class and the Edit Dialog UI
		internal void Add(Tool tool)
		{
			_toolList.Add(tool);
		}

		internal void Insert(Int32 nIndex, Tool tool)
		{
			_toolList.Insert(nIndex, tool);
		}

		internal void Remove(Tool tool)
		{
			_toolList.Remove(tool);
		}

		internal void RemoveAt(Int32 nIndex)
		{
			_toolList.RemoveAt(nIndex);
		}

		internal void Clear()
		{
			_toolList.Clear();
		}

		// IEnumerable

		// Used to supply the default form IEnumerator interface; each foreach gets a cursor of its own
		public IEnumerator GetEnumerator()
		{
			return _toolList.GetEnumerator();
		}

		/// <summary>
		/// The collection's own cursor, for callers that use it as an IEnumerator directly.
		/// </summary>
		public Boolean MoveNext()
		{
			if (_nCurrent < _toolList.Count)
			{
				++_nCurrent;
				return true;
			}
			else
			{
				// Reaching the end resets the cursor so the next pass starts from the first tool
				// again.
				Reset();	
			}
			return false;
		}

		public Object Current
		{
			// _nCurrent is one past the tool just returned, because MoveNext increments before
			// Current is read.
			get { return _toolList[_nCurrent - 1]; }
		}

		public void Reset()
		{
			_nCurrent = 0;
		}

		public delegate String MacroExpander(String sMacro);
	}

	public interface ToolManagerCallback
	{
		void OnToolManagerFormLoaded(Form form);
	}
}
