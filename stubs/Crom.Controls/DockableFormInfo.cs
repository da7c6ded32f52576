// Stand-in for the Crom docking library: a hosted form's entry and the container's event arguments.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crom.Controls.Docking
{
    /// <summary>One form hosted by a DockContainer, with the pane and splitter built for it.</summary>
    public class DockableFormInfo
    {
        internal DockableFormInfo(DockContainer container, Form form, Guid id, DockStyle dock)
        {
            Container = container;
            DockableForm = form;
            Id = id;
            Dock = dock;
        }

        internal readonly DockContainer Container;
        internal readonly DockStyle Dock;
        internal Panel Pane;
        internal Panel Caption;
        internal Label CaptionText;
        internal Splitter Splitter;

        public Form DockableForm { get; }
        public Guid Id { get; }
        public bool IsAutoHideMode { get; internal set; }
        public bool IsSelected { get { return Container.Selected == this; } }
    }

    public class DockableFormClosingEventArgs : CancelEventArgs
    {
        public DockableFormClosingEventArgs(Form form) { Form = form; }
        public Form Form { get; }
    }

    public class FormEventArgs : EventArgs
    {
        public FormEventArgs(Form form) { Form = form; }
        public Form Form { get; }
    }

    public class FormContextMenuEventArgs : EventArgs
    {
        public FormContextMenuEventArgs(Form form, Point menuLocation)
        {
            Form = form;
            MenuLocation = menuLocation;
        }
        public Form Form { get; }
        /// <summary>The click point in the form's client coordinates.</summary>
        public Point MenuLocation { get; }
    }
}
