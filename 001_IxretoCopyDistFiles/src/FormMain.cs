/*
 * Gathers a ListeningStudio video set file and every file its info files point to, then copies
 * them into an output folder while keeping their relative layout. The two browse handlers only
 * fill the text boxes. The start-copy handler reads those boxes, checks each file and builds the
 * full list of source and destination pairs, and copies only once that list is complete, so a
 * missing file stops the run before anything is copied. The copy step relies on the process
 * current directory being the output folder. Every failure is shown in a message box rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Ixreto;

namespace Ixreto.CopyDistFiles
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Only the designer-built controls are set up, so both text boxes start empty.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        private void btnBrowseLvs_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The .lvs filter is listed first, but "All files" lets any file be chosen and
                // nothing later checks the extension.
                dlg.Filter = "lvs files (*.lvs)|*.lvs|All files (*.*)|*.*";
                // On cancel the text box keeps its previous value.
                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
                txtLvs.Text = dlg.FileName;
            }
        }

        private void btnBrowseOutputFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // Seeding with the current text opens the dialog at the folder already typed, if
                // any.
                dlg.SelectedPath = txtOutputFolder.Text;
                if (DialogResult.OK != dlg.ShowDialog(this))
                {
                    return;
                }
                txtOutputFolder.Text = dlg.SelectedPath;
            }
        }
        /// <summary>
        /// Enter also triggers this, because btnStartCopy is the form's AcceptButton.
        /// </summary>
        private void btnStartCopy_Click(object sender, EventArgs e)
        {
            string vfile;
            // Each entry pairs an absolute source with a destination relative to the output
            // folder, and files are copied in the order they are added.
            List<ToCopyFile> tocopyfiles = new List<ToCopyFile>();
            string vfiledirname;
            string infofiledirname;
            HashIni infoini;
            string title;
            string videofilerel;
            string videofilesource;
            string audiofilerel;
            string audiofilesource;
            string smallvideofilerel;
            string smallvideofilesource;
            string timingfilerel;
            string timingfilesource;
            string originalfilerel;
            string originalfilesource;

            try
            {
                vfile = txtLvs.Text;
                // These checks come first, so nothing is read or copied when the set file is
                // missing.
                if (string.IsNullOrEmpty(vfile))
                    throw new Exception("VideoSet file is not specified.");
                if (!File.Exists(vfile))
                    throw new Exception("VideoSet file does not exist.");

                {
                    FileInfo vfileinfo = new FileInfo(vfile);
                    // The set file itself goes to the root of the output folder under its bare
                    // name.
                    tocopyfiles.Add(new ToCopyFile(vfile, vfileinfo.Name));
                }

                string[] infofilerel;
                infoini = Profile.ReadAll(vfile, true);
                infofilerel = null;
                // Each element of the Video list is an info file path relative to the set file's
                // folder, and a null result is treated as failure.
                Profile.GetStringArray("ListeningStudioVideoSet", "Video", out infofilerel, infoini);
                if (infofilerel == null)
                    throw new Exception("Unknown Error");

                FileInfo vfileinfodir = new FileInfo(vfile);
                for (int i = 0; i < infofilerel.Length; ++i)
                {
                    string infoRelPath = infofilerel[i];

                    vfiledirname = ".";
                    // Takes the folder part of the entry as written, before it is combined, e.g.
                    // "L1\info.ini" gives "L1", "info.ini" the output folder itself. It prefixes
                    // every destination for this entry.
                    int lastpos = infoRelPath.LastIndexOf('\\');
                    if (lastpos != -1)
                        vfiledirname = infoRelPath.Substring(0, lastpos);

                    // An empty entry ends the loop, so any later entries are ignored.
                    if (string.IsNullOrEmpty(infofilerel[i]))
                        break;

                    // If the entry is already rooted, Path.Combine returns it unchanged.
                    infofilerel[i] = Path.Combine(vfileinfodir.DirectoryName, infofilerel[i]);

                    // Media paths inside the info file are resolved against this folder, not the
                    // set file's folder.
                    infofiledirname = new FileInfo(infofilerel[i]).DirectoryName;

                    if (!File.Exists(infofilerel[i]))
                        throw new Exception(string.Format("Info File \"{0}\" does not exist.", infofilerel[i]));

                    {
                        FileInfo infofileinfo = new FileInfo(infofilerel[i]);
                        // Example: with the set at C:\sets\a.lvs and the entry "L1\info.ini", the
                        // source is C:\sets\L1\info.ini and the destination is L1\info.ini.
                        tocopyfiles.Add(new ToCopyFile(infofilerel[i], vfiledirname + "\\" + infofileinfo.Name));
                    }

                    infoini = Profile.ReadAll(infofilerel[i], true);

                    title = null;
                    Profile.GetString("ListeningStudioVideo", "Title", string.Empty, out title, infoini);
                    
                    //
                    // Video
                    //
                    videofilerel = null;
                    // VideoFile is required, and an empty value stops the whole run.
                    Profile.GetString("ListeningStudioVideo", "VideoFile", "", out videofilerel, infoini);
                    if (string.IsNullOrEmpty(videofilerel))
                        throw new Exception(string.Format("VideoFile in Info File \"{0}\" is empty.", infofilerel[i]));
                    videofilesource = Path.Combine(infofiledirname, videofilerel);
                    if (!File.Exists(videofilesource))
                        throw new Exception("VideoFile: \"" + videofilerel + "\" " + "does not exist.");
                    // Example: VideoFile "v\clip.mp4" in C:\sets\L1\info.ini gives the source
                    // C:\sets\L1\v\clip.mp4 and the destination L1\v\clip.mp4.
                    tocopyfiles.Add(new ToCopyFile(videofilesource, vfiledirname + "\\" + videofilerel));

                    //
                    // Audio
                    //
                    audiofilerel = null;
                    Profile.GetString("ListeningStudioVideo", "AudioFile", string.Empty, out audiofilerel, infoini);
                    // AudioFile, like SmallVideoFile below, is optional, and an empty value adds
                    // nothing to the list.
                    if (!string.IsNullOrEmpty(audiofilerel))
                    {
                        audiofilesource = Path.Combine(infofiledirname, audiofilerel);
                        if (!File.Exists(audiofilesource))
                            throw new Exception("AudioFile: \"" + audiofilerel + "\" " + "does not exist.");
                        tocopyfiles.Add(new ToCopyFile(audiofilesource, vfiledirname + "\\" + audiofilerel));
                    }

                    //
                    // SmallVideo
                    //
                    smallvideofilerel = null;
                    Profile.GetString("ListeningStudioVideo", "SmallVideoFile", string.Empty, out smallvideofilerel, infoini);
                    if (!string.IsNullOrEmpty(smallvideofilerel))
                    {
                        smallvideofilesource = Path.Combine(infofiledirname, smallvideofilerel);
                        if (!File.Exists(smallvideofilesource))
                            throw new Exception("SmallVideoFile: \"" + smallvideofilerel + "\" " + "does not exist.");
                        tocopyfiles.Add(new ToCopyFile(smallvideofilesource, vfiledirname + "\\" + smallvideofilerel));
                    }
                    //
                    // Timing
                    //
                    timingfilerel = null;
                    Profile.GetString("ListeningStudioVideo", "TimingFile", string.Empty, out timingfilerel, infoini);
                    // An empty TimingFile makes Path.Combine return the info folder itself, and
                    // File.Exists is false for a folder, so the check below throws and the key is
                    // in effect required.
                    if (string.IsNullOrEmpty(timingfilerel))
                        timingfilerel = "";
                    timingfilesource = Path.Combine(infofiledirname, timingfilerel);
                    if (!File.Exists(timingfilesource))
                        throw new Exception("TimingFile: \"" + timingfilerel + "\" " + "does not exist.");
                    tocopyfiles.Add(new ToCopyFile(timingfilesource, vfiledirname + "\\" + timingfilerel));

                    //
                    // originalfile
                    //
                    originalfilerel = null;
                    // OriginalFile is handled like TimingFile, so an empty value also ends in the
                    // exception below.
                    Profile.GetString("ListeningStudioVideo", "OriginalFile", string.Empty, out originalfilerel, infoini);
                    if (string.IsNullOrEmpty(originalfilerel))
                        originalfilerel = "";
                    originalfilesource = Path.Combine(infofiledirname, originalfilerel);
                    if (!File.Exists(originalfilesource))
                        throw new Exception("OriginalFile: \"" + originalfilerel + "\" " + "does not exist.");
                    tocopyfiles.Add(new ToCopyFile(originalfilesource, vfiledirname + "\\" + originalfilerel));
                }

                // This creates the output folder and any missing parents, and an empty text box
                // makes it throw, which is caught below.
                Directory.CreateDirectory(txtOutputFolder.Text);
                // After this, each relative destination passed to FileInfo resolves under the
                // output folder, and the current directory stays changed after the handler
                // returns.
                Environment.CurrentDirectory = txtOutputFolder.Text;

                foreach (ToCopyFile tocopyfile in tocopyfiles)
                {
                    string source = tocopyfile.sourcefull_;
                    FileInfo srcinfo = new FileInfo(source);

                    string relative = tocopyfile.sourcerel_;
                    FileInfo reltivefileinfo = new FileInfo(relative);

                    // Paths are compared without regard to case. Choosing the set's own folder as
                    // output makes source and destination match, which stops the run, but files
                    // copied before this point stay.
                    if (srcinfo.FullName.ToLower() == reltivefileinfo.FullName.ToLower())
                        throw new Exception("Stop : Tried to copy to same folder.");

                    // This creates the destination's subfolders, such as L1\v, before the copy.
                    reltivefileinfo.Directory.Create();
                    // CopyTo without overwrite throws if the destination exists, so a second run
                    // into the same folder fails on its first file.
                    srcinfo.CopyTo(reltivefileinfo.FullName);
                }
                MessageBox.Show("Succeeded", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Validation and I/O errors all end here, and only the exception message is shown.
                MessageBox.Show("FAILED : " + ex.Message);
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Escape also reaches here, because btnClose is the form's CancelButton.
            Close();
        }
    }
}
