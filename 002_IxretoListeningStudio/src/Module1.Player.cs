using System;
using System.Drawing;
using System.Windows.Forms;
using DirectShow;
using Ixreto;
using Ixreto.ListeningStudio;

/// <summary>
/// Module1's media half: the graph of the media now loaded (the DirectShow stand-in), its state
/// and the position timer.
/// </summary>
internal partial class Module1
{
    /// <summary>The id of the media now loaded; a new one per load.</summary>
    internal static int playId_;
    /// <summary>The paused position in 100-ns units.</summary>
    internal static long pausedPosition_;
    internal static MEDIA_APP_STATE mediaState_ = MEDIA_APP_STATE.MAS_NONE;
    /// <summary>The graph of the media now loaded; null when nothing is.</summary>
    internal static FilterGraph graph_;
    /// <summary>The hook handles; no hook is installed on this machine, so they stay null.</summary>
    internal unsafe static HHOOK__* callWndRetHook_;
    internal unsafe static HHOOK__* otherHook_;

    static Timer positionTimer_;

    /// <summary>The playing position in ms from the graph.</summary>
    internal static int GetGraphPositionMilliseconds()
    {
        return graph_ == null ? 0 : (int)(graph_.Position / 10000);
    }

    internal static MEDIA_APP_STATE GetMediaState()
    {
        if (graph_ == null)
            return MEDIA_APP_STATE.MAS_NONE;
        switch (mediaState_)
        {
            case MEDIA_APP_STATE.MAS_PLAYING:
            case MEDIA_APP_STATE.MAS_PAUSED:
                return mediaState_;
            default:
                return MEDIA_APP_STATE.MAS_STOPPED;
        }
    }

    /// <summary>Non-zero when a frame can be taken.</summary>
    internal static int CanCopyImage()
    {
        return (graph_ != null && !graph_.VideoSize.IsEmpty) ? 1 : 0;
    }

    /// <summary>Puts the current frame on the clipboard, which keeps it: Mono's clipboard hands it out when asked.</summary>
    internal static void CopyImageToClipboard()
    {
        Clipboard.SetImage(graph_.GetCurrentImage());
    }

    /// <summary>Starts or stops the position timer, which hands each tick to the main form.</summary>
    internal static void EnablePositionTimer(bool start)
    {
        if (positionTimer_ == null)
        {
            positionTimer_ = new Timer();
            positionTimer_.Interval = 50;
            positionTimer_.Tick += delegate { FormMain.theInstance_.OnPositionTimer(); };
        }
        positionTimer_.Enabled = start;
    }

    /// <summary>
    /// Lays the video out in the panel: window size stretches it over the panel, original size
    /// centres it at its frame size, original ratio gives the largest fit that keeps its ratio.
    /// </summary>
    internal unsafe static void LayoutVideo(HWND__* panel, VideoSizeAndPos sp)
    {
        Control owner = Control.FromHandle((IntPtr)panel);
        if (graph_ == null || owner == null)
            return;
        Size client = owner.ClientSize;
        Size frame = graph_.VideoSize;
        Rectangle rect = new Rectangle(Point.Empty, client);
        if (!frame.IsEmpty && sp == VideoSizeAndPos.enum_videosp_originalsize)
        {
            rect = new Rectangle((client.Width - frame.Width) / 2, (client.Height - frame.Height) / 2, frame.Width, frame.Height);
        }
        else if (!frame.IsEmpty && sp == VideoSizeAndPos.enum_videosp_originalratio)
        {
            int width = client.Width;
            int height = MulDiv(width, frame.Height, frame.Width);
            if (height > client.Height)
            {
                height = client.Height;
                width = MulDiv(height, frame.Width, frame.Height);
            }
            rect = new Rectangle((client.Width - width) / 2, (client.Height - height) / 2, width, height);
        }
        graph_.Owner = owner;
        graph_.VideoRect = rect;
    }

    /// <summary>True when the OS version is major.minor or later.</summary>
    internal unsafe static bool IsWindowsVersionOrGreater(uint major, uint minor, uint sp)
    {
        _OSVERSIONINFOA info = new _OSVERSIONINFOA();
        info.dwOSVersionInfoSize = (uint)sizeof(_OSVERSIONINFOA);
        if (GetVersionExA(&info) == 0)
            return false;
        return info.dwMajorVersion > major || (info.dwMajorVersion == major && info.dwMinorVersion >= minor);
    }

    internal static void PlayOrPause()
    {
        if (graph_ == null)
            return;
        if (mediaState_ == MEDIA_APP_STATE.MAS_PLAYING)
        {
            graph_.Pause();
            pausedPosition_ = graph_.Position;
            mediaState_ = MEDIA_APP_STATE.MAS_PAUSED;
        }
        else
        {
            graph_.Run();
            mediaState_ = MEDIA_APP_STATE.MAS_PLAYING;
        }
    }

    /// <summary>Sets the graph's attenuation for a volume of 0 to 100; 0 is silent.</summary>
    internal static void SetSoundVolume(int v)
    {
        if (graph_ != null)
            graph_.Volume = v <= 0 ? -10000 : VolumeToAttenuation(v);
    }

    /// <summary>Loads a file into a new graph with a new id; throws when it can't be opened.</summary>
    internal static void OpenMedia(string file)
    {
        CloseMedia();
        graph_ = new FilterGraph(file);
        ++playId_;
        pausedPosition_ = 0;
        mediaState_ = MEDIA_APP_STATE.MAS_STOPPED;
    }

    internal static void CloseMedia()
    {
        EnablePositionTimer(false);
        if (graph_ != null)
            graph_.Dispose();
        graph_ = null;
        mediaState_ = MEDIA_APP_STATE.MAS_NONE;
    }

    internal static void SeekMilliseconds(int ms)
    {
        graph_.Position = ms * 10000L;
        pausedPosition_ = graph_.Position;
    }

    internal static void StopMedia()
    {
        graph_.Stop();
        SeekMilliseconds(0);
        mediaState_ = MEDIA_APP_STATE.MAS_STOPPED;
    }
}
