/*
 * Exercises subtitle navigation, find, fill-in-the-blank listening tests, hints, export, caption
 * copy and caption font size on the demo set through PlaybackTests.Play. In the demo's first video
 * one line ends near 900 ms and a second runs from 1000 ms to about 1900 ms; the seeks and
 * expected captions follow these times. A listening test pauses at the end of a line and waits for
 * an answer. PlayToLineEnd gets there with one timer tick inside the line, a seek 50 ms past its
 * end and a second tick.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixreto.ListeningStudio;
using Xunit;

/// <summary>Subtitles and listening tests: lines, find, blanking, answers, hint, save, copy, font.</summary>
public class SubtitlesTests
{
    const string FillBlank = "vslisteningTestFillBlankNowToolStripMenuItem_Click";

    static string Caption(FormMain form) => form.GetCaptionForm().textMain.Text;
    static ListView Subs(FormMain form) => Ui.Field<ListView>(form, "subsList_");
    static TextBox Answer(FormMain form) => Ui.Field<ScreenForm>(form, "screenForm_").textBoxAnswer;
    static int Ms() => (int)(Module1.graph_.Position / 10000);
    static void Click(FormMain form, string handler) => Ui.Invoke(form, handler, form, EventArgs.Empty);

    /// <summary>Plays past the end of the current line of a listening test, which then waits for the answer.</summary>
    static void PlayToLineEnd(FormMain form, int end)
    {
        // The first tick lets the form take the line as current before the seek past its end.
        form.OnPositionTimer();
        Module1.SeekMilliseconds(end + 50);
        form.OnPositionTimer();
        Assert.Equal(MEDIA_APP_STATE.MAS_PAUSED, Module1.GetMediaState());
    }

    [Fact]
    public void JumpsToTheNextAndPreviousLine()
    {
        PlaybackTests.Play(new[] { 0 }, form =>
        {
            // Each tuple gives the direction, the expected start in ms and the caption. The
            // selected subtitle row is start/1000, so row 0 or row 1.
            foreach (var step in new[] { ("Next", 0, "The cat sat on the mat."), ("Next", 1000, "And the dog ran away!"), ("Prev", 0, "The cat sat on the mat.") })
            {
                Click(form, "jumpTo" + step.Item1 + "LineToolStripMenuItem_Click");
                Assert.InRange(Ms(), step.Item2, step.Item2 + 200);
                Assert.Equal(step.Item3, Caption(form));
                Assert.Equal(new[] { step.Item2 / 1000 }, Subs(form).SelectedIndices.Cast<int>());
            }
        });
    }

    [Theory]
    [InlineData("CAT", 0, new string[0])]
    [InlineData("zebra", 1, new[] { "'zebra' was not found." })]
    public void FindsInTheSubtitlesAfterTheSelectedLine(string findee, int line, string[] alerts)
    {
        PlaybackTests.Play(new[] { 0 }, form =>
        {
            Click(form, "stopToolStripMenuItem_Click");
            Subs(form).Items[1].Selected = true;
            var seen = Ui.WithDialogs(() => Click(form, "findInSubtitlesToolStripMenuItem_Click"), d =>
            {
                // The find prompt is a FieldsDialog whose first text box takes the search term;
                // any other dialog is a message box and is closed with OK.
                if (d is FieldsDialog)
                {
                    d.Controls.OfType<TextBox>().First().Text = findee;
                    ((FieldsDialog)d).btnOK.PerformClick();
                }
                else
                    d.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "Find in Subtitles" }.Concat(alerts), seen);
            Assert.Equal(new[] { line }, Subs(form).SelectedIndices.Cast<int>());
        });
    }

    [Fact]
    public void FillBlankTestChecksTheAnswer()
    {
        // The L1 o.txt file is edited so the second line reads "dog's run", which gives it a word
        // with an apostrophe.
        string lvs = LsApp.MakeSet();
        string original = Path.Combine(Path.GetDirectoryName(lvs), "L1", "o.txt");
        File.WriteAllText(original, File.ReadAllText(original).Replace("dog ran", "dog's run"));
        PlaybackTests.Play(new[] { 0 }, form =>
        {
            PlayToLineEnd(form, 900);
            // The blanked caption keeps 'The', 'the' and the punctuation, and replaces every
            // letter of the other words with an underscore.
            Assert.Equal("The ___ ___ __ the ___.", Caption(form));
            Answer(form).Text = "the cat sat on a mat";
            // The wrong answer ('a mat') returns false, rewinds to the line start and plays the
            // line again with the blanks still shown.
            Assert.False(form.CheckAnswer());
            Assert.InRange(Ms(), 0, 200);
            Assert.Equal(MEDIA_APP_STATE.MAS_PLAYING, Module1.GetMediaState());
            Assert.Equal("The ___ ___ __ the ___.", Caption(form));

            // Right while the line plays again: it is shown and not asked again at its end.
            form.OnPositionTimer();
            // Case, punctuation and extra spaces are ignored, so this answer matches.
            Answer(form).Text = "THE cat sat,  on the mat";
            Assert.True(form.CheckAnswer());
            Assert.Equal("The cat sat on the mat.", Caption(form));
            Assert.Equal("The cat sat on the mat.", Subs(form).Items[0].SubItems[2].Text);
            // Only the answered line is revealed in the subtitle list; the other line keeps its
            // blanks, with the apostrophe shown.
            Assert.Equal("And the ___'_ ___ ____!", Subs(form).Items[1].SubItems[2].Text);
            // Passing the end of the answered line again does not pause.
            Module1.SeekMilliseconds(500);
            form.OnPositionTimer();
            Module1.SeekMilliseconds(950);
            form.OnPositionTimer();
            Assert.Equal(MEDIA_APP_STATE.MAS_PLAYING, Module1.GetMediaState());

            // An apostrophe left out is no mistake.
            Module1.SeekMilliseconds(1000);
            PlayToLineEnd(form, 1900);
            // 'dogs' is accepted for "dog's".
            Answer(form).Text = "and the dogs run away";
            Assert.True(form.CheckAnswer());
        }, lvs, FillBlank);
    }

    [Fact]
    public void HintAddsTheNextLetter()
    {
        PlaybackTests.Play(new[] { 0 }, form =>
        {
            PlayToLineEnd(form, 900);
            // From 'the c' the hint supplies the next letter of the line and uses the line's own
            // capital, giving 'The ca'.
            Answer(form).Text = "the c";
            Click(form, "supplyHintToolStripMenuItem_Click");
            Assert.Equal("The ca", Answer(form).Text);
        }, null, FillBlank);
    }

    [Fact]
    public void WritesTheSubtitlesAsShown()
    {
        // Video 1 is played with every line blanked. The written file has one row per subtitle:
        // start and end as mm:ss, a tab, then the text as shown, each row ending in \r\n.
        PlaybackTests.Play(new[] { 1 }, form =>
        {
            string path = Path.Combine(Ui.TempFolder(), "subs.txt");
            form.WriteSubtitles(path);
            Assert.Equal("00:00 - 00:00\t____ _______, ________.\r\n00:01 - 00:01\t___ ___ ___ _____?\r\n", File.ReadAllText(path));
        }, null, "vslisteningTestAllNowToolStripMenuItem_Click");
    }

    [Fact]
    public void CopiesTheCaptionSelectionWhenAsked()
    {
        PlaybackTests.Play(new[] { 0 }, form =>
        {
            // After the jump the caption is 'The cat sat on the mat.', so 3 characters at offset 4
            // are 'cat'. The mouse-up handler is invoked by reflection; while the copy option is
            // unchecked the clipboard keeps 'before'.
            Click(form, "jumpToNextLineToolStripMenuItem_Click");
            CaptionForm caption = form.GetCaptionForm();
            caption.textMain.Select(4, 3);
            var up = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            Clipboard.SetText("before");
            form.copySelectedTextToolStripMenuItem.Checked = false;
            Ui.Invoke(caption, "textMain_MouseUp", caption.textMain, up);
            Assert.Equal("before", Clipboard.GetText());
            form.copySelectedTextToolStripMenuItem.Checked = true;
            Ui.Invoke(caption, "textMain_MouseUp", caption.textMain, up);
            Assert.Equal("cat", Clipboard.GetText());
        });
    }

    [Theory]
    [InlineData("bigger", 18f, 20f)]
    [InlineData("bigger", 72f, 72f)]
    [InlineData("smaller", 8f, 6f)]
    [InlineData("smaller", 6f, 6f)]
    public void ChangesTheCaptionFontWithinBounds(string handler, float size, float expected)
    {
        // Bigger adds 2 pt up to 72, and smaller takes 2 pt off down to 6: 18 becomes 20 and 8
        // becomes 6, while 72 and 6 stay as they are.
        PlaybackTests.Play(new int[0], form =>
        {
            TextBox text = form.GetCaptionForm().textMain;
            text.Font = new Font(text.Font.FontFamily, size);
            Click(form, handler + "FontToolStripMenuItem_Click");
            Assert.Equal(expected, text.Font.SizeInPoints);
            // The options dialog's caption font follows only a real change. At a bound the size
            // does not change, and the dialog's font is not at that bound.
            Assert.Equal(expected != size, form.dlgOptions_.textCaptionFont.Font.SizeInPoints == expected);
        }, null, null);
    }
}
