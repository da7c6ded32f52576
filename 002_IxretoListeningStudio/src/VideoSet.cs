using System;
using System.Collections.Generic;
using System.IO;

namespace Ixreto.ListeningStudio
{
    /// <summary>
    /// One video info file (section ListeningStudioVideo); file names are relative to its folder.
    /// </summary>
    public class VideoData
    {
        internal const string SECTION = "ListeningStudioVideo";

        internal readonly string InfoFile;
        internal string Title;
        internal string VideoFile;
        internal string AudioFile;
        internal string SmallVideoFile;
        internal string TimingFile;
        internal string OriginalFile;
        internal string URL;

        /// <summary>Reads the info file; throws when it can't be read.</summary>
        internal VideoData(string infoFile)
        {
            InfoFile = infoFile;
            HashIni ini = Profile.ReadAll(infoFile, true);
            Profile.GetString(SECTION, "Title", string.Empty, out Title, ini);
            Profile.GetString(SECTION, "VideoFile", string.Empty, out VideoFile, ini);
            Profile.GetString(SECTION, "AudioFile", string.Empty, out AudioFile, ini);
            Profile.GetString(SECTION, "SmallVideoFile", string.Empty, out SmallVideoFile, ini);
            Profile.GetString(SECTION, "TimingFile", string.Empty, out TimingFile, ini);
            Profile.GetString(SECTION, "OriginalFile", string.Empty, out OriginalFile, ini);
            Profile.GetString(SECTION, "URL", string.Empty, out URL, ini);
        }

        /// <summary>The full path of a file named in the info file; null for an empty name.</summary>
        internal string GetFullPath(string relative)
        {
            if (string.IsNullOrEmpty(relative))
                return null;
            return Path.Combine(Path.GetDirectoryName(InfoFile), relative);
        }

        internal void Save()
        {
            HashIni ini = Profile.ReadAll(InfoFile, false);
            Profile.WriteString(SECTION, "Title", Title, ini);
            Profile.WriteString(SECTION, "VideoFile", VideoFile, ini);
            Profile.WriteString(SECTION, "AudioFile", AudioFile, ini);
            Profile.WriteString(SECTION, "SmallVideoFile", SmallVideoFile, ini);
            Profile.WriteString(SECTION, "TimingFile", TimingFile, ini);
            Profile.WriteString(SECTION, "OriginalFile", OriginalFile, ini);
            Profile.WriteString(SECTION, "URL", URL, ini);
            Profile.WriteAll(InfoFile, ini);
        }
    }

    /// <summary>
    /// A video set file (.lvs): its title and its videos' info files, relative to its folder.
    /// </summary>
    internal class VideoSetInfo
    {
        internal const string SECTION = "ListeningStudioVideoSet";

        internal readonly string FilePath;
        internal string Title;
        internal readonly List<string> Entries = new List<string>();
        internal readonly List<VideoData> Videos = new List<VideoData>();
        internal bool Modified;

        /// <summary>
        /// Reads the set (throws when it can't be read); an entry whose info file can't be read
        /// is left out of Videos, kept in Entries for saving, and its message added to errors.
        /// </summary>
        internal VideoSetInfo(string path, List<string> errors)
        {
            FilePath = path;
            HashIni ini = Profile.ReadAll(path, true);
            Profile.GetString(SECTION, "Title", string.Empty, out Title, ini);
            string[] entries;
            Profile.GetStringArray(SECTION, "Video", out entries, ini);
            foreach (string entry in entries ?? new string[0])
            {
                if (string.IsNullOrEmpty(entry))
                    continue;
                Entries.Add(entry);
                try
                {
                    Videos.Add(new VideoData(Path.Combine(Folder, entry)));
                }
                catch (Exception ex)
                {
                    errors.Add(entry + " : " + ex.Message);
                }
            }
        }

        internal string Folder
        {
            get { return Path.GetDirectoryName(Path.GetFullPath(FilePath)); }
        }

        internal void Save()
        {
            HashIni ini = Profile.ReadAll(FilePath, false);
            Profile.WriteString(SECTION, "Title", Title, ini);
            Profile.WriteStringArray(SECTION, "Video", Entries.ToArray(), ini);
            Profile.WriteAll(FilePath, ini);
            Modified = false;
        }
    }

    /// <summary>The user's own data for a video set; FormMain declares a field of it and keeps nothing in it yet.</summary>
    internal class VideoSetUserInfo
    {
    }
}
