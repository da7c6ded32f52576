namespace Prirero.ToolManager
{
    // ComboItem used in the ImageCombo.  It keeps track of
    // its image index (into an ImageList) and tells us how
    // to print itself to the combobox.
    internal class ImageComboItem
    {
        // member variables
        protected string _text;
        /// <summary>
        /// -1 means no image, and such an item is drawn as text alone.
        /// </summary>
        protected int _imageIndex;

        // Contructor
        internal ImageComboItem(string text, int imageIndex)
        {
            _text = text;
            _imageIndex = imageIndex;
        }

        // Text for the lable of the combo item
        internal string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        // Index of the image for this image
        internal int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        // Override ToString for the ComboItem
        public override string ToString()
        {
            // The combo shows and matches items by this text.
            return _text;
        }
    }
}
