using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using MyDownloader.Core;

/// <summary>
/// Downloads one file over one or more connections, each writing its own segment at its offset in
/// the local file. Start returns at once; the work runs on background threads. Pause stops the
/// connections and keeps the file, so the next Start goes on from where each segment stopped.
/// </summary>
public sealed class SegmentDownloader
{
    public event EventHandler BytesTotalAvailableChanged;
    public event EventHandler ProgChanged;
    public event EventHandler Completed;

    private readonly HttpDownloader protocol = new HttpDownloader();
    private readonly ResourceLocation resourceLocation;
    private readonly string localFile;
    private readonly int segmentCount;
    private readonly List<CalculatedSegment> savedSegments;
    private readonly List<SegmentInfo> segments = new List<SegmentInfo>();
    /// <summary>
    /// Bytes done before this engine's segments began counting: those of the saved segments'
    /// earlier runs.
    /// </summary>
    private readonly long bytesBefore;
    private long fileSize;
    private volatile bool paused;
    private Thread mainThread;
    private DateTime lastProgress = DateTime.MinValue;

    public SegmentDownloader(ResourceLocation resourceLocation, string localFile, int segmentCount, List<CalculatedSegment> savedSegments, long bytesTransfered, long bytesTotal)
    {
        this.resourceLocation = resourceLocation;
        this.localFile = localFile;
        this.segmentCount = Math.Max(1, segmentCount);
        this.savedSegments = savedSegments ?? new List<CalculatedSegment>();
        this.bytesBefore = this.savedSegments.Count > 0 ? bytesTransfered : 0;
        this.fileSize = bytesTotal;
    }

    public ResourceLocation ResourceLocation
    {
        get { return resourceLocation; }
    }

    public long FileSize
    {
        get { return fileSize; }
    }

    public long BytesTotalAvailable
    {
        get { return fileSize; }
    }

    public List<SegmentInfo> Connections
    {
        get { return segments; }
    }

    public long BytesTransfered
    {
        get
        {
            long total = bytesBefore;
            foreach (SegmentInfo segment in segments.ToArray())
                total += segment.GetDownloadedBytes();
            return total;
        }
    }

    /// <summary>
    /// NaN until the size is known.
    /// </summary>
    public double Percentage
    {
        get { return BytesTransfered * 100.0 / fileSize; }
    }

    /// <summary>
    /// The bytes per second of all connections together.
    /// </summary>
    public double BytesTransferRateAvg
    {
        get
        {
            double rate = 0;
            foreach (SegmentInfo segment in segments.ToArray())
                rate += segment.GetSpeed();
            return rate;
        }
    }

    public TimeSpan CalculateTimeLeft()
    {
        double rate = BytesTransferRateAvg;
        if (rate <= 0 || fileSize <= 0)
            return TimeSpan.Zero;
        return TimeSpan.FromSeconds(Math.Max(0, fileSize - BytesTransfered) / rate);
    }

    /// <summary>
    /// A running download goes on as it is; one that is still pausing first lets go of the file.
    /// </summary>
    public void Start()
    {
        Thread previous = mainThread;
        if (previous != null && previous.IsAlive)
        {
            if (!paused)
                return;
            previous.Join();
        }
        paused = false;
        mainThread = new Thread(Download);
        mainThread.IsBackground = true;
        mainThread.Start();
    }

    /// <summary>
    /// Closes every connection and waits until the segments have let go of the file.
    /// </summary>
    public void Pause()
    {
        paused = true;
        foreach (SegmentInfo segment in segments.ToArray())
        {
            Stream source = segment.SourceStream();
            if (source != null)
                source.Close();
        }
        Thread thread = mainThread;
        if (thread != null && thread != Thread.CurrentThread)
            thread.Join();
    }

