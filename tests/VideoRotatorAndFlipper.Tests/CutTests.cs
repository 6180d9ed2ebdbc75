/*
 * Checks cutting in two ways. One test sets start and end in frmVideoTime during an add, converts,
 * and checks the output's length with ffprobe. The other drives frmVideoTime directly with bad
 * times and counts the messages it shows. SetTime types a time into a TimeUpDownControl and
 * presses the button beside it to apply it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    public class CutTests
    {
        private static void SetTime(frmVideoTime dialog, string field, string button, string text)
        {
            OpenVideoTests.Field<TimeUpDownControl>(dialog, field).Text = text;
            OpenVideoTests.Field<Button>(dialog, button).PerformClick();
        }

        [Fact]
        public void CutTimesGiveAShorterOutput()
        {
            frmMain form = ConvertTests.OpenForConvert(TestApp.MakeClip("cut.mp4", 4));
            string output = Path.Combine(TestApp.Home, "cut_rotated.mp4");
            File.Delete(output);
            Timer answer = ConvertTests.Answer(f =>
            {
                ConvertTests.ChooseFormat(f, 0);
                frmVideoTime dialog = f as frmVideoTime;
                if (dialog == null) return;
                // Cutting from 1 s to 3 s on a 4 s clip should give an output of about 2 s, which
                // is checked within 1.9–2.1 s below.
                SetTime(dialog, "tudcStart", "btnStartMingus", "00:00:01.000");
                SetTime(dialog, "tudcEnd", "btnEndMingus", "00:00:03.000");
                // The check-image button is the one that accepts.
                OpenVideoTests.Field<Button>(dialog, "btnCancel").PerformClick();
            });
            try
            {
                OpenVideoTests.Field<ToolStripButton>(form, "tsbAddFiles").PerformClick();
                // The times chosen in the dialog reach the main form in milliseconds before the
                // convert starts.
                Assert.True(form.TimeWasSet);
                Assert.Equal(1000, form.StartTime);
                Assert.Equal(3000, form.EndTime);
                OpenVideoTests.Field<ToolStripButton>(form, "tsbConvert").PerformClick();
            }
            finally
            {
                answer.Dispose();
                form.Close();
                form.Dispose();
            }
            string duration = TestApp.Run("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + output + "\"");
            Assert.InRange(double.Parse(duration.Trim(), System.Globalization.CultureInfo.InvariantCulture), 1.9, 2.1);
        }

        [Fact]
        public void EndBeforeStartOrPastTheVideoIsRefusedAndTotalIsClamped()
        {
            List<string> messages = new List<string>();
            Timer answer = ConvertTests.Answer(f =>
            {
                if (f is frmVideoTime) return;
                messages.Add(f.Text);
                f.Close();
            });
            // The dialog starts at 2000 and ends at 3000, and the clamping below shows 4000 is the
            // upper bound.
            frmVideoTime dialog = new frmVideoTime(TestApp.MakeClip("cut.mp4", 4), 2000, 3000, 4000);
            dialog.Show();
            try
            {
                // An end of 1 s, before the 2 s start, is refused with one message, and tbEndTime
                // keeps 3000.
                SetTime(dialog, "tudcEnd", "btnEndMingus", "00:00:01.000");
                Assert.Single(messages);
                Assert.Equal(3000, dialog.tbEndTime.Value);

                // A start of 9 s, past the 4 s bound, is refused too and leaves tbStartTime at
                // 2000.
                SetTime(dialog, "tudcStart", "btnStartMingus", "00:00:09.000");
                Assert.Equal(2, messages.Count);
                Assert.Equal(2000, dialog.tbStartTime.Value);

                OpenVideoTests.Field<TimeUpDownControl>(dialog, "tudcStart").Text = "00:00:02.000";
                TimeUpDownControl total = OpenVideoTests.Field<TimeUpDownControl>(dialog, "tudcTotal");
                // A total of 5 s from a 2 s start would end at 7 s. Pressing Enter clamps the end
                // to 4000 and writes back the total actually left, 2 s.
                total.Text = "00:00:05.000";
                OpenVideoTests.Call(dialog, "tudcTotal_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal(4000, dialog.tbEndTime.Value);
                Assert.Equal("00:00:02.000", total.Text);
                // Text that is not a time gives a third message.
                total.Text = "two seconds";
                OpenVideoTests.Call(dialog, "tudcTotal_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Single(messages.Skip(2));

                // With the end equal to the start, accepting shows a fourth message and leaves
                // DialogResult at None, so the dialog stays open.
                dialog.tbEndTime.Value = 2000;
                OpenVideoTests.Field<Button>(dialog, "btnCancel").PerformClick();
                Assert.Equal(4, messages.Count);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
            finally
            {
                answer.Dispose();
                dialog.Dispose();
            }
        }
    }
}
