/*
 * Fetches web content over HTTP: page text by GET or POST, the final URL of a redirect chain, a
 * length header, an image, or a file saved into a folder. Each static method builds its own
 * request, and nothing is shared between calls except what the caller passes in. Five of the six
 * methods turn failures into result values (a message or empty string, -1, null or false);
 * ResolveRedirectUrl has no catch and lets request errors propagate.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Drawing;

public sealed class PageFetcher
{
    public static string GetPageText(string url, CookieContainer cookies, WebProxy proxy, bool returnErrorMessage, bool useCompression)
    {
        // Both text methods apply the same two substitutions to the URL before creating the
        // request; Replace changes every occurrence, not only the first.
        url = url.Replace(StringTable.Get(-1074117446), StringTable.Get(-1074129855));
        url = url.Replace(StringTable.Get(-1074117453), StringTable.Get(-1074117472));
        HttpWebResponse response = null;
        StreamReader reader = null;
        string charset;
        Encoding encoding;
        string result;
        try
        {
            // The as cast yields null for a scheme that does not produce an HttpWebRequest; the
            // next line then throws, and the catch turns that into the error result.
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = StringTable.Get(-1074117410);
            request.UserAgent = StringTable.Get(-1074117432);
            if (useCompression)
            {
                request.Headers.Add(HttpRequestHeader.AcceptEncoding, StringTable.Get(-1074117541));
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            }
            if (proxy != null)
            {
                request.Proxy = proxy;
            }
            // Supplying cookies also turns off automatic redirects, so a redirect response is
            // returned as is rather than followed.
            if (cookies != null)
            {
                request.AllowAutoRedirect = false;
                request.CookieContainer = cookies;
            }
            response = request.GetResponse() as HttpWebResponse;
            charset = response.CharacterSet;
            // A missing or empty charset falls back to Encoding.Default; a charset name that
            // GetEncoding does not know throws and lands in the catch.
            if (string.IsNullOrEmpty(charset))
            {
                encoding = Encoding.Default;
            }
            else
            {
                encoding = Encoding.GetEncoding(charset);
            }
            reader = new StreamReader(response.GetResponseStream(), encoding);
            result = reader.ReadToEnd();
        }
        catch (Exception ex)
        {
            // GetResponse throws WebException for HTTP error statuses, so those end here too; with
            // returnErrorMessage false, a failure looks the same as an empty page.
            if (returnErrorMessage)
            {
                result = ex.Message;
            }
            else
            {
                result = string.Empty;
            }
        }
        finally
        {
            if (reader != null)
            {
                reader.Close();
            }
            if (response != null)
            {
                response.Close();
            }
        }
        return result;
    }

    public static string PostPageText(string url, string postData, CookieContainer cookies, WebProxy proxy, bool returnErrorMessage, bool useCompression)
    {
        url = url.Replace(StringTable.Get(-1074117446), StringTable.Get(-1074129855));
        url = url.Replace(StringTable.Get(-1074117453), StringTable.Get(-1074117472));
        HttpWebResponse response = null;
        Stream requestStream = null;
        StreamReader reader = null;
        string result;
        try
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.ContentType = StringTable.Get(-1074117554);
            request.Method = StringTable.Get(-1074117530);
            request.UserAgent = StringTable.Get(-1074117743);
            // ASCII encoding replaces each non-ASCII character with '?'; ContentLength below is
            // set from this byte count, which must equal the bytes written.
            byte[] data = ASCIIEncoding.ASCII.GetBytes(postData);
            if (useCompression)
            {
                request.Headers.Add(HttpRequestHeader.AcceptEncoding, StringTable.Get(-1074117541));
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            }
            if (proxy != null)
            {
                request.Proxy = proxy;
            }
            if (cookies != null)
            {
                request.AllowAutoRedirect = false;
                request.CookieContainer = cookies;
            }
            request.ContentLength = (long)data.Length;
            requestStream = request.GetRequestStream();
            requestStream.Write(data, 0, data.Length);
            WebResponse webResponse = request.GetResponse();
            if (webResponse == null)
            {
                result = string.Empty;
            }
            else
            {
                // Unlike GetPageText, no response charset is consulted: StreamReader's default
                // UTF-8 decoding is used, and surrounding whitespace is trimmed.
                reader = new StreamReader(webResponse.GetResponseStream());
                result = reader.ReadToEnd().Trim();
            }
        }
        catch (Exception ex)
        {
            if (returnErrorMessage)
            {
                result = ex.Message;
            }
            else
            {
                result = string.Empty;
            }
        }
        finally
        {
            if (reader != null)
            {
                reader.Close();
            }
            if (response != null)
            {
                response.Close();
            }
            if (requestStream != null)
            {
                requestStream.Close();
            }
        }
        return result;
    }

    /// <summary>
    /// Follows redirects by hand, one request per hop, sending the same cookies and credentials
    /// each time. Only 302 Found is followed, taking the next URL from a response header; any other
    /// status stops the loop, and only 200 OK counts as success. Example: a, 302 to b, 200 returns
    /// b; a 301, or twenty 302s in a row, returns an empty string.
    /// </summary>
    public static string ResolveRedirectUrl(CookieContainer cookies, string url, NetworkCredential credentials)
    {
        int attempt = 1;
        int maxRedirects = 20;
        bool success = false;
        HttpWebRequest request;
        string currentUrl = url;
        HttpWebResponse response;
        do
        {
            request = (WebRequest.Create(currentUrl) as HttpWebRequest);
            request.CookieContainer = cookies;
            request.Credentials = credentials;
            request.AllowAutoRedirect = false;
            response = (request.GetResponse() as HttpWebResponse);
            response.Close();
            if (response.StatusCode == HttpStatusCode.Found)
            {
                currentUrl = response.Headers[StringTable.Get(-1074117659)];
            }
            else
            {
                success = response.StatusCode == HttpStatusCode.OK;
                break;
            }
            attempt++;
        }
        while (attempt <= maxRedirects);
        string result = success ? currentUrl : string.Empty;
        return result;
    }

    /// <summary>
    /// Sends a GET and parses a response header as a long; a failed request, a missing header
    /// (long.Parse on null throws) or a non-numeric value gives -1.
    /// </summary>
    public static long GetContentLength(string url, ICredentials credentials)
    {
        checked
        {
            long result;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Credentials = credentials;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                response.Close();
                result = long.Parse(response.Headers.Get(StringTable.Get(-1074117868)));
            }
            catch
            {
                result = -1L;
            }
            return result;
        }
    }

    /// <summary>
    /// Loads the whole body into memory and decodes it as a Bitmap; any download or decode failure
    /// returns null. The MemoryStream is left open because a GDI+ bitmap keeps reading from its
    /// source stream.
    /// </summary>
    public static Image DownloadImage(string url, WebProxy proxy)
    {
        Image image;
        try
        {
            WebClient client = new WebClient();
            if (proxy != null)
            {
                client.Proxy = proxy;
            }
            byte[] data = client.DownloadData(new Uri(url));
            MemoryStream stream = new MemoryStream(data);
            image = new Bitmap(stream);
        }
        catch
        {
            image = null;
        }
        return image;
    }

    /// <summary>
    /// Saves the resource into folder under the part of the URL after the last separator string,
    /// joining folder and name with that same string. If the target's full path does not start with
    /// the folder's full path plus a trailing directory separator, compared case-insensitively,
    /// false is returned before anything is downloaded.
    /// </summary>
    public static bool DownloadToFolder(string folder, string url, WebProxy proxy)
    {
        WebClient client = new WebClient();
        if (proxy != null)
        {
            client.Proxy = proxy;
        }
        bool success;
        try
        {
            checked
            {
                // If the separator is absent, LastIndexOf gives -1, nameStart becomes 0 and the
                // whole URL is taken as the file name.
                int nameStart = url.LastIndexOf(StringTable.Get(-1074129855)) + 1;
                int nameLength = url.Length - nameStart;
                string target = folder + StringTable.Get(-1074129855) + url.Substring(nameStart, nameLength);
                string baseFull = PathUtils.EnsureTrailingSeparator(Path.GetFullPath(folder + StringTable.Get(-1074129855)));
                if (!Path.GetFullPath(target).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                client.DownloadFile(url, target);
            }
            success = true;
        }
        catch
        {
            success = false;
        }
        return success;
    }
}
