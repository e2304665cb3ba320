using System;

namespace MyDownloader.Core
{
    /// <summary>
    /// Until the setters are called, the mime type is null, range support is false and the size is
    /// 0.
    /// </summary>
    [Serializable()]
    public sealed class RemoteFileInfo
    {
        private string mimeType;
        private bool acceptRanges;
        private long fileSize;
        /// <summary>
        /// This stays at DateTime.MinValue until SetLastModified is called, so a caller can test
        /// for MinValue to see that no time was recorded.
        /// </summary>
        private DateTime lastModified = DateTime.MinValue;

        public RemoteFileInfo()
        {
        }


        /// <summary>
        /// Gets or sets the mime type of the file.
        /// </summary>
        public string GetMimeType()
        {
            return mimeType;
        }

        public void SetMimeType(string value)
        {
            mimeType = value;
        }

        /// <summary>
        /// Gets or sets a value indcating whether the remote server accept the http range requests or not.
        /// </summary>
        public bool GetAcceptRanges()
        {
            return acceptRanges;
        }

        public void SetAcceptRanges(bool value)
        {
            acceptRanges = value;
        }

        /// <summary>
        /// Gets the file size of the file.
        /// </summary>
        public long GetFileSize()
        {
            return fileSize;
        }

        public void SetFileSize(long value)
        {
            fileSize = value;
        }

        public DateTime GetLastModified()
        {
            return lastModified;
        }

        public void SetLastModified(DateTime value)
        {
            lastModified = value;
        }

    }
}
