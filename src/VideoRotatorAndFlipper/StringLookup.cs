using App.Localization;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The designer code's name for the hidden string table; it hands on to StringTable.
    /// </summary>
    internal static class StringLookup
    {
        public static string GetString(int id)
        {
            return StringTable.Get(id);
        }
    }
}
