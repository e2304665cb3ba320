/*
 * Bundles what is needed to reach one remote resource: its URL plus an optional proxy, referer and
 * credential, each replaceable through a setter. The constructor routes every argument through
 * those setters, Clone gives a shallow copy, and the static HasNoMatch tests a URL string against
 * a pattern.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace MyDownloader.Core
{
    [Serializable()]
    public sealed class ResourceLocation
    {
        string _url;
        private WebProxy _proxy;
        private string _referer;
        private NetworkCredential _credential;

        public ResourceLocation(string URL, WebProxy proxy, string referer, NetworkCredential credential)
        {
            SetUrl(URL);

            SetProxy(proxy); SetReferer(referer); SetCredential(credential);
        }

        public NetworkCredential GetCredential()
        {
            return _credential;
        }

        public void SetCredential(NetworkCredential value)
        {
            _credential = value;
        }

        public WebProxy GetProxy()
        {
            return _proxy;
        }

        public void SetProxy(WebProxy value)
        {
            _proxy = value;
        }

        public string GetReferer()
        {
            return _referer;
        }

        public void SetReferer(string value)
        {
            _referer = value;
        }

        public string GetUrl()
        {
            return _url;
        }

        public void SetUrl(string value)
        {
            _url = value;
        }

        public ResourceLocation Clone()
        {
            // MemberwiseClone copies field references, so the clone shares the same WebProxy and
            // NetworkCredential objects; changing one of those objects shows through both copies,
            // while calling a setter on one copy does not affect the other.
            ResourceLocation result = (ResourceLocation)MemberwiseClone();
            return result;
        }

        public override string ToString()
        {
            return GetUrl();
        }

        public static bool HasNoMatch(string URL)
        {
            var objMatch = Regex.Match(URL, StringTable.DecodeString(-1074118118));
            // Match.ToString returns the matched text, which is empty when the pattern fails, so
            // this is true only when a non-empty match is found; a null URL makes Regex.Match
            // throw.
            return !(objMatch.ToString() == string.Empty);
        }
    }
}
