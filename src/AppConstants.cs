using System.Configuration;

public static class AppConstants
{
    public static string version = "1.0";
    /// <summary>
    /// Set once the first task-file error has been logged, so later ones are dropped.
    /// </summary>
    public static bool devErrShown = false;
    public const string StateDownloading = "Downloading";
    public const string StateStopped = "Stopped";
    public const string StatusDone = "Done";
    public const string StatusMerging = "Merging ....";
    public const string StatusExtracting = "Extracting ....";
    /// <summary>
    /// Part files carry this prefix until they are complete.
    /// </summary>
    public const string TempPrefix = "~part_";
    public static string DataConnect = ConfigurationManager.ConnectionStrings["ConnectSQLite"].ConnectionString;
}
