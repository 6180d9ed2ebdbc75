// Stand-in for the program's hidden string table: the real table is not part of this source.
// Each id comes back as its own decimal digits, so names and resource keys built from it stay
// consistent; no text is decoded here.
using System.Globalization;

namespace App.Localization
{
    internal static class StringTable
    {
        public static string Get(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
