using System.IO.Compression;

public static class ArchiveExtractor
{
    public static void ExtractZIP(string zip, string folder)
    {
        // Throws if a file the archive holds already exists in folder.
        ZipFile.ExtractToDirectory(zip, folder);
    }
}
