/*
 * Lists the tools on the left and edits the selected one in the fields on the right, with Add,
 * Delete, Move Up and Move Down changing the list itself. Every field change goes through
 * Field_Changed into the selected copy and sets _bChanged, while _bUpdating silences those
 * handlers whenever the dialog sets controls itself in SelectTool, ShowTool and the list edits.
 * EditFlags decide whether locked tools can be edited or deleted, whether the toolbar check box
 * appears and whether closing after changes asks to save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Prirero.ToolManager
{
	// Editor for the tools collection. The list holds copies of the tools; only OK writes them
	// back into the collection, in the list's order, so Cancel leaves the tools as they were.
	internal class ToolEditorDlg : Form
	{
		protected Tools					_tools;
		protected Tools.EditFlags		_flags;
		protected ToolManagerCallback	_callback;
		/// <summary>
		/// Any edit since the dialog opened; only FormClosing reads it.
		/// </summary>
		protected Boolean				_bChanged;
		// Set while the dialog fills the controls itself, so their change events are not edits
		protected Boolean				_bUpdating;

		internal ListBox		listTools;
		internal Button			btnAdd;
		internal Button			btnDelete;
		internal Button			btnUp;
		internal Button			btnDown;
		internal TextBox		txtTitle;
		internal TextBox		txtCommand;
		internal TextBox		txtArguments;
		internal TextBox		txtInitialDir;
		internal Button			btnArgMacros;
		internal Button			btnDirMacros;
		internal CheckBox		chkPrompt;
		internal ImageCombo		cmbImage;
		internal CheckBox		chkToolbar;
		internal Button			btnOK;
		internal Button			btnCancel;

		/// <summary>
		/// imageList may be null, which leaves the image combo without images.
		/// </summary>
		internal ToolEditorDlg(Tools tools, Tools.EditFlags flags, ImageList imageList, ToolManagerCallback callback)
		{
			_tools		= tools;
			_flags		= flags;
			_callback	= callback;

			InitializeComponent();

			// Created only once the text boxes exist; ShowTool checks these buttons for null.
			btnArgMacros	= ToolPromptDlg.AddMacroButton(txtArguments, tools.CommandMacros);
			btnDirMacros	= ToolPromptDlg.AddMacroButton(txtInitialDir, tools.DirectoryMacros);
			if (imageList != null)
			{
				cmbImage.SetImageList(imageList);
			}
			chkToolbar.Visible = HasFlag(Tools.EditFlags.ShowToolBarButton);

			for (Int32 i = 0; i < tools.Count; ++i)
			{
				listTools.Items.Add(new Tool(tools[i]));
			}
			// An empty collection starts with no selection, so all fields are blank and disabled.
			SelectTool(listTools.Items.Count > 0 ? 0 : -1);
		}

		private void InitializeComponent()
		{
			listTools		= new ListBox();
			btnAdd			= new Button();
			btnDelete		= new Button();
			btnUp			= new Button();
			btnDown			= new Button();
			txtTitle		= new TextBox();
			txtCommand		= new TextBox();
			txtArguments	= new TextBox();
			txtInitialDir	= new TextBox();
			chkPrompt		= new CheckBox();
			cmbImage		= new ImageCombo();
			chkToolbar		= new CheckBox();
			btnOK			= new Button();
			btnCancel		= new Button();

			listTools.SetBounds(12, 12, 180, 240);
			listTools.IntegralHeight = false;
			listTools.SelectedIndexChanged += new EventHandler(listTools_SelectedIndexChanged);
			SetButton(btnAdd,		"&Add",			12,		260, new EventHandler(btnAdd_Click));
			SetButton(btnDelete,	"&Delete",		105,	260, new EventHandler(btnDelete_Click));
			SetButton(btnUp,		"Move &Up",		12,		290, new EventHandler(btnUp_Click));
			SetButton(btnDown,		"Move Do&wn",	105,	290, new EventHandler(btnDown_Click));
			Controls.AddRange(new Control[] { listTools, btnAdd, btnDelete, btnUp, btnDown });

			SetField(txtTitle,		"&Title:",				12);
			SetField(txtCommand,	"&Command:",			40);
			SetField(txtArguments,	"A&rguments:",			68);
			SetField(txtInitialDir,	"&Initial directory:",	96);

			chkPrompt.Text		= "&Prompt for arguments";
			chkPrompt.SetBounds(310, 124, 200, 22);
			chkPrompt.CheckedChanged += new EventHandler(Field_Changed);
			Controls.Add(chkPrompt);

			ToolPromptDlg.AddLabel(this, "Ima&ge:", 204, 155);
			cmbImage.SetBounds(310, 152, 200, 21);
			cmbImage.DropDownStyle	= ComboBoxStyle.DropDownList;
			cmbImage.SelectedIndexChanged += new EventHandler(Field_Changed);
			Controls.Add(cmbImage);

			chkToolbar.Text		= "&Show on toolbar";
			chkToolbar.SetBounds(310, 180, 200, 22);
			chkToolbar.CheckedChanged += new EventHandler(Field_Changed);
			Controls.Add(chkToolbar);

			SetButton(btnOK,		"OK",		384,	290, new EventHandler(btnOK_Click));
			SetButton(btnCancel,	"Cancel",	465,	290, null);
			btnCancel.DialogResult	= DialogResult.Cancel;
			Controls.AddRange(new Control[] { btnOK, btnCancel });

			AcceptButton	= btnOK;
			CancelButton	= btnCancel;
			ClientSize		= new Size(552, 327);
			FormBorderStyle	= FormBorderStyle.FixedDialog;
			MaximizeBox		= false;
			MinimizeBox		= false;
			ShowInTaskbar	= false;
			StartPosition	= FormStartPosition.CenterParent;
			Text			= "External Tools";
			Load			+= new EventHandler(ToolEditorDlg_Load);
			FormClosing		+= new FormClosingEventHandler(ToolEditorDlg_FormClosing);
		}

		/// <summary>
		/// Buttons left of x = 200 are 87 wide and the others 75; Cancel passes no handler and
		/// closes through its DialogResult.
		/// </summary>
		protected void SetButton(Button btn, String text, Int32 x, Int32 y, EventHandler onClick)
		{
			btn.Text = text;
			btn.SetBounds(x, y, x < 200 ? 87 : 75, 25);
			if (onClick != null)
			{
				btn.Click += onClick;
			}
		}

		protected void SetField(TextBox txt, String label, Int32 y)
		{
			ToolPromptDlg.AddLabel(this, label, 204, y + 3);
			txt.SetBounds(310, y, 200, 20);
			txt.TextChanged += new EventHandler(Field_Changed);
			Controls.Add(txt);
		}

		protected Boolean HasFlag(Tools.EditFlags flag)
		{
			// Every bit of flag must be set, so a combined flag is true only when all its parts
			// are.
			return (_flags & flag) == flag;
		}

		protected Tool SelectedTool
		{
			get { return listTools.SelectedItem as Tool; }
		}

		protected void SelectTool(Int32 nIndex)
		{
			// The flag keeps listTools_SelectedIndexChanged from running ShowTool too, so it runs
			// once below, also for -1, which clears the fields.
			_bUpdating = true;
			listTools.SelectedIndex = nIndex;
			_bUpdating = false;
			ShowTool();
		}

		// Fills the fields from the selected tool. A locked tool's command fields are read-only
		// and it cannot be deleted unless AllowLockedUIEdit; its image and toolbar setting stay
		// editable, being what the tools file keeps for a fixed tool.
		protected void ShowTool()
		{
			Tool tool		= SelectedTool;
			Int32 nIndex	= listTools.SelectedIndex;
			Boolean bEdit	= tool != null && (tool.Locked == false || HasFlag(Tools.EditFlags.AllowLockedUIEdit));

			// Keeps Field_Changed from writing these values back into the tool and marking the
			// dialog changed.
			_bUpdating = true;
			txtTitle.Text				= tool != null ? tool.Title : String.Empty;
			txtCommand.Text				= tool != null ? tool.Command : String.Empty;
			txtArguments.Text			= tool != null ? tool.Args : String.Empty;
			txtInitialDir.Text			= tool != null ? tool.InitialDir : String.Empty;
			chkPrompt.Checked			= tool != null && tool.Prompt;
			cmbImage.SelectedImageIndex	= tool != null ? tool.ImageIndex : -1;
			chkToolbar.Checked			= tool != null && tool.ShowOnToolbar;
			_bUpdating = false;

			txtTitle.ReadOnly		= !bEdit;
			txtCommand.ReadOnly		= !bEdit;
			txtArguments.ReadOnly	= !bEdit;
			txtInitialDir.ReadOnly	= !bEdit;
			chkPrompt.Enabled		= bEdit;
			cmbImage.Enabled		= tool != null;
			chkToolbar.Enabled		= tool != null;
			btnDelete.Enabled		= bEdit;
			// With 3 tools, index 0 disables Up and index 2 disables Down; no selection disables
			// both.
			btnUp.Enabled			= nIndex > 0;
			btnDown.Enabled			= tool != null && nIndex < listTools.Items.Count - 1;
			if (btnArgMacros != null)
			{
				btnArgMacros.Enabled = bEdit;
			}
			if (btnDirMacros != null)
			{
				btnDirMacros.Enabled = bEdit;
			}
		}

		protected void listTools_SelectedIndexChanged(Object sender, EventArgs e)
		{
			if (_bUpdating == false)
			{
				ShowTool();
			}
		}

		// Copies the one changed field into the selected tool
		protected void Field_Changed(Object sender, EventArgs e)
		{
			Tool tool = SelectedTool;
			if (_bUpdating == true || tool == null)
			{
				return;
			}

			if (sender == txtTitle)
			{
				tool.Title = txtTitle.Text;
				// Re-setting the item makes the list show the new title
				Int32 nIndex = listTools.SelectedIndex;
				_bUpdating = true;
				listTools.Items[nIndex] = tool;
				listTools.SelectedIndex = nIndex;
				_bUpdating = false;
			}
			else if (sender == txtCommand)		tool.Command		= txtCommand.Text;
			else if (sender == txtArguments)	tool.Args			= txtArguments.Text;
			else if (sender == txtInitialDir)	tool.InitialDir		= txtInitialDir.Text;
			else if (sender == chkPrompt)		tool.Prompt			= chkPrompt.Checked;
			else if (sender == cmbImage)		tool.ImageIndex		= cmbImage.SelectedImageIndex;
			else if (sender == chkToolbar)		tool.ShowOnToolbar	= chkToolbar.Checked;

			_bChanged = true;
		}

		protected void btnAdd_Click(Object sender, EventArgs e)
		{
			// Items.Add returns the new index, which SelectTool then shows; the title is selected
			// so typing replaces "New Tool".
			SelectTool(listTools.Items.Add(new Tool("New Tool", _tools)));
			_bChanged = true;
			txtTitle.Focus();
			txtTitle.SelectAll();
		}

		protected void btnDelete_Click(Object sender, EventArgs e)
		{
			Tool tool		= SelectedTool;
			Int32 nIndex	= listTools.SelectedIndex;
			// The same lock rule as ShowTool's bEdit, so a disabled Delete is also refused here.
			if (tool == null || (tool.Locked == true && HasFlag(Tools.EditFlags.AllowLockedUIEdit) == false))
			{
				return;
			}

			_bUpdating = true;
			listTools.Items.RemoveAt(nIndex);
			_bUpdating = false;
			// Keeps the same position or falls back to the new last item: removing index 2 of 3
			// selects 1, and removing the only tool selects -1.
			SelectTool(Math.Min(nIndex, listTools.Items.Count - 1));
			_bChanged = true;
		}

		protected void btnUp_Click(Object sender, EventArgs e)
		{
			MoveTool(-1);
		}

		protected void btnDown_Click(Object sender, EventArgs e)
		{
			MoveTool(1);
		}

		protected void MoveTool(Int32 nOffset)
		{
			Int32 nIndex	= listTools.SelectedIndex;
			Int32 nTo		= nIndex + nOffset;
			// Moving the first tool up gives nTo = -1 and moving the last down gives nTo = Count,
			// both refused here.
			if (nIndex < 0 || nTo < 0 || nTo >= listTools.Items.Count)
			{
				return;
			}

			// Remove then insert: moving index 1 down takes it out and puts it back at 2, and the
			// selection follows it.
			Object tool = listTools.Items[nIndex];
			_bUpdating = true;
			listTools.Items.RemoveAt(nIndex);
			listTools.Items.Insert(nTo, tool);
			_bUpdating = false;
			SelectTool(nTo);
			_bChanged = true;
		}

		// Writes the edited copies back into the collection in the list's order
		protected void SaveToTools()
		{
			// Tools deleted in the list are dropped here and the collection takes on the list's
			// order.
			_tools.Clear();
			foreach (Tool tool in listTools.Items)
			{
				_tools.Add(tool);
			}
		}

		protected void btnOK_Click(Object sender, EventArgs e)
		{
			SaveToTools();
			// Setting the result closes the modal dialog, and FormClosing then sees OK and asks
			// nothing.
			DialogResult = DialogResult.OK;
		}

		protected void ToolEditorDlg_Load(Object sender, EventArgs e)
		{
			if (_callback != null)
			{
				_callback.OnToolManagerFormLoaded(this);
			}
		}

		// Closing without OK after a change asks first when PromptToSave is set:
		// Yes acts as OK, No closes without saving, Cancel keeps the dialog open
		protected void ToolEditorDlg_FormClosing(Object sender, FormClosingEventArgs e)
		{
			// No prompt when closing by OK, with nothing changed or without PromptToSave.
			if (DialogResult == DialogResult.OK || _bChanged == false || HasFlag(Tools.EditFlags.PromptToSave) == false)
			{
				return;
			}

			switch (MessageBox.Show(this, "Save changes?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					SaveToTools();
					DialogResult = DialogResult.OK;
					break;
				case DialogResult.Cancel:
					e.Cancel		= true;
					// Clears the Cancel result set by the Cancel button so the dialog stays open
					// with no result.
					DialogResult	= DialogResult.None;
					break;
			}
		}
	}
}