    private void Download()
    {
        try
        {
            Stream remoteStream;
            RemoteFileInfo info = protocol.GetFileInfo(resourceLocation, out remoteStream);
            remoteStream.Close();
            fileSize = info.GetFileSize();
            if (BytesTotalAvailableChanged != null)
                BytesTotalAvailableChanged(this, new StatusEventArgs(this));
            if (segments.Count == 0)
                CreateSegments(info);
        }
        catch (Exception ex)
        {
            ErrorLogger.Log(resourceLocation + " " + ex.Message);
            return;
        }

        List<Thread> threads = new List<Thread>();
        foreach (SegmentInfo segment in segments)
        {
            if (segment.State() == State.Finished)
                continue;
            Thread thread = new Thread(ReceiveSegment);
            thread.IsBackground = true;
            thread.Start(segment);
            threads.Add(thread);
        }
        foreach (Thread thread in threads)
            thread.Join();

        if (segments.TrueForAll(s => s.State() == State.Finished))
        {
            RaiseProgress(true, null);
            if (Completed != null)
                Completed(this, new StatusEventArgs(this, true));
        }
    }

    /// <summary>
    /// Saved segments resume where they stopped. Otherwise the planner splits the file when the
    /// server accepts ranges, and one segment takes the whole file when it doesn't.
    /// </summary>
    private void CreateSegments(RemoteFileInfo info)
    {
        List<CalculatedSegment> plan = savedSegments;
        if (plan.Count == 0)
        {
            if (info.GetAcceptRanges() && fileSize > 0)
                plan = new List<CalculatedSegment>(new SegmentPlanner().PlanSegments(segmentCount, info));
            else
                plan = new List<CalculatedSegment> { new CalculatedSegment(0, fileSize) };
        }
        for (int i = 0; i < plan.Count; i++)
        {
            SegmentInfo segment = new SegmentInfo();
            segment.SegmentIndex(i);
            segment.FileName(localFile);
            segment.StartPosition(plan[i].GetStartPosition());
            segment.BytesReceived(plan[i].GetStartPosition());
            segment.TotalLength(plan[i].GetEndPosition());
            segment.State(segment.TotalLength() > 0 && segment.GetBytesLeft() <= 0 ? State.Finished : State.Waiting);
            segments.Add(segment);
        }
    }

    /// <summary>
    /// A segment of unknown length reads until the server ends the body.
    /// </summary>
    private void ReceiveSegment(object state)
    {
        SegmentInfo segment = (SegmentInfo)state;
        try
        {
            segment.State(State.Connecting);
            segment.SourceStream(protocol.OpenStream(resourceLocation, segment.BytesReceived(), 0));
            using (Stream source = segment.SourceStream())
            using (FileStream target = new FileStream(localFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
            {
                segment.TargetStream(target);
                target.Position = segment.BytesReceived();
                segment.State(State.Receiving);
                byte[] buffer = new byte[8192];
                while (!paused)
                {
                    long left = segment.TotalLength() > 0 ? segment.GetBytesLeft() : buffer.Length;
                    if (left <= 0)
                        break;
                    int read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                    if (read == 0)
                        break;
                    target.Write(buffer, 0, read);
                    segment.AddBytes(read);
                    RaiseProgress(false, segment);
                }
            }
            bool finished = !paused && (segment.TotalLength() <= 0 || segment.GetBytesLeft() <= 0);
            segment.State(finished ? State.Finished : State.Paused);
        }
        catch (Exception ex)
        {
            segment.State(paused ? State.Paused : State.Error);
            if (!paused)
                segment.Error(ex);
        }
        finally
        {
            segment.SourceStream(null);
            segment.TargetStream(null);
        }
    }

    /// <summary>
    /// At most four progress reports a second, and always the last one.
    /// </summary>
    private void RaiseProgress(bool always, SegmentInfo segment)
    {
        lock (segments)
        {
            if (!always && (DateTime.Now - lastProgress).TotalMilliseconds < 250)
                return;
            lastProgress = DateTime.Now;
        }
        if (ProgChanged != null)
            ProgChanged(this, new SegmentEventArgs(this, segment));
    }
}
