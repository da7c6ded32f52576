using System;
using System.IO;
using System.Windows.Forms;
using Ixreto;
using Xunit;

public class CopyDistFilesTests
{
    /// <summary>A set with three videos: L1 lists every media kind, L2 only the required ones, the third sits beside the set.</summary>
    static string MakeSet(string folder)
    {
        Ui.Write(folder, "set.lvs", "[ListeningStudioVideoSet]\r\nTitle=Set\r\nVideo=L1\\info.ini\r\nVideo=L2\\info.ini\r\nVideo=f_info.ini\r\n");
        Ui.Write(folder, "f_info.ini", "[ListeningStudioVideo]\r\nTitle=Flat\r\nVideoFile=f.avi\r\nTimingFile=f_t.txt\r\nOriginalFile=f_o.txt\r\n");
        Ui.Write(folder, "L1\\info.ini", "[ListeningStudioVideo]\r\nTitle=One\r\nVideoFile=v.avi\r\nAudioFile=a.wav\r\nSmallVideoFile=s.avi\r\nTimingFile=t.txt\r\nOriginalFile=o.txt\r\n");
        Ui.Write(folder, "L2\\info.ini", "[ListeningStudioVideo]\r\nTitle=Two\r\nVideoFile=v.avi\r\nTimingFile=t.txt\r\nOriginalFile=o.txt\r\n");
        foreach (string f in new[] { "L1\\v.avi", "L1\\a.wav", "L1\\s.avi", "L1\\t.txt", "L1\\o.txt", "L2\\v.avi", "L2\\t.txt", "L2\\o.txt", "f.avi", "f_t.txt", "f_o.txt" })
            Ui.Write(folder, f, f);
        return Path.Combine(folder, "set.lvs");
    }

    static string Copy(string lvs, string output)
    {
        string cwd = Environment.CurrentDirectory;
        try
        {
            using (var form = new Ixreto.CopyDistFiles.FormMain())
            {
                Ui.Field<TextBox>(form, "txtLvs").Text = lvs;
                Ui.Field<TextBox>(form, "txtOutputFolder").Text = output;
                return string.Join("|", Ui.WithDialogs(() => Ui.Invoke(form, "btnStartCopy_Click", form, EventArgs.Empty)));
            }
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
        }
    }

    [Fact]
    public void StartCopy_CopiesTheSetAndEveryNamedFile()
    {
        string src = Ui.TempFolder(), output = Ui.TempFolder();
        Assert.Equal("Succeeded", Copy(MakeSet(src), output));
        foreach (string f in new[] { "set.lvs", "L1/info.ini", "L1/v.avi", "L1/a.wav", "L1/s.avi", "L1/t.txt", "L1/o.txt", "L2/info.ini", "L2/v.avi", "L2/t.txt", "L2/o.txt", "f_info.ini", "f.avi", "f_t.txt", "f_o.txt" })
            Assert.True(File.Exists(Path.Combine(output, f)), f);
        Assert.Equal("L1\\a.wav", File.ReadAllText(Path.Combine(output, "L1/a.wav")));
    }

    [Theory]
    [InlineData("L2\\info.ini", "Info File")]
    [InlineData("L2\\v.avi", "VideoFile: \"v.avi\" does not exist.")]
    [InlineData("L1\\a.wav", "AudioFile: \"a.wav\" does not exist.")]
    [InlineData("L2\\o.txt", "OriginalFile: \"o.txt\" does not exist.")]
    public void StartCopy_AMissingFileAbortsBeforeAnythingIsWritten(string missing, string message)
    {
        string src = Ui.TempFolder(), output = Path.Combine(Ui.TempFolder(), "out");
        string lvs = MakeSet(src);
        File.Delete(Path.Combine(src, missing.Replace('\\', '/')));
        string shown = Copy(lvs, output);
        Assert.StartsWith("FAILED : ", shown);
        Assert.Contains(message, shown);
        Assert.False(Directory.Exists(output));
    }

    [Fact]
    public void StartCopy_RefusesAnEmptyVideoFileAndTheSourceFolderAsOutput()
    {
        string src = Ui.TempFolder();
        string lvs = MakeSet(src);
        Assert.Equal("FAILED : Stop : Tried to copy to same folder.", Copy(lvs, src));

        Ui.Write(src, "L2\\info.ini", "[ListeningStudioVideo]\r\nVideoFile=\r\nTimingFile=t.txt\r\nOriginalFile=o.txt\r\n");
        Assert.Contains("VideoFile in Info File", Copy(lvs, Ui.TempFolder()));
    }
}

public class ProfileTests
{
    [Fact]
    public void ReadAll_KeepsRepeatedKeysInOrderAndMatchesWithoutCase()
    {
        string folder = Ui.TempFolder();
        Ui.Write(folder, "a.ini", "; comment\r\n[ListeningStudioVideoSet]\r\nTitle=A=B\r\nVideo=L1\\info.ini\r\nvideo=\r\nVIDEO=L2\\info.ini\r\n");
        HashIni ini = Profile.ReadAll(Path.Combine(folder, "a.ini"), true);

        string[] videos;
        Profile.GetStringArray("listeningstudiovideoset", "Video", out videos, ini);
        Assert.Equal(new[] { "L1\\info.ini", "", "L2\\info.ini" }, videos);
        string title;
        Profile.GetString("ListeningStudioVideoSet", "Title", null, out title, ini);
        Assert.Equal("A=B", title);
    }

    [Fact]
    public void MissingKeysAndFiles_GiveDefaultsNullOrThrow()
    {
        HashIni ini = Profile.ReadAll(Path.Combine(Ui.TempFolder(), "none.ini"), false);
        string s;
        int n;
        string[] a;
        Profile.GetString("S", "K", "def", out s, ini);
        Profile.GetInt("S", "K", 7, out n, ini);
        Profile.GetStringArray("S", "K", out a, ini);
        Assert.Equal("def", s);
        Assert.Equal(7, n);
        Assert.Null(a);
        Assert.ThrowsAny<IOException>(() => Profile.ReadAll(Path.Combine(Ui.TempFolder(), "none.ini"), true));
    }

    [Fact]
    public void WriteAll_RoundTripsWhatTheWritersReplace()
    {
        HashIni ini = HashIni.CreateEmptyInstanceForSpecialUse();
        Profile.WriteStringArray("R", "RecentVS", new[] { "a", "b" }, ini);
        Profile.WriteInt("S", "Width", 5, ini);
        Profile.WriteInt("S", "width", 6, ini);
        string path = Path.Combine(Ui.TempFolder(), "w.ini");
        Profile.WriteAll(path, ini);

        HashIni back = Profile.ReadAll(path, true);
        string[] recents;
        int width;
        Profile.GetStringArray("R", "RecentVS", out recents, back);
        Profile.GetInt("S", "Width", 0, out width, back);
        Assert.Equal(new[] { "a", "b" }, recents);
        Assert.Equal(6, width);
    }
}
