/*
 * Starts the application: it makes sure the per-user folder under the roaming application data
 * folder exists, loads the settings file from it into a HashIni, applies the saved UI culture and
 * then runs FormMain with the parsed arguments, folder and settings. The culture must be set
 * before FormMain is built so that the windows it creates take their strings in that culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
    static class Program
    {
        /// <summary>IxretoListeningStudio.exe [/safe] [file.lvs]</summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Must run before any window is created to take effect.
            Application.EnableVisualStyles();
            SimpleCommandLineParser parser = new SimpleCommandLineParser(args);
            string userfolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixreto", "ListeningStudio");
            Module1.EnsureFolderExists(userfolder);
            HashIni inihash = Profile.ReadAll(Path.Combine(userfolder, FormMain.SAVE_INI_FILENAME), false);
            ApplyCulture(inihash);
            // Only the first positional argument is used; any further ones are ignored.
            if (parser.Arguments.Length > 0)
                FormMain.argMain_ = parser.Arguments[0];
            Application.Run(new FormMain(parser, userfolder, inihash));
        }

        /// <summary>Sets the UI culture saved under KEY_CULTURE; none leaves the OS's.</summary>
        internal static void ApplyCulture(HashIni inihash)
        {
            string culture;
            // An empty or missing setting skips the assignment; a name CultureInfo does not
            // recognize throws at startup.
            Profile.GetString(FormMain.SECTION_SETTINGS, FormMain.KEY_CULTURE, FormMain.LANGUAGE_SYSTEMDEFULT, out culture, inihash);
            if (!string.IsNullOrEmpty(culture))
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
        }
    }
}
