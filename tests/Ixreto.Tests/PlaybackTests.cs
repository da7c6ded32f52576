/*
 * Drives the main form through its menu handlers by reflection and checks the media graph held in
 * Module1's static state. Every test goes through Play, which starts the app on a set, selects
 * rows in the video list, optionally invokes a handler, runs the check and always closes the form.
 * Positions are set with Module1.SeekMilliseconds, and the form's OnPositionTimer is called by
 * hand so the form reacts at a chosen moment instead of waiting for its own timer. MakeAviSet
 * swaps the set's second video for an AVI file so that layout and image copy have a picture to
 * work on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixreto.ListeningStudio;
using Xunit;

/// <summary>Playback: the playlist, line repeat, rate, volume, layouts and Copy Image.</summary>
public class PlaybackTests
{
    /// <summary>Starts the demo set (or lvs), selects the videos, clicks handler (none when null), runs check, closes.</summary>
    internal static void Play(int[] videos, Action<FormMain> check, string lvs = null, string handler = "vsplayToolStripMenuItem_Click")
    {
        // The first argument is left null here, where StartupTests passes its settings folder; a
        // null lvs starts a freshly made demo set.
        FormMain form = LsApp.Start(null, lvs ?? LsApp.MakeSet());
        try
        {
            ListView list = Ui.Field<ListView>(form, "videosList_");
            // Clearing first makes the selection exactly the given indices. An empty array leaves
            // nothing selected, which PlayWithNothingSelectedSaysSo relies on.
            list.SelectedItems.Clear();
            foreach (int i in videos)
                list.Items[i].Selected = true;
            // A null handler leaves the form idle, so the check can do its own setup (such as the
            // repeat count) before starting playback itself.
            if (handler != null)
                Ui.Invoke(form, handler, form, EventArgs.Empty);
            check(form);
        }
        finally
        {
            // Close runs even when an assertion in check throws, so a failing test does not leave
            // a form or graph behind for the next test.
            LsApp.Close(form);
        }
    }

    static ListView Playlist(FormMain form) => Ui.Field<ListView>(form, "playlistList_");
    static PlayingInfo Current(FormMain form) => Ui.Field<PlayingInfo>(form, "currentPlaying_");
    /// <summary>
    /// Position is divided by 10000 to give milliseconds, so it counts 100 ns units: 9,500,000
    /// gives 950.
    /// </summary>
    static int Ms() => (int)(Module1.graph_.Position / 10000);

    /// <summary>The demo set whose second video is an AVI of 320x240, 2 s long.</summary>
    static string MakeAviSet()
    {
        // Points the second line set's info.ini at v.avi instead of v.wav, then writes that file
        // next to the ini.
        string lvs = LsApp.MakeSet();
        string info = Path.Combine(Path.GetDirectoryName(lvs), "L2", "info.ini");
        File.WriteAllText(info, File.ReadAllText(info).Replace("v.wav", "v.avi"));
        // Only a RIFF header is written, with no frame data; each int written after a tag is the
        // byte count of what follows it.
        using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(Path.GetDirectoryName(info), "v.avi"))))
        {
            w.Write("RIFF".ToCharArray()); w.Write(80); w.Write("AVI LIST".ToCharArray()); w.Write(68);
            w.Write("hdrlavih".ToCharArray()); w.Write(56);
            foreach (int v in new[] { 40000, 0, 0, 0, 50, 0, 1, 0, 320, 240, 0, 0, 0, 0 })
                w.Write(v);
        }
        return lvs;
    }

    [Fact]
    public void PlaysTheSelectedVideosInTurnAndStopsAfterTheLast()
    {
        // Video 0 plays from L1 and video 1 from L2. Seeking to 2000 ms, past each file's end, is
        // what moves the playlist on.
        Play(new[] { 0, 1 }, form =>
        {
            Assert.Equal(2, Playlist(form).Items.Count);
            Assert.EndsWith(Path.Combine("L1", "v.wav"), Module1.graph_.FileName);
            Assert.Equal(MEDIA_APP_STATE.MAS_PLAYING, Module1.GetMediaState());
            Module1.SeekMilliseconds(2000);
            // WaitFor polls because the move to the next item does not finish inside the seek;
            // graph_ can be null in between, hence the null check.
            Assert.True(LsApp.WaitFor(() => Module1.graph_ != null && Module1.graph_.FileName.EndsWith(Path.Combine("L2", "v.wav"))));
            Assert.Equal(MEDIA_APP_STATE.MAS_PLAYING, Module1.GetMediaState());
            Module1.SeekMilliseconds(2000);
            // After the last item the graph is released and currentPlaying_ is cleared.
            Assert.True(LsApp.WaitFor(() => Module1.graph_ == null));
            Assert.Null(Current(form));
        });
    }

    [Theory]
    [InlineData("vsplayRepeatToolStripMenuItem_Click", false)]
    [InlineData("vsplayRepeatWithMuteToolStripMenuItem_Click", true)]
    public void RepeatsALineTheCountedTimesThenMovesOn(string handler, bool mute)
    {
        // No handler is passed to Play, so the repeat count can be set to 3 through the RC3 item
        // before the repeat mode starts.
        Play(new[] { 0 }, f =>
        {
            Ui.Invoke(f, "toolStripMenuItemRepeatCount_ClickCommon", Ui.Field<ToolStripItem>(f, "toolStripMenuItemRC3"), EventArgs.Empty);
            Ui.Invoke(f, handler, f, EventArgs.Empty);
            // full is the attenuation for the form's own volume, which unmuted playback must
            // return to.
            int full = Module1.VolumeToAttenuation(f.SoundVolume);
            PlayingInfo pi = Current(f);
            Module1.SeekMilliseconds(850);
            f.OnPositionTimer();
            Assert.Equal(0, pi.RepeatLine);
            // With a count of 3, passes 1 and 2 each jump back to the line start; only the third
            // pass moves on.
            for (int played = 1; played < 3; ++played)
            {
                Module1.SeekMilliseconds(950);
                f.OnPositionTimer();
                Assert.InRange(Ms(), 0, 100);
                Assert.Equal(mute ? 0 : 100, pi.MaxVolume);
                Assert.Equal(mute ? -10000 : full, Module1.graph_.Volume);
                f.OnPositionTimer();
            }
            // On the third pass past the end, playback carries on into the next line, RepeatLine
            // goes back to -1 and full volume returns.
            Module1.SeekMilliseconds(950);
            f.OnPositionTimer();
            Assert.InRange(Ms(), 950, 1100);
            Assert.Equal(-1, pi.RepeatLine);
            Assert.Equal(100, pi.MaxVolume);
            Assert.Equal(full, Module1.graph_.Volume);

            // A plain Play afterwards plays each line once: the repeat does not carry over.
            Ui.Invoke(f, "vsplayToolStripMenuItem_Click", f, EventArgs.Empty);
            Module1.SeekMilliseconds(850);
            f.OnPositionTimer();
            Module1.SeekMilliseconds(950);
            f.OnPositionTimer();
            Assert.InRange(Ms(), 950, 1100);
        }, null, null);
    }

    [Theory]
    [InlineData("jumpToNextLineToolStripMenuItem_Click")]
    [InlineData("restartToolStripMenuItem_Click")]
    [InlineData("stopToolStripMenuItem_Click")]
    public void LeavingAMutedRepeatEndsIt(string handler)
    {
        // Started with the muted repeat at the default count. One pass past the line end mutes the
        // graph, and each leaving action must restore the volume and reset RepeatDone to 0.
        Play(new[] { 0 }, f =>
        {
            Module1.SeekMilliseconds(850);
            f.OnPositionTimer();
            Module1.SeekMilliseconds(950);
            f.OnPositionTimer();
            Assert.Equal(-10000, Module1.graph_.Volume);
            Ui.Invoke(f, handler, f, EventArgs.Empty);
            Assert.Equal(Module1.VolumeToAttenuation(f.SoundVolume), Module1.graph_.Volume);
            Assert.Equal(0, Current(f).RepeatDone);
        }, null, "vsplayRepeatWithMuteToolStripMenuItem_Click");
    }

    [Fact]
    public void RateMenuItemSetsTheGraphAndThePlaylistRow()
    {
        Play(new[] { 0 }, form =>
        {
            // The common rate handler reads the rate from its sender, so the 150 item is passed as
            // sender. The graph gets 1.5 and the playlist's sixth column shows 150%.
            Ui.Invoke(form, "playbackRatetoolStripMenuItemCommon_Click", Ui.Field<ToolStripItem>(form, "playbackRatetoolStripMenuItem150"), EventArgs.Empty);
            Assert.Equal(1.5, Module1.graph_.Rate);
            Assert.Equal("150%", Playlist(form).Items[0].SubItems[5].Text);
        });
    }

    [Theory]
    [InlineData("windowSizectxtMenuItem_Click", 0, 0, 640, 360)]
    [InlineData("originalSizectxtMenuItem_Click", 160, 60, 320, 240)]
    [InlineData("originalRatioctxtMenuItem_Click", 80, 0, 480, 360)]
    public void LaysTheVideoOutInThePanel(string handler, int x, int y, int width, int height)
    {
        // Video 1 of the AVI set is 320x240; the panel is undocked and fixed at 640x360. Window
        // size fills the panel. Original size centres the video at (640-320)/2=160 and
        // (360-240)/2=60. Original ratio scales it to the full height of 360 and a width of 480,
        // centred at x=80.
        Play(new[] { 1 }, form =>
        {
            Panel panel = Ui.Field<ScreenForm>(form, "screenForm_").panelMain;
            panel.Dock = DockStyle.None;
            panel.ClientSize = new Size(640, 360);
            Ui.Invoke(form, handler, form, EventArgs.Empty);
            Assert.Equal(new Rectangle(x, y, width, height), Module1.graph_.VideoRect);
        }, MakeAviSet());
    }

    [Fact]
    public void PlayWithNothingSelectedSaysSo()
    {
        foreach (string handler in new[] { "vsplayToolStripMenuItem_Click", "vsaddToPlaylistToolStripMenuItem_Click" })
        {
            List<string> seen = null;
            // Nothing is selected and no handler runs during Play. WithDialogs records the text of
            // each dialog shown while the handler runs, and both handlers must show exactly that
            // one message.
            Play(new int[0], form => seen = Ui.WithDialogs(() => Ui.Invoke(form, handler, form, EventArgs.Empty)), null, null);
            Assert.Equal(new[] { "Select the videos to play in the Video Set." }, seen);
        }
    }

    [Fact]
    public void PlaylistPropertyGivesTheRowsTheDialogsRate()
    {
        // Both videos are put on the playlist and only row 0 is selected. Its repeat flags are set
        // beforehand, so the test can check that OK in the property dialog keeps them while it
        // changes the rate.
        Play(new[] { 0, 1 }, form =>
        {
            Playlist(form).Items[0].Selected = true;
            DetailPlayInfo detail = Ui.Field<List<PlayListData>>(form, "playList_")[0].Detail;
            detail.IsRepeat = detail.IsRepeatWithMute = true;
            // The second delegate receives the dialog once it is shown; it sets the rate to 150
            // and clicks OK.
            Ui.WithDialogs(() => Ui.Invoke(form, "playlistplayPropertyToolStripMenuItem_Click", form, EventArgs.Empty), d =>
            {
                Ui.Field<NumericUpDown>(d, "udPlaybackRate").Value = 150;
                Ui.Field<Button>(d, "btnOK").PerformClick();
            });
            // Only the selected row changes; row 1 keeps 100%.
            Assert.Equal(new[] { "150%", "100%" }, new[] { Playlist(form).Items[0].SubItems[5].Text, Playlist(form).Items[1].SubItems[5].Text });
            Assert.Equal(150, Ui.Field<List<PlayListData>>(form, "playList_")[0].Detail.PlaybackRate);
            Assert.True(Ui.Field<List<PlayListData>>(form, "playList_")[0].Detail.IsRepeatWithMute);
            Assert.Equal(1.5, Module1.graph_.Rate);
        });
    }

    [Fact]
    public void AddToPlaylistAppendsWithoutStoppingWhatPlays()
    {
        Play(new[] { 0 }, form =>
        {
            // playId_ is read before the add. An unchanged id and a still-playing state show that
            // appending does not restart playback.
            int id = Module1.playId_;
            ListView videos = Ui.Field<ListView>(form, "videosList_");
            videos.SelectedItems.Clear();
            videos.Items[1].Selected = true;
            Ui.WithDialogs(() => Ui.Invoke(form, "vsaddToPlaylistToolStripMenuItem_Click", form, EventArgs.Empty));
            Assert.Equal(new[] { "Video 1", "Video 2" }, new[] { Playlist(form).Items[0].SubItems[1].Text, Playlist(form).Items[1].SubItems[1].Text });
            Assert.Equal(id, Module1.playId_);
            Assert.Equal(MEDIA_APP_STATE.MAS_PLAYING, Module1.GetMediaState());
        });
    }

    [Theory]
    [InlineData(1, new string[0])]
    [InlineData(0, new[] { "Could not take the image" })]
    public void CopyImagePutsTheFrameOnTheClipboard(int video, string[] alerts)
    {
        // Video 1 is the AVI and yields a frame; video 0 is the WAV and yields the alert instead.
        // Putting text on the clipboard first stops an image left over from earlier from passing
        // the check.
        Play(new[] { video }, form =>
        {
            Clipboard.SetText("before");
            Assert.Equal(alerts, Ui.WithDialogs(() => Ui.Invoke(form, "copyImagectxtMenuItem_Click", form, EventArgs.Empty)));
            Assert.Equal(video == 1, Clipboard.ContainsImage());
            // Copying the image does not pause playback.
            Assert.Equal(MEDIA_APP_STATE.MAS_PLAYING, Module1.GetMediaState());
        }, MakeAviSet());
    }
}
