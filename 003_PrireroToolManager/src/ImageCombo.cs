/*
 * An owner-drawn combo box that paints each entry's image from an ImageList beside its text.
 * SetImageList stores the list and rebuilds the items as one blank entry with image index -1, then
 * one entry per image key. SelectedImageIndex converts between the selected row and the image
 * index that row holds. OnDrawItem draws from the stored list.
 */
namespace Prirero.ToolManager
{
    using System.Windows.Forms;

    // Custom ImageComboBox
    internal class ImageCombo : ComboBox
    {
        // ImageList we'll use
        protected ImageList _imageList;

        // Sets the ImageList to use for the combo
        internal void SetImageList(ImageList imgList)
        {
            _imageList = imgList;

            // Clear out all our combo items
            this.Items.Clear();

            // Recreate our combo items
            this.Items.Add(new ImageComboItem(string.Empty, -1));
            System.Collections.Specialized.StringEnumerator it = _imageList.Images.Keys.GetEnumerator();
            while (it.MoveNext())
            {
                // Each item keeps its key's position in the list, so keys "a" and "b" give rows
                // blank(-1), a(0), b(1).
                this.Items.Add(new ImageComboItem(it.Current, _imageList.Images.IndexOfKey(it.Current)));
            }

        }

        // Constructor to set stuff up
        public ImageCombo()
        {
            // Without owner drawing, OnDrawItem would never be called and only item text would
            // show.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        // Selects an item that has a matching ImageEntry
        internal int SelectedImageIndex
        {
            get
            {
                // Reports -1 when nothing is selected.
                if (this.SelectedIndex == -1 || this.Items[this.SelectedIndex] == null)
                    return -1;

                return ((ImageComboItem)this.Items[this.SelectedIndex]).ImageIndex;
            }
            set
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (((ImageComboItem)this.Items[i]).ImageIndex == value)
                    {
                        this.SelectedIndex = i;
                        break;
                    }

                    // This runs for each non-matching row before a match, so an index with no
                    // matching row leaves the selection at -1; an empty list leaves it unchanged.
                    this.SelectedIndex = -1;
                }
            }
        }

        // Called when we need to draw an item in the list
        protected override void OnDrawItem(DrawItemEventArgs ea)
        {
            ea.DrawBackground();
            ea.DrawFocusRectangle();

            // For index -1 only the background and focus rectangle are drawn.
            if (ea.Index != -1)
            {
                ImageComboItem ici = (ImageComboItem)this.Items[ea.Index];
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(ea.ForeColor);

                if (ici.ImageIndex != -1)
                {
                    this._imageList.Draw(ea.Graphics, ea.Bounds.Left, ea.Bounds.Top, ici.ImageIndex);
                    ea.Graphics.DrawString(ici.Text,
                        ea.Font,
                        brush,
                        ea.Bounds.Left + _imageList.ImageSize.Width,
                        ea.Bounds.Top);
                }
                else
                    ea.Graphics.DrawString(ici.Text,
                    ea.Font,
                    brush,
                    ea.Bounds.Left, ea.Bounds.Top);
                brush.Dispose();
            }

            // The base call raises DrawItem for any external handlers.
            base.OnDrawItem(ea);
        }
    }
}
