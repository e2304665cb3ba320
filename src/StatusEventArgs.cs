/*
 * Event data naming the SegmentDownloader that raised the event and whether it finished. Result
 * returns that downloader.
 */
using System;

public class StatusEventArgs : EventArgs
{
    private SegmentDownloader downloader;

    private bool isComplete;

    /// <summary>
    /// This overload leaves isComplete false.
    /// </summary>
    public StatusEventArgs(SegmentDownloader downloader)
    {
        this.downloader = downloader;
    }

    public StatusEventArgs(SegmentDownloader downloader, bool isComplete)
        : this(downloader)
    {
        this.isComplete = isComplete;
    }

    public SegmentDownloader Result()
    {
        return this.downloader;
    }

    public bool IsComplete()
    {
        return this.isComplete;
    }
}
