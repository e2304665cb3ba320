// Stand-in for the product's table of hidden strings. The real table is not part of this source and
// is not rebuilt here: every key comes back as its own number in text, so a job that ends in a
// hidden string behaves as that text gives.
using System.Globalization;

public static class StringTable
{
    public static string Get(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }

    public static string ahf(int key)
    {
        return Get(key);
    }

    public static string DecodeString(int key)
    {
        return Get(key);
    }
}

namespace MyDownloader.Core
{
    internal static partial class AppstringVariables
    {
        private static string Get(int key)
        {
            return StringTable.Get(key);
        }
    }
}
