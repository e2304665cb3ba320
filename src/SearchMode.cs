/// <summary>
/// AnimeDownloader: the text is a title to look up on the listing site. Url: it is a page address.
/// </summary>
public enum SearchMode
{
    AnimeDownloader,
    Url
}
