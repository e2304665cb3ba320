/*
 * Splits a remote file into contiguous byte segments. It lowers the segment count until each share
 * reaches AppVariables.SegmentMinimumFileSize or only one segment is left.
 */
using MyDownloader.Core;

public sealed class SegmentPlanner
{
    public SegmentPlanner()
    {
    }

    public CalculatedSegment[] PlanSegments(int numberOfSegments, RemoteFileInfo remoteFileInfo)
    {
        long segmentMinimumFileSize = AppVariables.SegmentMinimumFileSize;
        // numberOfSegments must be positive, because zero makes this integer division throw.
        long divisionSize = remoteFileInfo.GetFileSize() / numberOfSegments;
        while (numberOfSegments > 1 && (divisionSize) < segmentMinimumFileSize)
        {
            numberOfSegments--;
            divisionSize = remoteFileInfo.GetFileSize() / numberOfSegments;
        }

        long start = 0;
        System.Collections.Generic.List<CalculatedSegment> segments = new System.Collections.Generic.List<CalculatedSegment>();
        for (int i = 0; i < numberOfSegments; i++)
        {
            // The last segment ends at the file size and takes the remainder, so a size of 10 in 3
            // parts gives 0 to 3, 3 to 6 and 6 to 10.
            if (numberOfSegments - 1 == i)
            {
                segments.Add(new CalculatedSegment(start, remoteFileInfo.GetFileSize()));
            }
            else
            {
                segments.Add(new CalculatedSegment(start, start + divisionSize));
            }
            start = segments[segments.Count - 1].GetEndPosition();
        }

        return segments.ToArray();
    }
}
