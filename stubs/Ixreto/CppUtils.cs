// Stand-in for the common Ixreto library: the program's message boxes.
using System.Windows.Forms;

namespace Ixreto
{
    public static class CppUtils
    {
        public static DialogResult CenteredMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(Form.ActiveForm, text, caption, buttons, icon);
        }

        public static DialogResult Alert(string text)
        {
            return CenteredMessageBox(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void Fatal(string text)
        {
            CenteredMessageBox(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
