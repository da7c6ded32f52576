using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Ixreto.ListeningStudio
{
    /// <summary>Pauses playback for the scope when told to, and plays again at its end.</summary>
    internal sealed class TempPause : IDisposable
    {
        readonly bool paused_;

        public TempPause(bool pause)
        {
            paused_ = pause;
            if (pause)
                Module1.PlayOrPause();
        }

        public void Dispose()
        {
            if (paused_ && Module1.sd() == MEDIA_APP_STATE.MAS_PAUSED)
                Module1.PlayOrPause();
        }
    }

    /// <summary>Shows the wait cursor for the scope.</summary>
    internal sealed class WaitCursor : IDisposable
    {
        readonly Cursor old_ = Cursor.Current;

        public WaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = old_;
        }
    }

    /// <summary>Holds a list view's redrawing for the scope.</summary>
    internal sealed class WindowLocker : IDisposable
    {
        readonly ListView lv_;

        public WindowLocker(ListView lv)
        {
            lv_ = lv;
            lv_.BeginUpdate();
        }

        public void Dispose()
        {
            lv_.EndUpdate();
        }
    }

    /// <summary>The program's texts: the UI culture's translation where one exists, else the text.</summary>
    internal static class ResUtil
    {
        static readonly ResourceManager rm_ = new ResourceManager("Ixreto.ListeningStudio.Strings", typeof(ResUtil).Assembly);

        public static string getString(string s)
        {
            return rm_.GetString(s, Thread.CurrentThread.CurrentUICulture) ?? s;
        }
    }
}
