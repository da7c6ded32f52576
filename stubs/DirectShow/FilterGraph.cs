// Stand-in for the DirectShow media engine: a silent clock-driven filter graph that reads RIFF (WAV/AVI) headers and paints a plain black frame.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DirectShow
{
    public enum FilterState { Stopped, Paused, Running }

    public class FilterGraph : IDisposable
    {
        readonly Stopwatch clock = new Stopwatch();
        readonly Timer timer = new Timer { Interval = 250 };
        long basePosition;
        double rate = 1.0;
        int volume;
        Control owner;
        VideoWindow window;
        Rectangle videoRect;

        public string FileName { get; }
        public long Duration { get; private set; } = -1;
        public Size VideoSize { get; private set; } = Size.Empty;
        public FilterState State { get; private set; } = FilterState.Stopped;
        public event EventHandler Complete;

        public FilterGraph(string file)
        {
            if (file == null || !File.Exists(file)) throw new FileNotFoundException("Media file not found.", file);
            FileName = file;
            try { ReadRiff(file); }
            catch (Exception) { Duration = -1; VideoSize = Size.Empty; }
            timer.Tick += OnTick;
        }

        // Walks the RIFF chunks: WAV gives the data size and byte rate, AVI its main header (avih in the first LIST 'hdrl').
        void ReadRiff(string file)
        {
            using (var r = new BinaryReader(File.OpenRead(file)))
            {
                long length = r.BaseStream.Length;
                if (length < 12 || Id(r) != "RIFF") return;
                long end = Math.Min(length, 8 + (long)r.ReadUInt32());
                string form = Id(r);
                if (form == "WAVE")
                {
                    long byteRate = 0, dataSize = -1;
                    WalkChunks(r, 12, end, (id, start, size) =>
                    {
                        if (id == "fmt " && size >= 16) { r.ReadUInt16(); r.ReadUInt16(); r.ReadUInt32(); byteRate = r.ReadUInt32(); }
                        else if (id == "data") dataSize = Math.Min(size, length - start);
                        return true;
                    });
                    if (byteRate > 0 && dataSize >= 0) Duration = dataSize * 10000000L / byteRate;
                }
                else if (form == "AVI ")
                {
                    WalkChunks(r, 12, end, (id, start, size) =>
                    {
                        if (id != "LIST" || size < 4 || Id(r) != "hdrl") return true;
                        WalkChunks(r, start + 4, Math.Min(end, start + size), (id2, start2, size2) =>
                        {
                            if (id2 != "avih" || size2 < 40) return true;
                            uint usPerFrame = r.ReadUInt32();
                            r.ReadUInt32(); r.ReadUInt32(); r.ReadUInt32();
                            uint frames = r.ReadUInt32();
                            r.ReadUInt32(); r.ReadUInt32(); r.ReadUInt32();
                            int w = r.ReadInt32(), h = r.ReadInt32();
                            Duration = (long)frames * usPerFrame * 10;
                            if (w > 0 && h > 0) VideoSize = new Size(w, h);
                            return false;
                        });
                        return false;
                    });
                }
            }
        }

        // Calls visit(id, dataStart, size) with the reader at dataStart; stops when visit returns false.
        static void WalkChunks(BinaryReader r, long pos, long end, Func<string, long, long, bool> visit)
        {
            while (pos + 8 <= end)
            {
                r.BaseStream.Position = pos;
                string id = Id(r);
                long size = r.ReadUInt32();
                if (!visit(id, pos + 8, size)) return;
                pos += 8 + size + (size & 1);
            }
        }

        static string Id(BinaryReader r) => Encoding.ASCII.GetString(r.ReadBytes(4));

        public long Position
        {
            get
            {
                long p = basePosition;
                if (State == FilterState.Running) p += (long)(clock.Elapsed.Ticks * rate);
                return Clamp(p);
            }
            set
            {
                basePosition = Clamp(value);
                if (State == FilterState.Running) clock.Restart();
                window?.Invalidate();
            }
        }

        long Clamp(long p)
        {
            if (p < 0) return 0;
            return Duration >= 0 && p > Duration ? Duration : p;
        }

        public double Rate
        {
            get => rate;
            set
            {
                if (State == FilterState.Running) { basePosition = Position; clock.Restart(); }
                rate = value;
            }
        }

        // Attenuation in hundredths of a decibel: -10000 (silent) to 0 (full). Nothing is heard either way.
        public int Volume
        {
            get => volume;
            set => volume = Math.Max(-10000, Math.Min(0, value));
        }

        public void Run()
        {
            if (State == FilterState.Running) return;
            State = FilterState.Running;
            clock.Restart();
            timer.Start();
            window?.Invalidate();
        }

        public void Pause() => Halt(FilterState.Paused);

        // Like the real engine, Stop keeps the position; the caller seeks to 0 itself.
        public void Stop() => Halt(FilterState.Stopped);

        void Halt(FilterState state)
        {
            basePosition = Position;
            State = state;
            clock.Reset();
            timer.Stop();
            window?.Invalidate();
        }

        void OnTick(object sender, EventArgs e)
        {
            if (State != FilterState.Running) { timer.Stop(); return; }
            if (Duration >= 0 && Position >= Duration)
            {
                basePosition = Duration;
                Halt(FilterState.Paused);
                Complete?.Invoke(this, EventArgs.Empty);
                return;
            }
            window?.Invalidate();
        }

        public Control Owner
        {
            get => owner;
            set
            {
                if (value == owner) return;
                if (window != null) owner?.Controls.Remove(window);
                owner = value;
                if (owner == null) return;
                if (window == null) window = new VideoWindow(this) { Bounds = videoRect };
                owner.Controls.Add(window);
                window.BringToFront();
            }
        }

        public Rectangle VideoRect
        {
            get => videoRect;
            set { videoRect = value; if (window != null) window.Bounds = value; }
        }

        public Bitmap GetCurrentImage()
        {
            if (VideoSize.IsEmpty) return null;
            var bmp = new Bitmap(VideoSize.Width, VideoSize.Height);
            using (var g = Graphics.FromImage(bmp)) DrawFrame(g, new Rectangle(Point.Empty, VideoSize), SystemFonts.DefaultFont);
            return bmp;
        }

        // The plain frame: black, with the file name and the position (mm:ss) in white.
        void DrawFrame(Graphics g, Rectangle r, Font font)
        {
            g.Clear(Color.Black);
            var t = TimeSpan.FromTicks(Position);
            string text = Path.GetFileName(FileName) + "\n" + $"{(int)t.TotalMinutes:00}:{t.Seconds:00}";
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(text, font, Brushes.White, r, format);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            clock.Reset();
            if (window != null)
            {
                owner?.Controls.Remove(window);
                window.Dispose();
                window = null;
            }
        }

        sealed class VideoWindow : Panel
        {
            readonly FilterGraph graph;

            public VideoWindow(FilterGraph graph)
            {
                this.graph = graph;
                BackColor = Color.Black;
                ForeColor = Color.White;
                DoubleBuffered = true;
                SetStyle(ControlStyles.ResizeRedraw, true);
            }

            protected override void OnPaint(PaintEventArgs e) => graph.DrawFrame(e.Graphics, ClientRectangle, Font);
        }
    }
}
