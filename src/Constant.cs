public static class Constant
{
    public const string serverUrl = "http://www.tool-home.example";

    public static class State
    {
        /// <summary>
        /// Bound to AppConstants.StateDownloading, so both names always hold the same text.
        /// </summary>
        public const string Downloading = AppConstants.StateDownloading;
    }

    public static class Text
    {
        public const string slash = "/";
        public const string dot = ".";
        /// <summary>
        /// Differs from extractFormat only in case; ordinal comparisons treat them as different.
        /// </summary>
        public const string zip = ".ZIP";
        public const string extractFormat = ".zip";
        /// <summary>
        /// Separates the part URLs of one service reply.
        /// </summary>
        public const string di = "|";
        public const string line = "-";
        public const string hash = ",";
        public const string sec = "/S";
        /// <summary>
        /// What the service answers instead of a link when it refuses.
        /// </summary>
        public const string error = "ERROR";
        public const string error1 = "The download could not be paused.";
        public const string error2 = "The download could not be started.";
        /// <summary>
        /// The leading space is there because a file name goes in front.
        /// </summary>
        public const string error3 = " was not found after the download.";
        public const string file = "Downloading ";
        /// <summary>
        /// {0} is the part number, {1} the part count.
        /// </summary>
        public const string filesave = " (part {0} of {1})";
        public const string related = "Preparing ";
        public const string foldererror = "The save folder does not exist.";
        public const string Message = "Message";
        public const string questionContactQuestion = "This copy is not licensed, so it gets no download links. Visit the homepage to buy a serial?";
    }
}
