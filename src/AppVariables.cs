public static class AppVariables
{
    /// <summary>
    /// The smallest segment worth a connection of its own, in bytes.
    /// </summary>
    public static long SegmentMinimumFileSize = 200 * 1024;
}
