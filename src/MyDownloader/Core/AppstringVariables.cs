/*
 * Supplies the user-agent and range-header strings that HttpDownloader uses, each read through Get
 * with a fixed key.
 */
namespace MyDownloader.Core
{
    internal static partial class AppstringVariables
    {
        public static string UserAgent { get { return Get(-1074117743); } }

        public static string AcceptRanges { get { return Get(-1074118099); } }

        public static string Bytes { get { return Get(-1074118063); } }
    }
}
