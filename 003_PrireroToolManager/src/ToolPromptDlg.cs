using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Prirero.ToolManager
{
	// Asks for the arguments of a tool whose Prompt flag is set, just before it runs
	internal class ToolPromptDlg : Form
	{
		internal Label		lblTitle;
		internal Label		lblCommand;
		internal TextBox	txtArguments;
		internal Button		btnMacros;
		internal Button		btnOK;
		internal Button		btnCancel;

		internal ToolPromptDlg(Tool tool)
		{
			InitializeComponent();

			lblTitle.Text		= tool.Title;
			lblCommand.Text		= tool.Command;
			txtArguments.Text	= tool.Args;
			btnMacros			= AddMacroButton(txtArguments, tool.CommandMacros);
		}

		internal String Arguments
		{
			get { return txtArguments.Text; }
		}

		private void InitializeComponent()
		{
			lblTitle		= new Label();
			lblCommand		= new Label();
			txtArguments	= new TextBox();
			btnOK			= new Button();
			btnCancel		= new Button();

			AddLabel(this, "Title:", 12, 15);
			lblTitle.SetBounds(100, 15, 300, 20);
			lblTitle.AutoEllipsis = true;

			AddLabel(this, "Command:", 12, 41);
			lblCommand.SetBounds(100, 41, 300, 20);
			lblCommand.AutoEllipsis = true;

			AddLabel(this, "Arguments:", 12, 68);
			txtArguments.SetBounds(100, 65, 270, 20);

			btnOK.SetBounds(244, 104, 75, 25);
			btnOK.Text			= "OK";
			btnOK.DialogResult	= DialogResult.OK;

			btnCancel.SetBounds(325, 104, 75, 25);
			btnCancel.Text			= "Cancel";
			btnCancel.DialogResult	= DialogResult.Cancel;

			Controls.AddRange(new Control[] { lblTitle, lblCommand, txtArguments, btnOK, btnCancel });

			AcceptButton	= btnOK;
			CancelButton	= btnCancel;
			ClientSize		= new Size(412, 141);
			FormBorderStyle	= FormBorderStyle.FixedDialog;
			MaximizeBox		= false;
			MinimizeBox		= false;
			ShowInTaskbar	= false;
			StartPosition	= FormStartPosition.CenterParent;
			Text			= "Tool Arguments";
		}

		internal static Label AddLabel(Control parent, String text, Int32 x, Int32 y)
		{
			Label label = new Label();
			label.Text		= text;
			label.AutoSize	= true;
			label.Location	= new Point(x, y);
			parent.Controls.Add(label);
			return label;
		}

		// Puts a small button to the right of the text box that drops a menu of the macros; a
		// chosen macro's Name replaces the text box's selection (or goes in at the caret).
		// The menu is the button's ContextMenuStrip. No button when there are no macros.
		internal static Button AddMacroButton(TextBox txt, List<Macro> macros)
		{
			if (macros == null || macros.Count == 0)
			{
				return null;
			}

			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (Macro macro in macros)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(macro.Description);
				item.ShortcutKeyDisplayString	= macro.Name;
				item.Tag						= macro.Name;
				item.Click += delegate(Object sender, EventArgs e)
				{
					String name		= (String)((ToolStripItem)sender).Tag;
					Int32 nStart	= txt.SelectionStart;
					txt.Text			= txt.Text.Remove(nStart, txt.SelectionLength).Insert(nStart, name);
					txt.SelectionStart	= nStart + name.Length;
					txt.Focus();
				};
				menu.Items.Add(item);
			}

			Button btn = new Button();
			btn.Text		= ">";
			btn.Bounds		= new Rectangle(txt.Right + 4, txt.Top - 1, 26, txt.Height + 2);
			btn.Click += delegate(Object sender, EventArgs e)
			{
				menu.Show(btn, new Point(btn.Width, 0));
			};
			btn.ContextMenuStrip = menu;
			btn.Disposed += delegate(Object sender, EventArgs e) { menu.Dispose(); };
			txt.Parent.Controls.Add(btn);
			return btn;
		}
	}
}
