/*
 * Drives one download task through its episodes and each episode's parts. Run, on a worker thread,
 * requests a link list when the task has none, then derives a temp file for the current part and
 * starts a SegmentDownloader. The engine's events write progress and resumable segment positions
 * back into the task. Its completion event renames the temp file, then either starts the next part
 * through StartNext or merges parts, extracts an archive and re-enters Run for the next episode
 * name. The Task is the shared state that lets a stopped job resume, and UpdateHandler and
 * FinishedHandler are called without null checks, so they must be set before the thread runs.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using MyDownloader.Core;
using ObveLin.SoftObjects;
using System.Windows.Forms;
using Task = ObveLin.SoftObjects.Task;
using System.Web;

public sealed class DownloadJob
{
    public delegate void FinishedCallback(DownloadJob p);
    public delegate void UpdateCallback(DownloadJob p);
    /// <summary>
    /// Invoked after task fields change, from the worker thread and from the engine event handlers.
    /// </summary>
    public UpdateCallback UpdateHandler;
    /// <summary>
    /// Invoked only from LoadCompleted, once no episode names remain.
    /// </summary>
    public FinishedCallback FinishedHandler;

    private ObveLin.AnimeDownloaderNewServices.MainService mainService = new ObveLin.AnimeDownloaderNewServices.MainService();
    private Task _task;
    private Thread _thread;
    private FileInfo _fileInfo = null;
    private SegmentDownloader _engine = null;
    /// <summary>
    /// Part URLs of the current episode in the order split from Task.Link; CurChildFileIndex
    /// indexes this list.
    /// </summary>
    private List<string> _listLinks = new List<string>();

    public DownloadJob()
    {
        Init();
    }
    public DownloadJob(Task task)
    {
        Init();
        SetTask(task);
    }

    public Thread GetWorkerThread()
    {
        return this._thread;
    }
    public void SetWorkerThread(Thread value)
    {
        this._thread = value;
    }
    public Task GetTask()
    {
        return this._task;
    }
    public void SetTask(Task value)
    {
        this._task = value;
    }
    public FileInfo GetOutputFile()
    {
        return this._fileInfo;
    }
    public void SetOutputFile(FileInfo value)
    {
        this._fileInfo = value;
    }

    private void Init()
    {

    }
    /// <summary>
    /// Creates and starts the worker. Prepare below creates it unstarted so
    /// DownloadQueue.StartDownload can start it. With no save folder, a message is shown and no
    /// thread is made.
    /// </summary>
    public void Start2()
    {
        bool flag = CheckDir();
        if (!flag)
        {
            MessageBox.Show(Constant.Text.foldererror);
            UpdateHandler(this);
        }
        else
        {
            this._thread = new Thread(new ThreadStart(Run));
            this._thread.Start();
        }
    }
    public void Prepare()
    {
        bool flag = CheckDir();
        if (!flag)
        {
            MessageBox.Show(Constant.Text.foldererror);
            UpdateHandler(this);
        }
        else
        {
            this._thread = new Thread(new ThreadStart(Run));
        }
    }
    /// <summary>
    /// Pauses the engine on a background thread so the caller does not wait. When removeFile is
    /// true, an unfinished temp file is then deleted. Does nothing before an engine exists.
    /// </summary>
    public void BeginDownload(bool removeFile)
    {
        if (_engine != null)
        {
            Thread stopThread = new Thread(new ParameterizedThreadStart(StopEngine));
            stopThread.IsBackground = true;
            stopThread.Start(removeFile);
        }
    }
    private void StopEngine(object state)
    {
        bool removeFile = (bool)state;
        _engine.Pause();
        if (removeFile)
            WaitForFileRelease();
    }
    /// <summary>
    /// The current proxy settings are applied before the existing engine restarts.
    /// </summary>
    public void Resume()
    {
        if (_engine != null)
        {
            _engine.ResourceLocation.SetProxy(OptionsLoader.CreateWebProxy());
            _engine.Start();
        }
    }
    private void Run()
    {
        // An empty name list means every episode has finished, so the job completes.
        bool flagCntTask = _task.EpisodeNames.Trim() != string.Empty;
        if (flagCntTask)
        {
            // The title needs a second line wrapped by one character at each end: a second line of
            // "[Name]" gives "Name". With fewer lines, the index below throws.
            string[] strAnimeName = _task.AnimeTitle.Split(new char[] { '\n' });
            string animeNameSave = TextUtils.RemoveNoiseCharacters(strAnimeName[1].Substring(1, strAnimeName[1].Length - 2));
            // Only the first name, the current episode, is used; the rest are consumed one by one
            // as episodes complete.
            string[] episodeNameSave = _task.EpisodeNames.Split(new char[] { '|' });
            // A link is requested when none is stored or the previous request failed. A stored
            // link lets a restarted job skip the request.
            bool flagDLinkTask = _task.Link == null || _task.Link.Trim() == string.Empty || _task.Link == Constant.Text.error;

            if (flagDLinkTask)
            {
                _task.Status = "Requesting Download ....";
                UpdateHandler(this);
                _task.Link = mainService.RequestLinkDownload2(strAnimeName[0], episodeNameSave[0], LicenseGuard.CurrentLicense.Serial);

                bool flagValueDLinkTask = _task.Link == Constant.Text.error;
                if (flagValueDLinkTask)
                {
                    _task.Status = "Error mirro !!";
                    _task.State = AppConstants.StateStopped;
                    LicenseGuard.PromptPurchase();
                    UpdateHandler(this);
                    _thread.Abort();
                    // A fresh unstarted thread is stored so a later StartDownload finds it in the
                    // Unstarted state.
                    _thread = new Thread(new ThreadStart(Run));
                    return;
                }

                bool flagEmptyServer = _task.Link == string.Empty;
                if (flagEmptyServer)
                {
                    _task.Status = "Error Server !!!";
                    _task.State = AppConstants.StateStopped;
                    UpdateHandler(this);
                    _thread.Abort();
                    _thread = new Thread(new ThreadStart(Run));
                    return;
                }
            }

            // Task.Link holds the part URLs joined by the Constant.Text.di separator, and empty
            // pieces are dropped.
            var urls = _task.Link.Split(new string[] { Constant.Text.di }, StringSplitOptions.RemoveEmptyEntries);
            _listLinks = new List<String>();
            for (int i = 0; i < urls.Length; i++)
            {
                _listLinks.Add(urls[i]);
            }

            _task.TotalChildFiles = _listLinks.Count;
            // Temp path = save folder + slash + temp prefix + the URL-decoded last path segment of
            // the current part's URL. For example, ".../ep%201.rar" gives "ep 1.rar" with the
            // prefix before it.
            string path = _task.SaveLocation + Constant.Text.slash + AppConstants.TempPrefix + Path.GetFileName(HttpUtility.UrlDecode(_listLinks[_task.CurChildFileIndex].Substring(_listLinks[_task.CurChildFileIndex].LastIndexOf('/') + 1)));

            // Everything from the last dot is cut. Only parts whose URL ends in the
            // Constant.Text.zip extension get that suffix back below.
            bool pathFlag = path.Contains(Constant.Text.dot);
            if (pathFlag)
            {
                int start = path.LastIndexOf(Constant.Text.dot);
                int count = path.Length - start;
                path = path.Remove(start, count);
            }

            _fileInfo = new FileInfo(path);

            bool zipFileFlag = _listLinks[_task.CurChildFileIndex].Substring(_listLinks[_task.CurChildFileIndex].LastIndexOf('.')).ToUpper() == Constant.Text.zip;
            if (zipFileFlag)
                _fileInfo = new FileInfo(path + Constant.Text.zip);

            // On restart, a task whose stored byte count already reached its total goes straight
            // to completion. Fresh parts store 0 of 1 byte, so 0 < 1 starts a download.
            bool compareBytesFlag = _task.BytesTransfered >= _task.TotalBytesNeedTransfer;
            if (compareBytesFlag)
            {
                Engine_Completed(null, null);
            }
            else
            {
                // A finished part carries the name without the temp prefix, so its presence means
                // the part is done and is skipped.
                FileInfo _file = new FileInfo(_fileInfo.FullName.Replace(AppConstants.TempPrefix, string.Empty));

                bool existFlag = _file.Exists;
                if (existFlag)
                {
                    _task.CurChildFileIndex++;
                    StartNext();
                }
                else
                {
                    _task.Status = Constant.Text.related + animeNameSave;
                    _task.State = Constant.State.Downloading;
                    UpdateHandler(this);
                    int connectionCount = OptionsLoader.Settings.Connections;
                    List<CalculatedSegment> listSegment = new List<CalculatedSegment>();

                    // Stored segments mean a resume: one connection per saved segment, and the
                    // partial temp file is kept. Without them, a stale temp file is deleted so the
                    // download begins at zero.
                    bool segmentFlag = _task.Segments != null && _task.Segments.Trim() != string.Empty;
                    if (segmentFlag)
                    {
                        listSegment = SegmentsToList(_task.Segments);
                        connectionCount = listSegment.Count;
                    }
                    else
                    {
                        bool exitsCntFileFlag = _fileInfo.Exists;
                        if (exitsCntFileFlag)
                            _fileInfo.Delete();
                    }

                    ResourceLocation rl = new ResourceLocation(_listLinks[_task.CurChildFileIndex], OptionsLoader.CreateWebProxy(), string.Empty, null);

                    // The stored byte counts are passed in so progress continues from them.
                    SegmentDownloader engine = new SegmentDownloader(rl, _fileInfo.FullName, connectionCount, listSegment, _task.BytesTransfered, _task.TotalBytesNeedTransfer);

                    engine.BytesTotalAvailableChanged += new EventHandler(Engine_ProgFileSize);
                    engine.Completed += new EventHandler(Engine_Completed);
                    engine.ProgChanged += new EventHandler(Engine_ProgChan);
                    // Stored before Start so the progress handlers, BeginDownload and Resume can
                    // reach it.
                    this._engine = engine;

                    UpdateHandler(this);

                    // The "part i of n" text appears only with several parts; index 1 of 3 links
                    // shows 2 and 3.
                    bool _CntlistLinksFlag = _listLinks.Count == 1;
                    if (_CntlistLinksFlag)
                        _task.Status = Constant.Text.file + episodeNameSave[0];
                    else
                        _task.Status = Constant.Text.file + episodeNameSave[0] + string.Format(Constant.Text.filesave, _task.CurChildFileIndex + 1, _listLinks.Count);

                    this._engine.Start();
                }
            }
        }
        else
        {
            LoadCompleted();
        }
    }
    /// <summary>
    /// Clears the segments, marks the task done and stopped, notifies both handlers, and then ends
    /// the worker thread.
    /// </summary>
    private void LoadCompleted()
    {
        _task.Segments = string.Empty;
        _task.Status = AppConstants.StatusDone;
        _task.State = AppConstants.StateStopped;
        UpdateHandler(this);
        FinishedHandler(this);
        _thread.Abort();
    }
    /// <summary>
    /// For multi-part episodes, rebuilds each part's final path as Run does but without the temp
    /// prefix, merges them, and continues with the returned file. A file whose extension matches
    /// Constant.Text.extractFormat is then extracted into its folder and deleted. Any failure is
    /// swallowed.
    /// </summary>
    private void DeleteTmpFile(List<string> listLinks, FileInfo fileInfo)
    {
        try
        {
            bool _cntListLinkFlag = listLinks.Count > 1;
            if (_cntListLinkFlag)
            {
                _task.Status = AppConstants.StatusMerging;
                UpdateHandler(this);
                var paths = new List<string>();
                foreach (string link in listLinks)
                {
                    string path = _task.SaveLocation + Constant.Text.slash + Path.GetFileName(HttpUtility.UrlDecode(link.Substring(link.LastIndexOf('/') + 1)));
                    bool _pathFlag = path.Contains(Constant.Text.dot);
                    if (_pathFlag)
                    {
                        int start = path.LastIndexOf(Constant.Text.dot);
                        int count = path.Length - start;
                        path = path.Remove(start, count);
                    }
                    if (link.Substring(link.LastIndexOf('.')).ToUpper() == Constant.Text.zip)
                        path += Constant.Text.zip;
                    paths.Add(path);
                }

                string absolutePath = FileHelper.MergeAndDelete(paths, _task.SaveLocation);

                fileInfo = new FileInfo(absolutePath);
            }
            bool _cntFileInfoFlag = fileInfo.Extension.ToLower() == Constant.Text.extractFormat;
            if (_cntFileInfoFlag)
            {
                _task.Status = AppConstants.StatusExtracting;
                UpdateHandler(this);
                ArchiveExtractor.ExtractZIP(fileInfo.FullName, fileInfo.DirectoryName);
                fileInfo.Delete();
            }
        }
        catch { }
    }
    private void Engine_ProgFileSize(object sender, EventArgs e)
    {
        _task.FileSize = FileHelper.FormatSize(_engine.FileSize);
    }
    private void Engine_ProgChan(object sender, EventArgs e)
    {
        // Serializes the progress updates raised by the engine.
        lock (_task)
        {
            try
            {
                // A NaN percentage leaves the previous value in place.
                if (!double.IsNaN(_engine.Percentage))
                    _task.Percent = Math.Round(_engine.Percentage, 1);
                _task.BytesTransfered = _engine.BytesTransfered;
                _task.TotalBytesNeedTransfer = _engine.BytesTotalAvailable;
                _task.DownloadSpeed = FileHelper.FormatSize((long)_engine.BytesTransferRateAvg) + Constant.Text.sec;
                // Segments are stored as one entry per connection, each its current position and its
                // end joined by separators, so SegmentsToList restores a segment that resumes where it
                // stopped. The trailing separator is trimmed below.
                _task.TimeLeft = (int)_engine.CalculateTimeLeft().TotalSeconds;
                _task.Segments = string.Empty;
                foreach (SegmentInfo conn in _engine.Connections)
                {
                    _task.Segments += conn.BytesReceived() + Constant.Text.line + conn.TotalLength() + Constant.Text.hash;
                }
                bool value = _task.Segments.Length > 0;
                if (value)
                    _task.Segments = _task.Segments.Remove(_task.Segments.Length - 1, 1);
            }
            catch 
            {
                
            }
            UpdateHandler(this);
        }
    }
    /// <summary>
    /// Parses comma-separated "start-end" pairs; "0-499,500-999" gives two segments. Blank input
    /// gives an empty list, and a malformed number throws.
    /// </summary>
    private List<CalculatedSegment> SegmentsToList(string str)
    {
        List<CalculatedSegment> result = new List<CalculatedSegment>();
        bool value = str.Trim() != string.Empty;
        if (value)
        {
            string[] items = str.Split(new char[] { ',' });
            for (int i = 0; i < items.Length; i++)
            {
                string[] segments = items[i].Split(new char[] { '-' });
                CalculatedSegment cs = new CalculatedSegment(Int64.Parse(segments[0]), Int64.Parse(segments[1]));
                result.Add(cs);
            }
        }
        return result;
    }
    /// <summary>
    /// Raised by the engine on finish, and called directly when nothing is left to download.
    /// </summary>
    private void Engine_Completed(object sender, EventArgs e)
    {
        // More parts remain while the index is before the last; with 3 links and index 1, the part
        // at index 2 starts next.
        bool value = _task.CurChildFileIndex < _listLinks.Count - 1;
        if (value)
        {
            // Dropping the temp prefix marks the part finished; a failed rename is ignored.
            try 
            { 
                // The engine wrote the file after Exists was last read, so the cached state is
                // renewed first: Mono's MoveTo trusts it.
                _fileInfo.Refresh();
                _fileInfo.MoveTo(_fileInfo.FullName.Replace(AppConstants.TempPrefix, string.Empty)); 
            } 
            
            catch 
            {

            }

            _task.CurChildFileIndex++;
            StartNext();
        }
        else
        {
            _task.Segments = string.Empty;
            try 
            { 
                // The engine wrote the file after Exists was last read, so the cached state is
                // renewed first: Mono's MoveTo trusts it.
                _fileInfo.Refresh();
                _fileInfo.MoveTo(_fileInfo.FullName.Replace(AppConstants.TempPrefix, string.Empty)); 
            } 
            
            catch
            {

            }

            // Forces the displayed progress to 100 percent.
            bool _proccessFileInfoComFlag = _task.Percent < 100;
            if (_proccessFileInfoComFlag)
                _task.Percent = 100;
            _task.DownloadSpeed = "0.0 KB/S";
            _task.FileSize = "0.0 KB/S";

            // After a successful MoveTo, the FileInfo refers to the renamed file, so this checks
            // the final output.
            bool _cntFileInfoFlag = _fileInfo.Exists;
            if (_cntFileInfoFlag)
                DeleteTmpFile(_listLinks, _fileInfo);
            else
                MessageBox.Show(_fileInfo.Name + Constant.Text.error3, Constant.Text.Message, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Drops the finished episode name and resets the link, counts and index, so Run
            // requests the next episode. Once the last name is gone, EpisodeNames is empty and Run
            // ends the job.
            bool cntEpisodeNameFlag = _task.EpisodeNames.IndexOf('|') >= 0;
            if (cntEpisodeNameFlag)
            {
                _task.EpisodeNames = _task.EpisodeNames.Substring(_task.EpisodeNames.IndexOf('|') + 1);
                _task.Link = string.Empty;
                _task.BytesTransfered = 0;
                _task.TotalBytesNeedTransfer = 1;
                _task.CurChildFileIndex = 0;
                UpdateHandler(this);
            }
            else
            {
                _task.EpisodeNames = string.Empty;
            }
            // Run is re-entered on the current thread; no new thread is created.
            Run();
        }
    }
    /// <summary>
    /// This resets the byte counts and segments for the part at CurChildFileIndex. It recurses past
    /// parts that already exist or whose stale temp file cannot be deleted. Past the last link the
    /// episode is complete.
    /// </summary>
    private void StartNext()
    {
        bool _cntCurChildFileNameFlag = _task.CurChildFileIndex < _listLinks.Count;
        if (_cntCurChildFileNameFlag)
        {
            _task.Segments = string.Empty;
            _task.BytesTransfered = 0;
            _task.TotalBytesNeedTransfer = 1;
            int connectionCount = OptionsLoader.Settings.Connections;
            List<CalculatedSegment> listSegment = new List<CalculatedSegment>();

            string[] animeName = _task.AnimeTitle.Split(new char[] { '\n' });
            string animeNameSave = TextUtils.RemoveNoiseCharacters(animeName[1].Substring(1, animeName[1].Length - 2));

            string path = _task.SaveLocation + Constant.Text.slash + AppConstants.TempPrefix + Path.GetFileName(HttpUtility.UrlDecode(_listLinks[_task.CurChildFileIndex].Substring(_listLinks[_task.CurChildFileIndex].LastIndexOf('/') + 1)));

            bool _cntPathFlag = path.Contains(Constant.Text.dot);
            if (_cntPathFlag)
            {
                int start = path.LastIndexOf(Constant.Text.dot);
                int count = path.Length - start;
                path = path.Remove(start, count);
            }

            _fileInfo = new FileInfo(path);

            if (_listLinks[_task.CurChildFileIndex].Substring(_listLinks[_task.CurChildFileIndex].LastIndexOf('.')).ToUpper() == Constant.Text.zip)
                _fileInfo = new FileInfo(path + Constant.Text.zip);

            bool _cntFileInfoFlag = new FileInfo(_fileInfo.FullName.Replace(AppConstants.TempPrefix, string.Empty)).Exists;
            if (_cntFileInfoFlag)
            {
                _task.CurChildFileIndex++;
                StartNext();
            }
            else
            {
                bool cntFileInfoFlag = _fileInfo.Exists;
                if (cntFileInfoFlag)
                {
                    try { _fileInfo.Delete(); }
                    catch
                    {
                        _task.CurChildFileIndex++;
                        StartNext();
                        return;
                    }
                }

                ResourceLocation rl = new ResourceLocation(_listLinks[_task.CurChildFileIndex], OptionsLoader.CreateWebProxy(), string.Empty, null);
                SegmentDownloader engine = new SegmentDownloader(rl, _fileInfo.FullName, connectionCount, listSegment, _task.BytesTransfered, _task.TotalBytesNeedTransfer);
                engine.BytesTotalAvailableChanged += new EventHandler(Engine_ProgFileSize);
                engine.Completed += new EventHandler(Engine_Completed);
                engine.ProgChanged += new EventHandler(Engine_ProgChan);
                this._engine = engine;
                _task.Status = Constant.Text.file + _task.EpisodeNames.Split(new char[] { '|' })[0] + string.Format(Constant.Text.filesave, _task.CurChildFileIndex + 1, _listLinks.Count);
                this._engine.Start();
            }
        }
        else
        {
            // Every part is there, so the episode's completion steps run as after its last part.
            _task.CurChildFileIndex = _listLinks.Count - 1;
            // Points at the prefix-free name so the completion step's existence check finds the
            // file.
            _fileInfo = new FileInfo(_fileInfo.FullName.Replace(AppConstants.TempPrefix, string.Empty));
            Engine_Completed(null, null);
        }
    }
    /// <summary>
    /// True only when the save folder exists.
    /// </summary>
    private bool CheckDir()
    {
        bool value;
        bool exitDirFlag = Directory.Exists(_task.SaveLocation);
        if (exitDirFlag)
        {
            value = true;
        }
        else
        {
            value = false;
        }
        return value;
    }
    /// <summary>
    /// Retries deleting an unfinished temp file up to ten times, 500 ms apart (about five seconds),
    /// while the paused engine may still hold it. It gives up silently after that.
    /// </summary>
    public void WaitForFileRelease()
    {
        int deathCount = 10;

        while (true)
        {
            try
            {
                _fileInfo.Refresh();
                // Only an unfinished part is deleted: a finished download's output is the episode.
                if (_fileInfo.Exists && _fileInfo.Name.StartsWith(AppConstants.TempPrefix))
                {
                    _fileInfo.Delete();
                }
                break;
            }

            catch
            {
                deathCount--;

                if (deathCount <= 0)
                    return;

                Thread.Sleep(500);
            }
        }
    }
}
