using System.Resources;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The program's texts in the chosen language (Translations.resx and its languages'
    /// Translations.xx.resx); keys ignore case, and a key with no text comes back as it is.
    /// </summary>
    internal static class Translator
    {
        private static ResourceManager texts = new ResourceManager("VideoRotatorAndFlipper.Translations", typeof(Translator).Assembly) { IgnoreCase = true };

        public static string GetString(string key)
        {
            string text = texts.GetString(key);
            return text ?? key;
        }

        public static string Translate(string text)
        {
            return GetString(text);
        }

        public static string TranslateIt(string text)
        {
            return GetString(text);
        }
    }

    internal static class TextHelper
    {
        public static string Translate(string text)
        {
            return Translator.GetString(text);
        }

        public static string Localize(string text)
        {
            return Translator.GetString(text);
        }
    }
}
