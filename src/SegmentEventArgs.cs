/// <summary>
/// Status event data for a SegmentDownloader that also carries a SegmentInfo, which is read and
/// replaced through the two Download overloads.
/// </summary>
public sealed class SegmentEventArgs : StatusEventArgs
{
    private SegmentInfo segmentInfo;

    public SegmentEventArgs(SegmentDownloader downloader, SegmentInfo segmentInfo)
        : base(downloader)
    {
        this.segmentInfo = segmentInfo;
    }

    public SegmentInfo Download()
    {
        return this.segmentInfo;
    }

    public void Download(SegmentInfo segmentInfo)
    {
        this.segmentInfo = segmentInfo;
    }
}
