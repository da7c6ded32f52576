// Stand-in for the Crom docking library: saves and restores which panes are hidden and their sizes.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Crom.Controls.Docking
{
    /// <summary>
    /// The file holds one line per pane: "guid,hidden(0/1),size", size being the width of a
    /// Left/Right pane and the height of a Top/Bottom one (0 for a Fill pane).
    /// </summary>
    public class DockStateSerializer
    {
        readonly DockContainer container_;

        public DockStateSerializer(DockContainer container)
        {
            container_ = container;
        }

        public string SavePath { get; set; }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < container_.Count; ++i)
            {
                DockableFormInfo info = container_.GetFormInfoAt(i);
                sb.Append(info.Id.ToString()).Append(',')
                  .Append(info.IsAutoHideMode ? 1 : 0).Append(',')
                  .Append(SizeOf(info).ToString(CultureInfo.InvariantCulture)).Append("\r\n");
            }
            File.WriteAllText(SavePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>A missing file changes nothing; unknown ids and malformed lines are skipped.</summary>
        public void Load()
        {
            if (!File.Exists(SavePath))
                return;
            foreach (string line in File.ReadAllLines(SavePath, Encoding.UTF8))
            {
                string[] parts = line.Split(',');
                Guid id;
                int size;
                if (parts.Length != 3 || !Guid.TryParse(parts[0].Trim(), out id)
                    || !int.TryParse(parts[2].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out size))
                    continue;
                DockableFormInfo info = container_.GetFormInfo(id);
                if (info == null)
                    continue;
                if (size > 0)
                {
                    if (info.Dock == DockStyle.Left || info.Dock == DockStyle.Right)
                        info.Pane.Width = size;
                    else if (info.Dock == DockStyle.Top || info.Dock == DockStyle.Bottom)
                        info.Pane.Height = size;
                }
                container_.SetAutoHide(info, parts[1].Trim() == "1");
            }
        }

        static int SizeOf(DockableFormInfo info)
        {
            if (info.Dock == DockStyle.Left || info.Dock == DockStyle.Right)
                return info.Pane.Width;
            if (info.Dock == DockStyle.Top || info.Dock == DockStyle.Bottom)
                return info.Pane.Height;
            return 0;
        }
    }
}
