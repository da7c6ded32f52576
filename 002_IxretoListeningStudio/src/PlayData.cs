using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ixreto.ListeningStudio
{
    /// <summary>How one playlist item is played.</summary>
    public class DetailPlayInfo
    {
        internal PlayMode Mode;
        internal bool IsRepeat;
        internal bool IsRepeatWithMute;
        internal int RepeatCount = 3;
        internal bool IsUseSmallVideo;
        internal bool IsSoundOnly;
        /// <summary>Percent of the normal speed.</summary>
        internal int PlaybackRate = 100;

        internal DetailPlayInfo(PlayMode mode)
        {
            Mode = mode;
        }

        internal DetailPlayInfo Clone()
        {
            return (DetailPlayInfo)MemberwiseClone();
        }
    }

    /// <summary>One playlist item: a video and how it is played.</summary>
    internal class PlayListData
    {
        internal readonly VideoData Video;
        internal DetailPlayInfo Detail;

        internal PlayListData(VideoData video, DetailPlayInfo detail)
        {
            Video = video;
            Detail = detail;
        }
    }

    /// <summary>One timed line: OriginalFile's line with TimingFile's "start,end" in ms.</summary>
    internal class LinePartInfo
    {
        internal int Index;
        internal int Start;
        internal int End;
        internal string Text;

        /// <summary>
        /// Reads a video's lines; a timing line that does not parse, or a missing file, ends the
        /// list there.
        /// </summary>
        internal static LinePartInfo[] Load(VideoData video)
        {
            List<LinePartInfo> lines = new List<LinePartInfo>();
            string timing = video.GetFullPath(video.TimingFile);
            string original = video.GetFullPath(video.OriginalFile);
            if (timing == null || original == null || !File.Exists(timing) || !File.Exists(original))
                return lines.ToArray();
            string[] times = File.ReadAllLines(timing, Encoding.UTF8);
            string[] texts = File.ReadAllLines(original, Encoding.UTF8);
            for (int i = 0; i < times.Length && i < texts.Length; ++i)
            {
                string[] parts = times[i].Split(',');
                int start, end;
                if (parts.Length < 2 || !int.TryParse(parts[0].Trim(), out start) || !int.TryParse(parts[1].Trim(), out end))
                    break;
                lines.Add(new LinePartInfo { Index = i, Start = start, End = end, Text = texts[i] });
            }
            return lines.ToArray();
        }
    }

    /// <summary>What plays now: the item, its lines and the repeat state.</summary>
    internal class PlayingInfo
    {
        internal readonly PlayListData Item;
        internal readonly int PlayID;
        internal readonly LinePartInfo[] Lines;
        /// <summary>The percent of the user's volume sent to the engine: 0 while a muted repeat plays.</summary>
        internal int MaxVolume = 100;
        /// <summary>The line being repeated and how often it has played.</summary>
        internal int RepeatLine = -1;
        internal int RepeatDone;
        /// <summary>The line of a listening test answered last; it is not asked again while it plays on.</summary>
        internal int AnsweredLine = -1;

        internal PlayingInfo(PlayListData item, int playID)
        {
            Item = item;
            PlayID = playID;
            Lines = LinePartInfo.Load(item.Video);
        }

        internal PlayMode Mode
        {
            get { return Item.Detail.Mode; }
        }

        internal bool IsListening
        {
            get { return Mode == PlayMode.FillBlack || Mode == PlayMode.All; }
        }
    }
}
