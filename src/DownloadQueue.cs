/*
 * Static helpers that schedule jobs held in a caller-owned list, each found by its task's
 * BeginDate. A positive QueuePosition marks a job as queued, and order follows that number.
 * StartQueuedJobs fills the free slots up to a limit with the next stopped, unfinished queued
 * jobs. StartDownload and PauseDownload switch a job's worker thread and engine. The queue-editing
 * methods renumber positions. StateChanged is raised after each change without a null check, so it
 * must be set first.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ObveLin.SoftObjects;

public sealed class DownloadQueue
{
    public delegate void StateChangedCallback(DownloadJob job);
    public static StateChangedCallback StateChanged;
    
    private static Comparison<DownloadJob> _downloadQueueComparerQueueOrder;
    private static Comparison<DownloadJob> _downloadQueueComparerAdded;

    /// <summary>
    /// Starts an unstarted worker, and calls Resume on one in any other state except Stopped. It
    /// then marks the job downloading and restarts the engine. Exceptions are logged instead of
    /// thrown.
    /// </summary>
    public static void StartDownload(List<DownloadJob> downloads, string beginDate)
    {
        try
        {
            DownloadJob download = FindJob(downloads, beginDate);
            if (download != null && download.GetWorkerThread() != null)
            {
                if (download.GetWorkerThread().ThreadState == ThreadState.Unstarted)
                {
                    download.GetWorkerThread().Start();
                }
                else if (download.GetWorkerThread().ThreadState != ThreadState.Stopped)
                {
                    download.GetWorkerThread().Resume();
                }
                download.GetTask().State = AppConstants.StateDownloading;
                StateChanged(download);
                download.Resume();
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Notice(ex, Constant.Text.error2);
        }
    }

    /// <summary>
    /// Suspends a running or waiting worker, marks the job stopped and zeroes the speed. It then
    /// pauses the engine and keeps the partial file.
    /// </summary>
    public static void PauseDownload(List<DownloadJob> downloads, string beginDate)
    {
        try
        {
            DownloadJob download = FindJob(downloads, beginDate);
            if (download != null && download.GetWorkerThread() != null)
            {
                if (download.GetWorkerThread().ThreadState == ThreadState.Running || download.GetWorkerThread().ThreadState == ThreadState.WaitSleepJoin)
                {
                    download.GetWorkerThread().Suspend();
                }
                download.GetTask().State = AppConstants.StateStopped;
                download.GetTask().DownloadSpeed = "0.0 KB/S";
                StateChanged(download);
                download.BeginDownload(false);
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Notice(ex, Constant.Text.error1);
        }
    }

    /// <summary>
    /// BeginDate is compared with string.CompareTo, which is culture-sensitive. The first match
    /// wins, and null means none.
    /// </summary>
    public static DownloadJob FindJob(List<DownloadJob> downloads, string beginDate)
    {
        foreach (DownloadJob download in downloads)
        {
            bool nameMatch = download.GetTask().BeginDate.CompareTo(beginDate) == 0;
            if (nameMatch) 
                return download;
        }
        return null;
    }

    public static void StartQueuedJobs(List<DownloadJob> downloads, int downloadingNumMax)
    {
        // Free slots = limit minus active jobs; a limit of 3 with 1 active starts at most 2. Zero
        // or less starts none.
        downloadingNumMax -= GetActiveJobs(downloads).Count;

        // Sorts the caller's list in place by queue position, and the comparison delegate is
        // created once and cached.
        downloads.Sort(_downloadQueueComparerAdded ?? (_downloadQueueComparerAdded = DownloadAddedSorter));

        for (int i = 0; i < downloadingNumMax; i++)
        {
            DownloadJob download = FindNextQueued(downloads);
            if (download == null) break;
            StartDownload(downloads, download.GetTask().BeginDate);
        }
    }

    public static DownloadJob FindNextQueued(List<DownloadJob> downloads)
    {
        foreach (DownloadJob download in downloads)
        {
            // The first match in list order wins, which is the lowest position after the sort
            // above. StartDownload marks a job downloading, so the next search passes over it.
            bool value = download.GetTask().Status != AppConstants.StatusDone && download.GetTask().State == AppConstants.StateStopped && download.GetTask().QueuePosition > 0;
            if (value)
                return download;
        }
        return null;
    }

    public static List<DownloadJob> GetActiveJobs(List<DownloadJob> downloads)
    {
        List<DownloadJob> downloadings = new List<DownloadJob>();
        foreach (DownloadJob download in downloads)
        {
            // Only queued jobs count toward the active limit.
            bool value = download.GetTask().State == AppConstants.StateDownloading && download.GetTask().QueuePosition > 0;
            if (value)
                downloadings.Add(download);
        }
        return downloadings;
    }

    public static List<DownloadJob> GetQueuedJobs(List<DownloadJob> downloads)
    {
        List<DownloadJob> arrs = new List<DownloadJob>();
        foreach (DownloadJob download in downloads)
        {
            bool value = download.GetTask().QueuePosition > 0;
            if (value)
                arrs.Add(download);
        }
        return arrs;
    }

    // queue position
    public static void ReorderQueue(List<DownloadJob> downloads)
    {
        // Renumbers queued jobs 1..n in position order to close gaps; positions 2, 5, 7 become 1,
        // 2, 3. List.Sort is unstable, so equal positions may swap.
        List<DownloadJob> arrQueue = GetQueuedJobs(downloads);
        arrQueue.Sort(_downloadQueueComparerQueueOrder ?? (_downloadQueueComparerQueueOrder = DownloadQueueOrderSorter));
        int queuePosition = 1;

        foreach (var download in arrQueue)
        {
            download.GetTask().QueuePosition = queuePosition;
            queuePosition++;
            StateChanged(download);
        }
    }

    public static void MoveToQueueEnd(List<DownloadJob> downloads, string beginDate)
    {
        // The job goes one past the current count; with 4 queued it gets 5.
        int queue = GetQueuedJobs(downloads).Count;
        DownloadJob download = FindJob(downloads, beginDate);
        if (download != null)
        {
            download.GetTask().QueuePosition = queue + 1;
            StateChanged(download);
        }
    }

    public static void MoveToQueueFront(List<DownloadJob> downloads, string beginDate)
    {
        DownloadJob download = FindJob(downloads, beginDate);
        if (download != null)
        {
            // Everyone shifts back one before the target takes 1. For example, 1,2,3 with the
            // third moved becomes 2,3,1, and renumbering gives target 1 and the others 2 and 3. An
            // unqueued job becomes queued at the front.
            foreach (DownloadJob queued in GetQueuedJobs(downloads))
                queued.GetTask().QueuePosition++;
            download.GetTask().QueuePosition = 1;
            ReorderQueue(downloads);
            StateChanged(download);
        }
    }

    /// <summary>
    /// Starts every queued job without applying the concurrency limit.
    /// </summary>
    public static void ResumePaused(List<DownloadJob> downloads)
    {
        foreach (var download in downloads)
        {
            if (download.GetTask().QueuePosition > 0)
            {
                StartDownload(downloads, download.GetTask().BeginDate);
            }
        }
    }

    private static int DownloadQueueOrderSorter(DownloadJob x, DownloadJob y)
    {
        int value = x.GetTask().QueuePosition.CompareTo(y.GetTask().QueuePosition);
        return value;
    }

    private static int DownloadAddedSorter(DownloadJob x, DownloadJob y)
    {
        int value = x.GetTask().QueuePosition.CompareTo(y.GetTask().QueuePosition);
        return value;
    }
}
