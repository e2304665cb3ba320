using System;

namespace MyDownloader.Core
{
    /// <summary>
    /// Struct used to represent a file segment with a start and end position.
    /// </summary>

    [Serializable()]
    public struct CalculatedSegment
    {
        /// <summary>
        /// Nothing here checks that the start position is not past the end position.
        /// default(CalculatedSegment) has both positions at 0.
        /// </summary>
        private long startPosition;
        private long endPosition;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="startPosition">Start position of the buffer</param>
        /// <param name="endPosition">End position of the buffer.</param>
        public CalculatedSegment(long startPosition, long endPosition)
        {
            this.endPosition = endPosition;
            this.startPosition = startPosition;
        }

        public long GetStartPosition()
        {
            return startPosition;
        }

        public long GetEndPosition()
        {
            return endPosition;
        }
    }
}
