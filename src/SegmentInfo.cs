/*
 * Tracks one download segment: its positions, streams, state, last error and live speed.
 * BytesReceived and TotalLength act as absolute file offsets, so the derived sizes subtract
 * StartPosition. Setting State drives speed timing: Receiving starts a measurement window, while
 * Connecting, Error, Merging and Waiting clear the speed and remaining time. AddBytes advances the
 * counter and, under a lock on the instance, recomputes the average speed and remaining time for
 * the window. GetSpeed calls AddBytes with zero to refresh these values before reading them.
 */
using System;
using System.IO;

public sealed class SegmentInfo
{
    private long bytesReceived;
    private int segmentIndex;
    private string fileName;
    private long startPosition;
    private long totalBytesToReceive;
    private Stream sourceStream;
    private Stream targetStream;
    private Exception lastError;
    private State state;
    private double instantSpeed;
    private long lastTotalBytesReceived;
    private int connectionCount;

    private bool isSpeedMeasuringAvailable = false;
    private DateTime lastCheckDateTime = DateTime.MinValue;
    private DateTime lastErrorDateTime = DateTime.MinValue;
    private TimeSpan remainingTime = TimeSpan.Zero;

    public SegmentInfo()
    {
    }

    public int ConnectionCount()
    {
        return this.connectionCount;
    }

    public void ConnectionCount(int value)
    {
        this.connectionCount = value;
    }

    public State State()
    {
        return this.state;
    }

    public void State(State value)
    {
        this.state = value;
        // Any state not listed below leaves the speed and remaining time as they were.
        switch (this.state)
        {
            case global::State.Receiving:
                this.StartTiming();
                break;

            case global::State.Connecting:
            case global::State.Error:
            case global::State.Merging:
            case global::State.Waiting:
                this.instantSpeed = 0;
                this.remainingTime = TimeSpan.Zero;
                break;
        }
    }

    public DateTime LastErrorTime()
    {
        return this.lastErrorDateTime;
    }

    public Exception Error()
    {
        return this.lastError;
    }

    public void Error(Exception value)
    {
        // Passing null resets the error time to DateTime.MinValue, and any other value stamps the
        // current local time.
        if (value != null)
        {
            this.lastErrorDateTime = DateTime.Now;
        }
        else
        {
            this.lastErrorDateTime = DateTime.MinValue;
        }

        this.lastError = value;
    }

    public int SegmentIndex()
    {
        return this.segmentIndex;
    }

    public void SegmentIndex(int value)
    {
        this.segmentIndex = value;
    }

    public long StartPosition()
    {
        return this.startPosition;
    }

    public void StartPosition(long value)
    {
        this.startPosition = value;
    }

    public long BytesReceived()
    {
        return this.bytesReceived;
    }

    public void BytesReceived(long value)
    {
        this.bytesReceived = value;
    }

    /// <summary>
    /// Example with start 1000, received 3000 and total 5000: downloaded is 2000, segment length is
    /// 4000, bytes left is 2000 and percent complete is 50.
    /// </summary>
    public long GetDownloadedBytes()
    {
        return this.BytesReceived() - this.StartPosition();
    }

    public long GetSegmentLength()
    {
        // When TotalLength is zero or below, this method, GetBytesLeft and GetPercentComplete all
        // return 0.
        return this.TotalLength() <= 0 ? 0 : (this.TotalLength() - this.StartPosition());
    }

    public long GetBytesLeft()
    {
        return this.TotalLength() <= 0 ? 0 : (this.TotalLength() - this.BytesReceived());
    }

    public double GetPercentComplete()
    {
        return this.TotalLength() <= 0 ? 0 : (double)this.GetDownloadedBytes() / this.GetSegmentLength() * 100;
    }

    public long TotalLength()
    {
        return this.totalBytesToReceive;
    }

    public void TotalLength(long value)
    {
        this.totalBytesToReceive = value;
    }

    public Stream SourceStream()
    {
        return this.sourceStream;
    }

    public void SourceStream(Stream value)
    {
        this.sourceStream = value;
    }

    public Stream TargetStream()
    {
        return this.targetStream;
    }

    public void TargetStream(Stream value)
    {
        this.targetStream = value;
    }

    public string FileName()
    {
        return this.fileName;
    }

    public void FileName(string value)
    {
        this.fileName = value;
    }

    public double GetSpeed()
    {
        if (this.State() == global::State.Receiving)
        {
            // Adding zero bytes only refreshes the speed and remaining time against the current
            // clock, so the value returned is current even when no data has arrived.
            this.AddBytes(0);
            return this.instantSpeed;
        }
        else
        {
            return 0;
        }
    }

    public TimeSpan RemainingTime()
    {
        return this.remainingTime;
    }

    /// <summary>
    /// Sets the baseline that AddBytes measures from, so the speed is the average since this point
    /// and not since the last AddBytes call.
    /// </summary>
    public void StartTiming()
    {
        this.lastTotalBytesReceived = this.bytesReceived;
        this.lastCheckDateTime = DateTime.Now;
        this.isSpeedMeasuringAvailable = true;
    }

    public void AddBytes(long bytesReceived)
    {
        lock (this)
        {
            DateTime now = DateTime.Now;
            this.bytesReceived += bytesReceived;
            if (this.isSpeedMeasuringAvailable)
            {
                TimeSpan interval = now - this.lastCheckDateTime;
                // Two calls within the same clock tick give a zero interval. The bytes are still
                // counted, but the speed is left as it was so nothing is divided by zero.
                if (interval.TotalSeconds == 0)
                {
                    return;
                }

                // Example: with a baseline of 1000 bytes, 3000 bytes now and 2 seconds elapsed,
                // the speed is 1000 bytes per second, and 4000 bytes left gives 4 seconds
                // remaining.
                this.instantSpeed = (this.bytesReceived - lastTotalBytesReceived) / (interval.TotalSeconds);
                if (this.instantSpeed > 0)
                {
                    this.remainingTime = TimeSpan.FromSeconds(this.GetBytesLeft() / this.instantSpeed);
                }
                else
                {
                    // When nothing has arrived since the baseline, the estimate becomes
                    // TimeSpan.MaxValue instead of dividing by zero.
                    this.remainingTime = TimeSpan.MaxValue;
                }
            }
            else
            {
                // Without an earlier StartTiming, the first call only sets the baseline and
                // reports no speed yet.
                this.lastTotalBytesReceived = this.bytesReceived;
                this.lastCheckDateTime = now;
                this.isSpeedMeasuringAvailable = true;
            }
        }
    }
}
