/*
 * Appends the platform directory separator unless the path already ends with one, so a directory
 * prefix check can't match a sibling directory whose name merely extends it.
 */
using System;
using System.IO;

public static class PathUtils
{
    public static string EnsureTrailingSeparator(string path)
    {
        string result;
        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            result = path + Path.DirectorySeparatorChar.ToString();
        }
        else
        {
            result = path;
        }
        return result;
    }
}
