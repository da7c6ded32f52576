using System;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
    /// <summary>
    /// A menu item whose Clone() gives an item with the same name, text, keys, check and image;
    /// a click on the clone performs the original, whose check and enabled state it follows.
    /// </summary>
    internal class ClonableToolStripMenuItem : ToolStripMenuItem
    {
        public ClonableToolStripMenuItem Clone()
        {
            ClonableToolStripMenuItem item = new ClonableToolStripMenuItem();
            item.Name = Name;
            item.Text = Text;
            item.ShortcutKeys = ShortcutKeys;
            item.ShowShortcutKeys = ShowShortcutKeys;
            item.ShortcutKeyDisplayString = ShortcutKeyDisplayString;
            item.Checked = Checked;
            item.Image = Image;
            item.Enabled = Enabled;
            item.ToolTipText = ToolTipText;
            foreach (ToolStripItem sub in DropDownItems)
                item.DropDownItems.Add(sub.clone());
            if (!HasDropDownItems)
                item.Click += delegate { PerformClick(); };
            CheckedChanged += delegate { item.Checked = Checked; };
            EnabledChanged += delegate { item.Enabled = Enabled; };
            return item;
        }
    }
}
