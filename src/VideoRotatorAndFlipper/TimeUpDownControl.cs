using System;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    public class TimeUpDownControl : UserControl
    {
        public NumericUpDown nUpDown = new NumericUpDown();
        public TextBox txtBox = new TextBox();
        public TimeSpan Time { get; set; }

        public static string MsecsToString(int msecs)
        {
            return TimeSpan.FromMilliseconds(msecs).ToString(@"hh\:mm\:ss\.fff");
        }

        public static int StringToMsecs(string text)
        {
            return (int)TimeSpan.Parse(text).TotalMilliseconds;
        }
    }
}
