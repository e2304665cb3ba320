/*
 * Holds the display and progress state of one download entry as plain mutable properties: title,
 * begin date, status and state text, save location, percent, size and speed text, queue position,
 * segments, episode names, child file index, link and byte counters. No property validates or
 * derives from another, and each getter returns the last value stored. The parameterless
 * constructor gives every field a starting value, while the fourteen-argument constructor copies
 * its arguments and leaves the child-file total and both byte counters at zero.
 */
using System.Data.Odbc;
using System.Runtime.CompilerServices;
using System.Web;

namespace ObveLin.SoftObjects
{
    public class Task
    {
        /// <summary>
        /// Strings start empty and numbers at zero, with three exceptions: FileSize and
        /// DownloadSpeed take their initial text from StringTable, and TotalBytesNeedTransfer
        /// starts at 1.
        /// </summary>
        public Task()
        {
            TimeLeft = 0;
            BeginDate = string.Empty;
            AnimeTitle = string.Empty;
            Status = string.Empty;
            State = string.Empty;
            SaveLocation = string.Empty;
            Percent = 0;
            FileSize = StringTable.DecodeString(-1074132070);
            DownloadSpeed = StringTable.DecodeString(-1074130000);
            QueuePosition = 0;
            Segments = string.Empty;
            EpisodeNames = string.Empty;
            CurChildFileIndex = 0;
            Link = string.Empty;
            BytesTransfered = 0;
            TotalBytesNeedTransfer = 1;
        }

        /// <summary>
        /// Stores its arguments without checks, so a null string argument stays null.
        /// TotalChildFiles, BytesTransfered and TotalBytesNeedTransfer are not parameters and stay
        /// 0, so an entry built here reports a total of 0 bytes, while the parameterless
        /// constructor reports 1.
        /// </summary>
        public Task(int timeLeft, string beginDate, string animeTitle, string status, string state, string saveLocation,
                    double percent, string fileSize, string downloadSpeed, int queuePosition, string segments,
                    string episodeNames, int curChildFileIndex, string link)
        {
            TimeLeft = timeLeft;
            BeginDate = beginDate;
            AnimeTitle = animeTitle;
            Status = status;
            State = state;
            SaveLocation = saveLocation;
            Percent = percent;
            FileSize = fileSize;
            DownloadSpeed = downloadSpeed;
            QueuePosition = queuePosition;
            Segments = segments;
            EpisodeNames = episodeNames;
            CurChildFileIndex = curChildFileIndex;
            Link = link;
        }

        #region Properties

        private string _beginDate;

        public string BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; }
        }

        private string _state;

        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        private string _animeTitle;

        public string AnimeTitle
        {
            get { return _animeTitle; }
            set { _animeTitle = value; }
        }

        private string _status;

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _saveLocation;

        public string SaveLocation
        {
            get { return _saveLocation; }
            set { _saveLocation = value; }
        }

        /// <summary>
        /// Size and speed are kept as ready-made text rather than numbers, so nothing here converts
        /// or compares them.
        /// </summary>
        private string fileSize;

        public string FileSize
        {
            get { return (fileSize); }
            set { fileSize = value; }
        }

        private string downloadSpeed;

        public string DownloadSpeed
        {
            get { return (downloadSpeed); }
            set { downloadSpeed = value; }
        }

        private string segments;

        public string Segments
        {
            get { return segments; }
            set { segments = value; }
        }

        private string episodeNames;

        public string EpisodeNames
        {
            get { return episodeNames; }
            set { episodeNames = value; }
        }

        private string link;

        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        /// <summary>
        /// Stored as given; no range such as 0 to 100 is enforced.
        /// </summary>
        private double _percent;

        public double Percent
        {
            get { return _percent; }
            set { _percent = value; }
        }

        /// <summary>
        /// The field initializer runs before either constructor body, and both constructors assign
        /// QueuePosition anyway.
        /// </summary>
        private int _queuePosition = 0;

        public int QueuePosition
        {
            get { return _queuePosition; }
            set { _queuePosition = value; }
        }

        private int _timeLeft;

        public int TimeLeft
        {
            get { return _timeLeft; }
            set { _timeLeft = value; }
        }

        /// <summary>
        /// Nothing ties this index to TotalChildFiles, so a value at or past the total is accepted.
        /// </summary>
        private int _curChildFileIndex;

        public int CurChildFileIndex
        {
            get { return _curChildFileIndex; }
            set { _curChildFileIndex = value; }
        }

        private int _TotalChildFiles;

        public int TotalChildFiles
        {
            get { return _TotalChildFiles; }
            set { _TotalChildFiles = value; }
        }

        /// <summary>
        /// Byte counts use long, so files beyond the int limit of about 2 GB fit; nothing keeps
        /// BytesTransfered at or below TotalBytesNeedTransfer.
        /// </summary>
        private long _bytesTransfered;

        public long BytesTransfered
        {
            get { return _bytesTransfered; }
            set { _bytesTransfered = value; }
        }

        private long _totalBytesNeedTransfer;

        public long TotalBytesNeedTransfer
        {
            get { return _totalBytesNeedTransfer; }
            set { _totalBytesNeedTransfer = value; }
        }

        #endregion
    }
}
