/*
 * A time editor whose value lives only in the text box. Time parses and formats that text through
 * StringToMsecs and MsecsToString. The up/down number has no meaning of its own: each change
 * becomes a difference from the previous number, counted in seconds, added to the parsed time and
 * clamped at zero. Text that is not a time makes both Time and an arrow click throw
 * FormatException.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// A small time editor: the time as "HH:MM:SS.mmm" in a text box, with up/down arrows that
    /// move it by a second.
    /// </summary>
    public class TimeUpDownControl : UserControl
    {
        public NumericUpDown nUpDown = new NumericUpDown();
        public TextBox txtBox = new TextBox();

        public TimeUpDownControl()
        {
            // A wide range lets the arrows go on moving in either direction for a long time, since
            // only differences are used.
            nUpDown.Minimum = -1000000;
            nUpDown.Maximum = 1000000;
            nUpDown.Width = 18;
            nUpDown.Dock = DockStyle.Right;
            txtBox.Dock = DockStyle.Fill;
            txtBox.Text = MsecsToString(0);
            Controls.Add(txtBox);
            Controls.Add(nUpDown);
            Height = txtBox.PreferredHeight;
            nUpDown.ValueChanged += OnUpDownValueChanged;
        }

        private decimal lastUpDownValue;

        private void OnUpDownValueChanged(object sender, EventArgs e)
        {
            // From 3 to 4 gives a step of 1000 ms; typing 5 over 0 in the box gives 5000.
            int step = (int)(nUpDown.Value - lastUpDownValue) * 1000;
            lastUpDownValue = nUpDown.Value;
            // Clamped, so "00:00:00.500" minus one second becomes zero.
            Time = TimeSpan.FromMilliseconds(Math.Max(0, StringToMsecs(txtBox.Text) + step));
        }

        public override string Text
        {
            get { return txtBox.Text; }
            set { txtBox.Text = value; }
        }

        public TimeSpan Time
        {
            get { return TimeSpan.FromMilliseconds(StringToMsecs(txtBox.Text)); }
            set { txtBox.Text = MsecsToString((int)value.TotalMilliseconds); }
        }

        /// <summary>
        /// 83456 gives "00:01:23.456".
        /// </summary>
        public static string MsecsToString(int msecs)
        {
            TimeSpan ts = TimeSpan.FromMilliseconds(msecs);
            // TotalHours keeps hours past 23: 90000000 ms gives "25:00:00.000".
            return ((int)ts.TotalHours).ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00") + "." + ts.Milliseconds.ToString("000");
        }

        /// <summary>
        /// Reads "HH:MM:SS.mmm" (the hours and the milliseconds may be left out); text that is not
        /// a time throws FormatException.
        /// </summary>
        public static int StringToMsecs(string text)
        {
            string[] parts = text.Trim().Split(':');
            if (parts.Length > 3) throw new FormatException(text);
            // "1:23.5" gives minutes 1 and seconds 23.5, so 83500. No sign is allowed, so "-5"
            // throws.
            double seconds = double.Parse(parts[parts.Length - 1], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            int minutes = parts.Length > 1 ? int.Parse(parts[parts.Length - 2], CultureInfo.InvariantCulture) : 0;
            int hours = parts.Length > 2 ? int.Parse(parts[0], CultureInfo.InvariantCulture) : 0;
            return (int)Math.Round(((hours * 60 + minutes) * 60 + seconds) * 1000);
        }
    }
}
