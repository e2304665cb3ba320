using System;

public sealed class DownloaderEventArgs : EventArgs
{
    private HttpDownloader downloader;

    private string message;

    public DownloaderEventArgs(HttpDownloader downloader, string message)
    {
        this.message = message;
        this.downloader = downloader;
    }

    public string Message()
    {
        return this.message;
    }

    public HttpDownloader Downloader()
    {
        return this.downloader;
    }

    /// <summary>
    /// This overload replaces the downloader, and the message keeps its constructor value.
    /// </summary>
    public void Message(HttpDownloader downloader)
    {
        this.downloader = downloader;
    }
}
