using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Prirero.ToolManager;

namespace Ixreto.ListeningStudio
{
    /// <summary>External tools, the language choice and Help.</summary>
    public partial class FormMain
    {
        internal const string TOOLS_FILENAME = "ListeningStudio.tools.xml";
        internal const string HELP_FILENAME = "ListeningStudio.html";
        const string MACRO_VIDEOSETFILE = "$(VideoSetFile)";
        const string MACRO_VIDEOFILE = "$(VideoFile)";

        /// <summary>Loads the user's tools and puts them at the top of the Tools menu.</summary>
        private void LoadTools()
        {
            List<Macro> macros = new List<Macro> {
                new Macro(MACRO_VIDEOSETFILE, ResUtil.getString("The open video set file")),
                new Macro(MACRO_VIDEOFILE, ResUtil.getString("The playing video's file")) };
            mTools_ = new Tools(Path.Combine(saveFolder_, TOOLS_FILENAME), macros, new Tools.MacroExpander(ExpandToolMacros), new ImageList());
            mTools_.BuildToolMenu(toolsToolStripMenuItem, 0);
        }

        /// <summary>Puts the open set's file and the playing video's file in place of their macros.</summary>
        private string ExpandToolMacros(string text)
        {
            if (text == null)
                return null;
            string video = currentPlaying_ == null ? string.Empty : currentPlaying_.Item.Video.GetFullPath(currentPlaying_.Item.Video.VideoFile);
            return text.Replace(MACRO_VIDEOSETFILE, currentVS_ == null ? string.Empty : currentVS_.FilePath).Replace(MACRO_VIDEOFILE, video);
        }

        private void languageToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            sameAsOSToolStripMenuItem.Checked = Culture == LANGUAGE_SYSTEMDEFULT;
            englishToolStripMenuItem.Checked = Culture == LANGUAGE_ENGLISH;
            japaneseToolStripMenuItem.Checked = Culture == LANGUAGE_JAPANESE;
        }

        private void languageToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            Module1.SetMenuItemsEnabled(languageToolStripMenuItem, true);
        }

        /// <summary>The choice is saved on close and Program applies it at the next start.</summary>
        private void SetLanguage(string culture)
        {
            if (Culture == culture)
                return;
            Culture = culture;
            CppUtils.Alert(ResUtil.getString("The language changes at the next start."));
        }

        private void sameAsOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage(LANGUAGE_SYSTEMDEFULT);
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage(LANGUAGE_ENGLISH);
        }

        private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage(LANGUAGE_JAPANESE);
        }

        /// <summary>
        /// Opens a file, folder or URL with the desktop's opener; Mono's shell execute does not
        /// reach it on this platform, so the opener is started by name.
        /// </summary>
        internal static bool OpenWithShell(string s)
        {
            return Module1.StartProcess("xdg-open", true, "\"" + s + "\"");
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenWithShell(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), HELP_FILENAME));
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CppUtils.CenteredMessageBox(Application.ProductName + "\r\n" + ResUtil.getString("Version") + " " + Application.ProductVersion, ResUtil.getString("About"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
