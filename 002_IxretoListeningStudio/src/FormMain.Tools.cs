using System;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
    /// <summary>External tools, the language choice and Help.</summary>
    public partial class FormMain
    {
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // filled by issue: ListeningStudio: External Tools menu, Language, Help Contents and About
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // filled by issue: ListeningStudio: External Tools menu, Language, Help Contents and About
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // filled by issue: ListeningStudio: External Tools menu, Language, Help Contents and About
        }

        private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // filled by issue: ListeningStudio: External Tools menu, Language, Help Contents and About
        }

        private void sameAsOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // filled by issue: ListeningStudio: External Tools menu, Language, Help Contents and About
        }

        private void languageToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // filled by issue: ListeningStudio: External Tools menu, Language, Help Contents and About
        }

        private void languageToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            // filled by issue: ListeningStudio: External Tools menu, Language, Help Contents and About
        }
    }
}
