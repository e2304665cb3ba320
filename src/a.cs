/*
 * Supplies the anime catalogue. The abstract base holds the state a downloader shares with its
 * callers, and DefaultDownloader fills that state from the repository. Single anime are completed
 * by scraping their page through AnimeInfoScraper and, when asked, written back to the repository.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ObveLin;
using ObveLin.AnimeDownloaderServices;
using ObveLin.AnimeDownloaderNewServices;
using System.Net;
using ObveLin.SoftObjects;
using ObveLin.Models;

public abstract class AnimeDownloaderBase
{
    public LicenseStorage Proxy = null;
    public NetworkCredential Credentials = null;
    public ObveLin.AnimeDownloaderServices.animedownloader LegacyService = new ObveLin.AnimeDownloaderServices.animedownloader();
    public ObveLin.AnimeDownloaderNewServices.MainService CurrentService = new ObveLin.AnimeDownloaderNewServices.MainService();
    public AnimeRepository Repository = new AnimeRepository();
    public string BaseUrl = string.Empty;
    public string SearchUrl = string.Empty;
    public string SessionToken = string.Empty;
    public string LastError = string.Empty;
    public bool IsBusy = false;
    public List<MetaAnime> Animes = new List<MetaAnime>();
    public CookieContainer Cookies = new CookieContainer();
    public abstract List<MetaAnime> FetchAnime();
    public abstract MetaAnime FetchAnime(MetaAnime hostLinksAnime, bool download);
    public abstract MetaAnime ReloadAnime(MetaAnime hostLinksAnime, bool download);

}

public sealed class DefaultDownloader : AnimeDownloaderBase
{
    public DefaultDownloader()
    {
        BaseUrl = StringTable.ahf(-1074131101);
        SearchUrl = StringTable.ahf(-1074131318);
        // The list is loaded from the repository at construction; FetchAnime() reloads it and
        // replaces it.
        Animes = Repository.GetAll();
    }

    public override List<MetaAnime> FetchAnime()
    {
        Animes = Repository.GetAll();
        return Animes;
    }

    /// <summary>
    /// Fills the anime in from its catalogue page. With download set, the filled anime is stored.
    /// A page that can't be read leaves the anime as it was.
    /// </summary>
    public override MetaAnime FetchAnime(MetaAnime hostLinksAnime, bool download)
    {
        // SearchMode.Url skips the scraper's name lookup, so Link must already be a page address.
        // Only six fields are copied; Title, Link and ID stay as they were.
        AnimeInfo info = AnimeInfoScraper.FetchAnimeInfo(hostLinksAnime.Link, SearchMode.Url);
        if (info != null)
        {
            hostLinksAnime.Type = info.Type;
            hostLinksAnime.Year = info.Year;
            hostLinksAnime.Rating = info.Rating;
            hostLinksAnime.Categories = info.Categories;
            hostLinksAnime.Description = info.Description;
            hostLinksAnime.Image = info.Image;
        }
        if (download)
            Repository.Update(hostLinksAnime);
        return hostLinksAnime;
    }

    public override MetaAnime ReloadAnime(MetaAnime hostLinksAnime, bool download)
    {
        // The stored copy, found by ID, is refreshed in place of the one passed in; when none is
        // stored, the passed one is used.
        MetaAnime stored = Repository.GetById(hostLinksAnime.ID);
        return FetchAnime(stored ?? hostLinksAnime, download);
    }
}
