/*
 * Opens HTTP streams for resources described by ResourceLocation. Each public call builds a
 * request through CreateRequest and applies the shared user agent, proxy, referer and credentials.
 * It then returns the open response stream to the caller. GetFileInfo also reads the content type,
 * modification time, size and range support from the response headers. OpenStream can ask the
 * server for a byte range.
 */
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MyDownloader.Core;

public sealed class HttpDownloader
{
    /// <summary>
    /// Runs once before the type is first used and replaces the certificate callback held by
    /// ServicePointManager, so the check also applies to other web requests in the process.
    /// </summary>
    static HttpDownloader()
    {
        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);
    }

    public HttpDownloader()
    {
    }

    private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        // A certificate passes only when the TLS stack reported no policy errors of any kind.
        bool isValid = sslPolicyErrors == SslPolicyErrors.None;
        return isValid;
    }

    private void SetCommonWebRequestProperties(HttpWebRequest request, ResourceLocation resourceLocation)
    {
        request.UserAgent = AppstringVariables.UserAgent;
        request.Proxy = resourceLocation.GetProxy();
        request.Referer = resourceLocation.GetReferer();
        request.Credentials = resourceLocation.GetCredential();
    }

    public void HandleEvent(SegmentDownloader downloader)
    {
    }

    public Stream OpenStream(ResourceLocation resourceLocation, long startOffset, long length)
    {
        HttpWebRequest request = (HttpWebRequest)CreateRequest(resourceLocation);
        this.SetCommonWebRequestProperties(request, resourceLocation);

        // With a zero startOffset no Range header is sent and the whole resource is requested,
        // whatever length is.
        if (startOffset != 0)
        {
            if (length == 0)
            {
                request.AddRange(startOffset);
            }
            else
            {
                // The range end is inclusive, so a startOffset of 100 with a length of 50 asks for
                // bytes 100 through 149.
                request.AddRange(startOffset, startOffset + length - 1);
            }
        }

        WebResponse response = request.GetResponse();
        Stream remoteStream = response.GetResponseStream();

        return remoteStream;
    }

    public RemoteFileInfo GetFileInfo(ResourceLocation resourceLocation, out Stream remoteStream)
    {
        HttpWebRequest request = (HttpWebRequest)CreateRequest(resourceLocation);
        this.SetCommonWebRequestProperties(request, resourceLocation);

        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        RemoteFileInfo remoteResourceInfo = new RemoteFileInfo();
        remoteResourceInfo.SetMimeType(response.ContentType);
        remoteResourceInfo.SetLastModified(response.LastModified);
        remoteResourceInfo.SetFileSize(response.ContentLength);
        // Range support is true when the header named by AcceptRanges matches Bytes, ignoring
        // case; a missing header compares as unequal, so it gives false.
        remoteResourceInfo.SetAcceptRanges(string.Compare(response.Headers[AppstringVariables.AcceptRanges], AppstringVariables.Bytes, true) == 0);

        // The body stream is handed back open through the out parameter, so the caller can keep
        // reading the same response after the headers are parsed.
        remoteStream = response.GetResponseStream();

        return remoteResourceInfo;
    }

    protected WebRequest CreateRequest(ResourceLocation resourceLocation)
    {
        WebRequest request = WebRequest.Create(resourceLocation.GetUrl());
        // The Timeout value is in milliseconds, so a request waits up to 30 seconds.
        request.Timeout = 30000;
        return request;
    }
}
