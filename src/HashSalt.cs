public static class HashSalt
{
    /// <summary>
    /// Counts the catalogue page requests made by AnimeInfoScraper.
    /// </summary>
    public static int RequestCount = 0;

    public static string GetSalt()
    {
        return "ObveLin.AnimeDownloader";
    }
}
