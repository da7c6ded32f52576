using System;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

internal delegate void InvokeVVDelegate();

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
            if (paused_ && Module1.GetMediaState() == MEDIA_APP_STATE.MAS_PAUSED)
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

    internal static class Extensions
    {
        public static ToolStripItem clone(this ToolStripItem item)
        {
            return Module1.CloneToolStripItem(item);
        }

        public static int Clamp(this int val, int minimum, int maximum)
        {
            return Module1.Clamp(val, minimum, maximum);
        }
    }

    internal static class StaticVals
    {
        /// <summary>A bracketed accelerator such as "(&amp;F)".</summary>
        internal static readonly Regex bracketedAccelerator_ = new Regex(@"\(&.\)");
    }
}
