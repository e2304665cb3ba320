/*
 * Holds user preferences as plain read/write properties, each backed by a private field with a
 * default. Setters store values unchanged, with no validation, range check or change notification,
 * so any consumer must handle out-of-range or null values itself.
 */
namespace ObveLin.SoftObjects
{
    public class Options
    {
        /// <summary>
        /// Starts negative; the setter accepts any int, so zero, negative and large values pass
        /// through unchanged.
        /// </summary>
        int speedLimit = -200;

        public int SpeedLimit
        {
            get { return speedLimit; }
            set { speedLimit = value; }
        }

        /// <summary>
        /// Defaults to 1; nothing here stops a caller from setting 0 or a negative count.
        /// </summary>
        private int connections = 1;

        public int Connections
        {
            get { return connections; }
            set { connections = value; }
        }

        /// <summary>
        /// Every boolean option in this class starts false, so a fresh instance has all of them
        /// switched off until set.
        /// </summary>
        private bool isAutomaticCheckBookmarks = false;
        public bool IsAutomaticCheckBookmarks
        {
            get { return isAutomaticCheckBookmarks; }
            set { isAutomaticCheckBookmarks = value; }
        }

        private bool isHighlightDownloadedEps = false;
        public bool IsHighlightDownloadedEps
        {
            get { return isHighlightDownloadedEps; }
            set { isHighlightDownloadedEps = value; }
        }
        

        /// <summary>
        /// Defaults to 1 and, like Connections, has no lower or upper bound enforced.
        /// </summary>
        int numTasksRunInQueue = 1;
        public int NumTasksRunInQueue
        {
            get { return numTasksRunInQueue; }
            set { numTasksRunInQueue = value; }
        }

        bool isMinimizeToTray = false;
        public bool IsMinimizeToTray
        {
            get { return isMinimizeToTray; }
            set { isMinimizeToTray = value; }
        }

        /// <summary>
        /// The proxy settings are all strings, including the port, so the port is not parsed or
        /// checked as a number here; all four start empty rather than null, though a setter may
        /// still store null.
        /// </summary>
        string proxyPort = string.Empty;
        public string ProxyPort
        {
            get { return proxyPort; }
            set { proxyPort = value; }
        }


        string proxyIP = string.Empty;
        public string ProxyIP
        {
            get { return proxyIP; }
            set { proxyIP = value; }
        }


        string proxyPassword = string.Empty ;
        public string ProxyPassword
        {
            get { return proxyPassword; }
            set { proxyPassword = value; }
        }

        string proxyUsername = string.Empty ;
        public string ProxyUsername
        {
            get { return proxyUsername; }
            set { proxyUsername = value; }
        }

        bool isAutomaticUpdateAnimeList = false;

        public bool IsAutomaticUpdateAnimeList
        {
            get { return isAutomaticUpdateAnimeList; }
            set { isAutomaticUpdateAnimeList = value; }
        }
        

        bool isShutdownWhenDone = false;
        public bool IsShutdownWhenDone
        {
            get { return isShutdownWhenDone; }
            set { isShutdownWhenDone = value; }
        }

        bool isAutoCheckForUpdate = false;

        public bool IsAutoCheckForUpdate
        {
            get { return isAutoCheckForUpdate; }
            set { isAutoCheckForUpdate = value; }
        }
        

        bool isMakeDirectoryBaseOnAnimeName = false;

        public bool IsMakeDirectoryBaseOnAnimeName
        {
            get { return isMakeDirectoryBaseOnAnimeName; }
            set { isMakeDirectoryBaseOnAnimeName = value; }
        }

        /// <summary>
        /// Starts empty; the setter does not check that the path exists or is well formed.
        /// </summary>
        string saveTo = string.Empty;

        public string SaveTo
        {
            get { return saveTo; }
            set { saveTo = value; }
        }


        bool isConfirmExitApp = false;
        public bool IsConfirmExitApp
        {
            get { return isConfirmExitApp; }
            set { isConfirmExitApp = value; }
        }

        bool isConfirmRemoveTask = false;
        public bool IsConfirmRemoveTask
        {
            get { return isConfirmRemoveTask; }
            set { isConfirmRemoveTask = value; }
        }
        
    }
}
