// Stand-in for the Crom docking library: hosts forms in captioned panes docked to the edges, with splitters.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Crom.Controls.Docking
{
    /// <summary>
    /// Each added form sits in a pane with a caption strip (title and a close button). Edge panes
    /// are laid out in the order added, each later one inside the earlier ones, each with a splitter
    /// on its inner side; Fill panes take what is left. The pane whose form last got the focus (or
    /// in which the mouse was pressed) is the selected one.
    /// </summary>
    public class DockContainer : UserControl
    {
        readonly List<DockableFormInfo> infos_ = new List<DockableFormInfo>();
        internal DockableFormInfo Selected;

        public event EventHandler<DockableFormClosingEventArgs> FormClosing;
        public event EventHandler<FormEventArgs> FormClosed;
        public event EventHandler<FormContextMenuEventArgs> ShowContextMenu;

        public int Count { get { return infos_.Count; } }

        public DockableFormInfo GetFormInfoAt(int i) { return infos_[i]; }

        public DockableFormInfo GetFormInfo(Guid id) { return infos_.Find(x => x.Id == id); }

        public DockableFormInfo GetFormInfo(Form form) { return infos_.Find(x => x.DockableForm == form); }

        public DockableFormInfo Add(Form form, DockStyle dock, Guid id)
        {
            if (dock == DockStyle.None)
                dock = DockStyle.Fill;
            DockableFormInfo info = new DockableFormInfo(this, form, id, dock);
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;

            Label text = new Label { Dock = DockStyle.Fill, Text = form.Text, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            // A label rather than a Button: Mono draws no text on a 20-pixel Button.
            Label close = new Label { Dock = DockStyle.Right, Width = 20, Text = "x", TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            Panel caption = new Panel { Dock = DockStyle.Top, Height = 20 };
            caption.Controls.Add(text);
            caption.Controls.Add(close);
            Panel pane = new Panel { Dock = dock };
            pane.Controls.Add(form);
            pane.Controls.Add(caption);
            if (dock == DockStyle.Left || dock == DockStyle.Right)
                pane.Width = Math.Max(Width / 4, 100);
            else if (dock == DockStyle.Top || dock == DockStyle.Bottom)
                pane.Height = 150;
            info.Pane = pane;
            info.Caption = caption;
            info.CaptionText = text;

            // The last control in Controls is docked first, so a new pane goes to the front to sit
            // inside the earlier ones, its splitter in front of it, and the Fill panes in front of all.
            Controls.Add(pane);
            pane.BringToFront();
            if (dock != DockStyle.Fill)
            {
                info.Splitter = new Splitter { Dock = dock, MinSize = 30 };
                Controls.Add(info.Splitter);
                info.Splitter.BringToFront();
            }
            infos_.Add(info);
            foreach (DockableFormInfo x in infos_)
                if (x.Dock == DockStyle.Fill)
                    x.Pane.BringToFront();

            // MouseUp, not Click: a quick second click counts as a double click and raises no Click.
            close.MouseUp += (s, e) => { if (e.Button == MouseButtons.Left && close.ClientRectangle.Contains(e.Location)) ClosePane(info); };
            MouseEventHandler captionDown = (s, e) => { if (e.Button == MouseButtons.Left) SelectPane(info); };
            MouseEventHandler captionUp = (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    RaiseContextMenu(info, form.PointToClient(((Control)s).PointToScreen(e.Location)));
            };
            caption.MouseDown += captionDown;
            text.MouseDown += captionDown;
            caption.MouseUp += captionUp;
            text.MouseUp += captionUp;
            close.MouseUp += captionUp;
            // The pane's Enter, not the form's: Mono raises none on a form that is not top-level,
            // and this one unreliably, so a press anywhere in the pane selects it too.
            pane.Enter += (s, e) => SelectPane(info);
            SelectOnMouseDown(form, info);
            form.MouseUp += Form_MouseUp;
            form.TextChanged += Form_TextChanged;

            form.Visible = true;
            if (Selected == null)
                Selected = info;
            UpdateCaptions();
            return info;
        }

        /// <summary>Hiding takes the pane and its splitter out of the layout; showing puts them back at the old size.</summary>
        public void SetAutoHide(DockableFormInfo info, bool autoHide)
        {
            info.IsAutoHideMode = autoHide;
            info.Pane.Visible = !autoHide;
            if (info.Splitter != null)
                info.Splitter.Visible = !autoHide;
        }

        void SelectOnMouseDown(Control control, DockableFormInfo info)
        {
            control.MouseDown += (s, e) => SelectPane(info);
            control.ControlAdded += (s, e) => SelectOnMouseDown(e.Control, info);
            foreach (Control child in control.Controls)
                SelectOnMouseDown(child, info);
        }

        void Form_MouseUp(object sender, MouseEventArgs e)
        {
            DockableFormInfo info = GetFormInfo((Form)sender);
            if (info != null && e.Button == MouseButtons.Right)
                RaiseContextMenu(info, e.Location);
        }

        void Form_TextChanged(object sender, EventArgs e)
        {
            DockableFormInfo info = GetFormInfo((Form)sender);
            if (info != null)
                info.CaptionText.Text = info.DockableForm.Text;
        }

        void RaiseContextMenu(DockableFormInfo info, Point location)
        {
            ShowContextMenu?.Invoke(this, new FormContextMenuEventArgs(info.DockableForm, location));
        }

        void SelectPane(DockableFormInfo info)
        {
            if (Selected == info)
                return;
            Selected = info;
            UpdateCaptions();
        }

        void UpdateCaptions()
        {
            foreach (DockableFormInfo x in infos_)
            {
                x.Caption.BackColor = x == Selected ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
                x.Caption.ForeColor = x == Selected ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
            }
        }

        /// <summary>The close button asks FormClosing, which keeps every pane the program adds.</summary>
        void ClosePane(DockableFormInfo info)
        {
            FormClosing?.Invoke(this, new DockableFormClosingEventArgs(info.DockableForm));
        }
    }
}
