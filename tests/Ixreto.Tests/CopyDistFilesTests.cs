/*
 * Drives the copy-distribution window end to end. MakeSet writes a set file listing three info
 * files, two in subfolders and one beside the set, plus every media file they name. Copy fills the
 * window's two text boxes, calls the start-copy handler through reflection, and joins the texts of
 * the dialogs it opens with "|". It restores the working directory afterwards so a change made
 * during the copy does not reach later tests. The tests check the copied files, the failure
 * messages, and that a failed copy writes nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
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
                // Each dialog is closed with OK, so one success box yields "Succeeded", and two
                // boxes would give "A|B".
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
        // Deleting L2's info file exercises the info-file check; the other cases delete a media
        // file that an info file names.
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

        // An empty VideoFile value is a different error from a named file that is absent.
        Ui.Write(src, "L2\\info.ini", "[ListeningStudioVideo]\r\nVideoFile=\r\nTimingFile=t.txt\r\nOriginalFile=o.txt\r\n");
        Assert.Contains("VideoFile in Info File", Copy(lvs, Ui.TempFolder()));
    }
}
