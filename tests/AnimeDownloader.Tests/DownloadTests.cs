/*
 * Drives DownloadJob and DownloadQueue against a local FileServer and checks the files, task
 * fields and HTTP range requests that result. Each test has its own server and empty folder. Jobs
 * are built through Job and Prepared, which hook an update handler that stores a copy of the task
 * on each update and a finished handler that sets one event; tests wait on that event or poll with
 * Until. Other tests check the segment planner and the XML task store on their own, a task being
 * identified by its BeginDate throughout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Task = ObveLin.SoftObjects.Task;

public class DownloadTests : ProgramTest, IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so server, folder, event and update list are
    /// never shared between tests.
    /// </summary>
    private readonly FileServer server = new FileServer();
    private readonly string folder = NewFolder();
    private readonly ManualResetEvent finished = new ManualResetEvent(false);
    private readonly List<Task> updates = new List<Task>();

    public DownloadTests()
    {
        UseNoProxy();
        DownloadQueue.StateChanged = delegate { };
    }

    public void Dispose()
    {
        server.Dispose();
    }

    private static byte[] Data(int length, int seed)
    {
        byte[] data = new byte[length];
        new Random(seed).NextBytes(data);
        return data;
    }

    private DownloadJob Job(string links, string episodes = "1", string beginDate = null, int queuePosition = 1)
    {
        Task task = new Task();
        task.AnimeTitle = "Cowboy Bebop\n[Cowboy Bebop]";
        task.EpisodeNames = episodes;
        task.Link = links;
        task.SaveLocation = folder;
        // BeginDate is the key that DownloadQueue and TaskStore use to find a task, so it defaults
        // to the current time in round-trip form.
        task.BeginDate = beginDate ?? DateTime.Now.ToString("o");
        task.State = AppConstants.StateStopped;
        task.QueuePosition = queuePosition;
        return Prepared(task);
    }

    private DownloadJob Prepared(Task task)
    {
        DownloadJob job = new DownloadJob(task);
        // The job keeps changing one Task object, so each update is copied field by field.
        // BytesTransfered is set separately because the constructor does not take it.
        job.UpdateHandler = delegate (DownloadJob j)
        {
            Task t = j.GetTask();
            // The list is locked because tests read it while the job may still be adding to it.
            lock (updates)
                updates.Add(new Task(t.TimeLeft, t.BeginDate, t.AnimeTitle, t.Status, t.State, t.SaveLocation, t.Percent, t.FileSize, t.DownloadSpeed, t.QueuePosition, t.Segments, t.EpisodeNames, t.CurChildFileIndex, t.Link) { BytesTransfered = t.BytesTransfered });
        };
        job.FinishedHandler = delegate { finished.Set(); };
        job.Prepare();
        return job;
    }

    private void Start(DownloadJob job)
    {
        DownloadQueue.StartDownload(new List<DownloadJob> { job }, job.GetTask().BeginDate);
    }

    private long PauseMidway(DownloadJob job)
    {
        // Waits until more than 40000 bytes have arrived so the pause lands mid-file, then gives
        // the worker a second to stop before its state is read.
        Until(() => job.GetTask().BytesTransfered > 40000);
        DownloadQueue.PauseDownload(new List<DownloadJob> { job }, job.GetTask().BeginDate);
        Thread.Sleep(1000);
        Assert.Equal(AppConstants.StateStopped, job.GetTask().State);
        Assert.True(job.GetTask().BytesTransfered < job.GetTask().TotalBytesNeedTransfer);
        return job.GetTask().BytesTransfered;
    }

    [Fact]
    public void StoredLinkDownloadsIntoItsFolderWithSizeSpeedAndTimeLeft()
    {
        byte[] data = Data(300000, 1);
        // The server delay slows the transfer enough that some update falls strictly between 0 and
        // 100 percent.
        server.DelayMs = 5;
        DownloadJob job = Job(server.Add("Cowboy_Bebop_01.mkv", data));
        Start(job);
        Assert.True(finished.WaitOne(30000));

        Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "Cowboy_Bebop_01")));
        Assert.Equal(AppConstants.StatusDone, job.GetTask().Status);
        Assert.Equal(AppConstants.StateStopped, job.GetTask().State);
        Assert.Equal(100, job.GetTask().Percent);
        Task midway;
        lock (updates)
            midway = updates.First(t => t.Percent > 0 && t.Percent < 100);
        Assert.Equal(FileHelper.FormatSize(data.Length), midway.FileSize);
        // Speed reads as one decimal and a unit, as in 123.4 KB/S, and must not be the zero value
        // shown for a stopped task.
        Assert.Matches(@"^\d+\.\d [KMG]B/S$", midway.DownloadSpeed);
        Assert.NotEqual("0.0 KB/S", midway.DownloadSpeed);
        Assert.Equal(Constant.State.Downloading, midway.State);
        Assert.True(midway.TimeLeft >= 0);
    }

    [Fact]
    public void PauseThenStartGoesOnFromTheBytesAlreadyThere()
    {
        byte[] data = Data(400000, 2);
        server.DelayMs = 20;
        DownloadJob job = Job(server.Add("ep02.mkv", data));
        Start(job);
        long done = PauseMidway(job);
        server.DelayMs = 0;
        Start(job);
        Assert.True(finished.WaitOne(30000));

        Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "ep02")));
        // Exactly one request carried a range, so the first start asked for the whole file. The
        // offset is cut from that request, so bytes=41000- gives 41000.
        long resumedAt = server.Requests.Where(r => r.Contains("bytes=")).Select(r => long.Parse(r.Split('=')[1].TrimEnd('-'))).Single();
        // The resume must not start before the bytes counted at the pause, nor from zero.
        Assert.True(resumedAt >= done && resumedAt > 0);
    }

    [Fact]
    public void SegmentRequestsAskForTheirOwnBytes()
    {
        string link = server.Add("ep04.mkv", Data(1000, 9));
        HttpDownloader http = new HttpDownloader();
        MyDownloader.Core.ResourceLocation location = new MyDownloader.Core.ResourceLocation(link, null, string.Empty, null);
        // Start 100 with 50 bytes asks for bytes=100-149, the last byte included. A start beyond
        // the range of int with 0 asks for an open range; any failure of that request is ignored
        // and only its recorded header is checked.
        http.OpenStream(location, 100, 50).Close();
        Record.Exception(() => http.OpenStream(location, 3000000000L, 0).Close());

        Assert.Equal(new[] { "/ep04.mkv bytes=100-149", "/ep04.mkv bytes=3000000000-" }, server.Requests);
    }

    [Fact]
    public void TaskSavedMidDownloadResumesFromItsSegmentsAfterARestart()
    {
        byte[] data = Data(400000, 3);
        server.DelayMs = 20;
        string file = Path.Combine(folder, "Tasks.xml");
        // The template under UserData holds no task, as Tasks.Single below shows. A copy in the
        // test folder is opened so the template itself is not changed.
        File.Copy(Path.Combine("UserData", "Tasks.xml"), file);
        TaskStore store = new TaskStore();
        store.Open(file, AppConstants.version);
        DownloadJob job = Job(server.Add("ep03.mkv", data));
        Start(job);
        PauseMidway(job);
        store.SaveTask(job.GetTask());

        TaskStore restarted = new TaskStore();
        restarted.Open(file, AppConstants.version);
        Task saved = restarted.Tasks.Single();
        // Segments is stored as start and end, such as 41000-400000. The start equals the bytes
        // already written and the end equals the file length.
        string[] segment = saved.Segments.Split('-');
        Assert.Equal(saved.BytesTransfered, long.Parse(segment[0]));
        Assert.Equal(data.Length, long.Parse(segment[1]));
        long savedBytes = saved.BytesTransfered;
        server.DelayMs = 0;
        // Clearing the log leaves only the restarted job's requests for the check below.
        server.Requests.Clear();
        DownloadJob again = Prepared(saved);
        Start(again);
        Assert.True(finished.WaitOne(30000));

        Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "ep03")));
        Assert.Contains("/ep03.mkv bytes=" + savedBytes + "-", server.Requests);
    }

    [Fact]
    public void PartLinksAreDownloadedThenJoinedInOrder()
    {
        byte[] first = Data(70000, 4), second = Data(50000, 5);
        // Links joined by Constant.Text.di are parts of one episode. They are joined into one file
        // named after the first part, and no part file is left behind.
        DownloadJob job = Job(server.Add("bebop.bin", first) + Constant.Text.di + server.Add("bebop_2.bin", second));
        Start(job);
        Assert.True(finished.WaitOne(30000));

        Assert.Equal(first.Concat(second).ToArray(), File.ReadAllBytes(Path.Combine(folder, "bebop")));
        Assert.Equal(new[] { "bebop" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        lock (updates)
            Assert.Contains(updates, t => t.Status == AppConstants.StatusMerging);
    }

    [Fact]
    public void ZipPartIsExtractedAndRemoved()
    {
        byte[] video = Data(20000, 6);
        // leaveOpen keeps the memory stream usable after the archive is disposed. Disposing the
        // archive writes the zip's central directory, so ToArray must come after the using block.
        Func<string, byte[]> zip = name =>
        {
            MemoryStream bytes = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(bytes, ZipArchiveMode.Create, true))
            using (Stream entry = archive.CreateEntry(name).Open())
                entry.Write(video, 0, video.Length);
            return bytes.ToArray();
        };
        DownloadJob job = Job(server.Add("ep01.zip", zip("Cowboy Bebop 01.mkv")));
        Start(job);
        Assert.True(finished.WaitOne(30000));

        Assert.Equal(new[] { "Cowboy Bebop 01.mkv" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        Assert.Equal(video, File.ReadAllBytes(Path.Combine(folder, "Cowboy Bebop 01.mkv")));

        // A zip in two parts, with a plus sign in their names, is joined and then extracted.
        finished.Reset();
        // The archive is cut after 9000 bytes into two parts.
        byte[] split = zip("Cowboy Bebop 02.mkv");
        Start(Job(server.Add("Bebop+02.zip", split.Take(9000).ToArray()) + Constant.Text.di + server.Add("Bebop+02_2.zip", split.Skip(9000).ToArray())));
        Assert.True(finished.WaitOne(30000));

        Assert.Equal(new[] { "Cowboy Bebop 01.mkv", "Cowboy Bebop 02.mkv" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
        Assert.Equal(video, File.ReadAllBytes(Path.Combine(folder, "Cowboy Bebop 02.mkv")));
    }

    [Fact]
    public void NextEpisodeAsksTheServiceForItsLinkAndAnUnlicensedCopyIsRefused()
    {
        Dialogs prompt = new Dialogs(Step("MessageBoxForm", f => f.Close()));
        // With two episodes, 1|2, the job moves on to episode 2 after episode 1 and looks up its
        // link. That lookup is refused here, ending with Status Error mirro !! and Link set to
        // Constant.Text.error.
        DownloadJob job = Job(server.Add("ep01.mkv", Data(1000, 7)), "1|2");
        Start(job);
        prompt.AssertAllShown();
        Until(() => job.GetTask().Status == "Error mirro !!");

        Assert.True(File.Exists(Path.Combine(folder, "ep01")));
        Assert.Equal("2", job.GetTask().EpisodeNames);
        Assert.Equal(Constant.Text.error, job.GetTask().Link);
        Assert.Equal(AppConstants.StateStopped, job.GetTask().State);

        // A resumed episode whose last part is already there is joined, and the next episode follows.
        prompt = new Dialogs(Step("MessageBoxForm", f => f.Close()));
        byte[] first = Data(3000, 10), second = Data(2000, 11);
        File.WriteAllBytes(Path.Combine(folder, "ep05"), first);
        File.WriteAllBytes(Path.Combine(folder, "ep05_2"), second);
        DownloadJob resumed = Job(server.Add("ep05.mkv", first) + Constant.Text.di + server.Add("ep05_2.mkv", second), "1|2");
        // Index 1 starts the job at the second part, and both part files are already on disk.
        resumed.GetTask().CurChildFileIndex = 1;
        Start(resumed);
        prompt.AssertAllShown();
        Until(() => resumed.GetTask().Status == "Error mirro !!");

        Assert.Equal(first.Concat(second).ToArray(), File.ReadAllBytes(Path.Combine(folder, "ep05")));
        Assert.Equal("2", resumed.GetTask().EpisodeNames);
        // Neither job reached the finished handler, as both ended in the error state.
        Assert.False(finished.WaitOne(0));
    }

    [Fact]
    public void MissingSaveFolderStopsTheTaskWithTheFolderMessage()
    {
        Dialogs message = new Dialogs(Step("MessageBoxForm", f => f.Close()));
        // With the folder gone, Prepare shows the message, starts no worker and reports exactly
        // one update.
        Directory.Delete(folder);
        DownloadJob job = Job("http://127.0.0.1/none.mkv");
        message.AssertAllShown();
        Assert.Null(job.GetWorkerThread());
        Assert.Single(updates);
    }

    [Fact]
    public void QueueStartsTheAllowedNumberInOrderAndRenumbers()
    {
        server.DelayMs = 50;
        string link = server.Add("long.mkv", Data(2000000, 8));
        // The begin dates are a, b and c, with queue positions 3, 1 and 2. StartQueuedJobs with a
        // limit of 2 starts b and c, and a second call leaves a stopped while both still run.
        List<DownloadJob> jobs = new List<DownloadJob> { Job(link, "1", "a", 3), Job(link, "1", "b", 1), Job(link, "1", "c", 2) };
        Func<string, Task> task = date => DownloadQueue.FindJob(jobs, date).GetTask();

        Func<string, bool> running = date => DownloadQueue.FindJob(jobs, date).GetTask().BytesTransfered > 0;
        DownloadQueue.StartQueuedJobs(jobs, 2);
        Until(() => running("b") && running("c"));
        Assert.Equal(AppConstants.StateDownloading, task("b").State);
        Assert.Equal(AppConstants.StateDownloading, task("c").State);
        Assert.Equal(AppConstants.StateStopped, task("a").State);
        DownloadQueue.StartQueuedJobs(jobs, 2);
        Assert.Equal(AppConstants.StateStopped, task("a").State);

        DownloadQueue.PauseDownload(jobs, "c");
        Assert.Equal(AppConstants.StateStopped, task("c").State);
        Assert.Equal("0.0 KB/S", task("c").DownloadSpeed);
        DownloadQueue.StartDownload(jobs, "a");
        Assert.Equal(AppConstants.StateDownloading, task("a").State);
        Until(() => running("a"));

        // MoveToQueueFront moves c from 2 to 1 and pushes b from 1 to 2, while a keeps 3.
        // MoveToQueueEnd then gives c 4, one past the highest.
        DownloadQueue.MoveToQueueFront(jobs, "c");
        Assert.Equal(new[] { 3, 2, 1 }, new[] { "a", "b", "c" }.Select(d => task(d).QueuePosition));
        DownloadQueue.MoveToQueueEnd(jobs, "c");
        Assert.Equal(4, task("c").QueuePosition);
        DownloadQueue.PauseDownload(jobs, "a");
        DownloadQueue.PauseDownload(jobs, "b");
        // ResumePaused restarts every stopped job, c included.
        DownloadQueue.ResumePaused(jobs);
        Assert.All(jobs, j => Assert.Equal(AppConstants.StateDownloading, j.GetTask().State));
        // All jobs are paused and given time to stop before Dispose closes the server.
        jobs.ForEach(j => DownloadQueue.PauseDownload(jobs, j.GetTask().BeginDate));
        Thread.Sleep(500);
    }

    [Fact]
    public void PlannerShrinksTheSegmentCountUntilEachPartIsBigEnough()
    {
        MyDownloader.Core.RemoteFileInfo info = new MyDownloader.Core.RemoteFileInfo();
        info.SetFileSize(1000);
        long minimum = AppVariables.SegmentMinimumFileSize;
        AppVariables.SegmentMinimumFileSize = 300;
        try
        {
            // With 300 as the minimum, 4 parts of 250 are too small and 3 are enough. 1000 / 3
            // gives 333, and the last part takes 666 to 1000; each part ends where the next
            // starts.
            Assert.Equal(new long[] { 0, 333, 333, 666, 666, 1000 }, new SegmentPlanner().PlanSegments(4, info).SelectMany(c => new[] { c.GetStartPosition(), c.GetEndPosition() }));
            // A file with no size set gets one segment.
            Assert.Single(new SegmentPlanner().PlanSegments(4, new MyDownloader.Core.RemoteFileInfo()));
            // Ten billion bytes, beyond the range of int, split into four parts of 2500000000.
            info.SetFileSize(10000000000);
            Assert.Equal(new[] { 2500000000, 5000000000, 7500000000, 10000000000 }, new SegmentPlanner().PlanSegments(4, info).Select(c => c.GetEndPosition()));
        }
        finally
        {
            AppVariables.SegmentMinimumFileSize = minimum;
        }
    }

    [Fact]
    public void TaskFileAddsUpdatesSortsAndRemoves()
    {
        string file = Path.Combine(folder, "Tasks.xml");
        File.Copy(Path.Combine("UserData", "Tasks.xml"), file);
        TaskStore store = new TaskStore();
        store.Open(file, AppConstants.version);
        // Tasks saved out of order come back sorted by BeginDate. A second save with the same
        // BeginDate updates the task rather than adding a new one.
        Task later = new Task { BeginDate = "2026-12-02", AnimeTitle = "B\n[B]" }, earlier = new Task { BeginDate = "2026-12-01", AnimeTitle = "A\n[A]" };
        store.SaveTask(later);
        store.SaveTask(earlier);
        Assert.Equal(new[] { "2026-12-01", "2026-12-02" }, store.Tasks.Select(t => t.BeginDate));
        later.Percent = 42.5;
        later.Status = "halfway";
        store.SaveTask(later);

        List<Task> loaded = store.LoadTasks();
        Assert.Equal(new[] { "2026-12-01", "2026-12-02" }, loaded.Select(t => t.BeginDate));
        Assert.Equal(42.5, loaded[1].Percent);
        Assert.Equal("halfway", loaded[1].Status);
        // Removal by BeginDate is written to the file, as a freshly opened store shows.
        store.RemoveTask("2026-12-01");
        TaskStore reopened = new TaskStore();
        reopened.Open(file, AppConstants.version);
        Assert.Equal(new[] { "2026-12-02" }, reopened.Tasks.Select(t => t.BeginDate));

        // Tasks added on one thread while another saves all arrive, and no save fails.
        Exception failure = null;
        // The worker adds 100 tasks dated 2026-11-100 to 2026-11-199 while this thread keeps
        // saving later, so the 100 plus later make 101.
        Thread adding = new Thread(() => failure = Record.Exception(() => { for (int i = 100; i < 200; i++) reopened.SaveTask(new Task { BeginDate = "2026-11-" + i, AnimeTitle = "C\n[C]" }); }));
        adding.Start();
        while (adding.IsAlive)
            reopened.SaveTask(later);
        Assert.Null(failure);
        Assert.Equal(101, reopened.LoadTasks().Count);
    }
}
