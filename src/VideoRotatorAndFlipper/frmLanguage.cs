using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using VideoRotatorAndFlipper.AppHelpers;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The languages the program has texts for, and the switch to the saved one.
    /// </summary>
    public class frmLanguage : Form
    {
        public static List<string> LangCodes = new List<string>();
        public static List<string> LangDesc = new List<string>();
        public static List<Image> LangImg = new List<Image>();

        public static void SetLanguages()
        {
            LangCodes.Clear();
            LangDesc.Clear();
            LangImg.Clear();
            AddLanguage("en", "English");
            AddLanguage("de", "Deutsch");
        }

        private static void AddLanguage(string code, string description)
        {
            LangCodes.Add(code);
            LangDesc.Add(description);
            LangImg.Add(Icons.Blank());
        }

        /// <summary>
        /// Makes the saved language the one the program's texts are read in.
        /// </summary>
        public static void SetLanguage()
        {
            string code = LangCodes.Contains(Settings.Default.Language) ? Settings.Default.Language : "en";
            CultureInfo culture = new CultureInfo(code);
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
