using System;
using System.Collections.Generic;

/// <summary>
/// What the filter settings form shows: one profile. Custom profiles are kept serialized, so the
/// class stays [Serializable].
/// </summary>
[Serializable]
public sealed class FilterOptions
{
    public string Name = string.Empty;
    public string MainFolder = string.Empty;
    public string SubDirectory = string.Empty;
    public bool MkvFormat = false;
    /// <summary>
    /// The position in the file-type list, 0 meaning all.
    /// </summary>
    public int FileType = 0;
    public bool SpeedUpBitRate = false;
    public string Speed = string.Empty;
    public string DownloadExtras = string.Empty;
    public bool OnlyRange = false;
    /// <summary>
    /// The names of the checked site boxes.
    /// </summary>
    public List<string> Sites = new List<string>();
}
