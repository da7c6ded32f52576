using System;
using System.IO;
using System.Windows.Forms;
using Ixreto;
using Ixreto.ListeningStudio;

/// <summary>Test helper: a ListeningStudio main window over a scratch user folder.</summary>
static class LsApp
{
    /// <summary>A demo set of two videos (WAV media, two timed lines each) in a new folder.</summary>
    public static string MakeSet()
    {
        string folder = Ui.TempFolder();
        Ui.Write(folder, "demo.lvs", "[ListeningStudioVideoSet]\r\nTitle=Demo\r\nVideo=L1\\info.ini\r\nVideo=L2\\info.ini\r\n");
        string[][] lines = { new[] { "The cat sat on the mat.", "And the dog ran away!" }, new[] { "Good morning, everyone.", "How are you today?" } };
        for (int i = 0; i < 2; ++i)
        {
            string l = "L" + (i + 1);
            Ui.Write(folder, l + "\\info.ini", "[ListeningStudioVideo]\r\nTitle=Video " + (i + 1) + "\r\nVideoFile=v.wav\r\nTimingFile=t.txt\r\nOriginalFile=o.txt\r\nURL=http://localhost/" + l + "\r\n");
            Ui.Write(folder, l + "\\t.txt", "0,900\r\n1000,1900\r\n");
            Ui.Write(folder, l + "\\o.txt", lines[i][0] + "\r\n" + lines[i][1] + "\r\n");
            WriteWav(Path.Combine(folder, l, "v.wav"), 2000);
        }
        return Path.Combine(folder, "demo.lvs");
    }

    /// <summary>A silent 8 kHz mono 8-bit WAV of the given length.</summary>
    public static void WriteWav(string path, int ms)
    {
        int data = 8 * ms;
        using (BinaryWriter w = new BinaryWriter(File.Create(path)))
        {
            w.Write("RIFF".ToCharArray()); w.Write(36 + data); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
            w.Write("data".ToCharArray()); w.Write(data); w.Write(new byte[data]);
        }
    }

    /// <summary>Starts the main window as Program does, with args, over userFolder (a new one when null).</summary>
    public static FormMain Start(string userFolder = null, params string[] args)
    {
        userFolder = userFolder ?? Ui.TempFolder();
        HashIni ini = Profile.ReadAll(Path.Combine(userFolder, FormMain.SAVE_INI_FILENAME), false);
        FormMain.argMain_ = null;
        SimpleCommandLineParser parser = new SimpleCommandLineParser(args);
        if (parser.Arguments.Length > 0)
            FormMain.argMain_ = parser.Arguments[0];
        FormMain form = new FormMain(parser, userFolder, ini);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>Closes the window as its close box does; the dialogs it opens get drive (OK by default).</summary>
    public static void Close(FormMain form, Action<Form> drive = null)
    {
        Ui.WithDialogs(() => { form.Close(); Application.DoEvents(); }, drive);
        form.Dispose();
    }

    /// <summary>Pumps messages until done() or the time runs out.</summary>
    public static bool WaitFor(Func<bool> done, int ms = 5000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        return done();
    }
}
