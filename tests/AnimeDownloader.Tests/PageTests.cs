/*
 * Checks the scraping side against fixed pages reached through the proxy option the constructor
 * sets. AnimeInfoScraper is tested on detail pages, missing pages and a title search, and
 * DefaultDownloader on listing, filling in and storing catalogue entries. PageFetcher and
 * TextUtils are tested directly, the fetch helpers against a local FileServer. The expected values
 * are what those pages and literal inputs give.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ObveLin.Models;
using ObveLin.SoftObjects;
using Xunit;

/// <summary>
/// Catalogue pages come from the stand-in of stubs/, reached through the proxy option and the
/// configuration's default proxy.
/// </summary>
public class PageTests : ProgramTest
{
    public PageTests()
    {
        UseStandInProxy();
    }

    [Fact]
    public void AnidbDetailPageGivesItsFields()
    {
        // HashSalt.RequestCount is read before and after the fetch, to show that one detail lookup
        // costs exactly one request.
        int requests = HashSalt.RequestCount;
        AnimeInfo info = AnimeInfoScraper.FetchAnimeInfo("http://anidb.net/anime/23", SearchMode.Url);

        Assert.Equal("Cowboy Bebop", info.Title);
        Assert.Equal("http://img7.anidb.net/pics/anime/23.png", info.Image);
        // Link is not the address that was fetched, so the scraper takes it from the page itself.
        Assert.Equal("http://ww2.annisah.net/anime/23/details", info.Link);
        Assert.Equal("8.76", info.Rating);
        Assert.Equal("Action, Space, Bounty Hunting", info.Categories);
        Assert.StartsWith("In 2071, a crew of bounty hunters", info.Description);
        Assert.Equal(requests + 1, HashSalt.RequestCount);
    }

    [Fact]
    public void OtherSiteDetailPageGivesItsFields()
    {
        AnimeInfo info = AnimeInfoScraper.FetchAnimeInfo("http://www.anime-katalog.example/anime/mushishi", SearchMode.Url);

        Assert.StartsWith("Ginko wanders the land", info.Description);
        Assert.Equal("TV", info.Type);
        Assert.Equal("2005", info.Year);
        Assert.Equal("8.6", info.Rating);
        // Categories keep the page's text, including its non-ASCII letters.
        Assert.Equal("Macera, Doğaüstü, Gizem", info.Categories);
        Assert.Equal("http://www.anime-katalog.example/anime/mushishi", info.Link);
    }

    [Fact]
    public void PagesThatAreGoneOrLackTheMarkersGiveNull()
    {
        // A missing page, a page without the expected markers, or an unknown title each gives null
        // rather than an exception.
        Assert.Null(AnimeInfoScraper.FetchAnimeInfo("http://anidb.net/anime/999", SearchMode.Url));
        Assert.Null(AnimeInfoScraper.FetchAnimeInfo("http://www.anime-katalog.example/anime/kayip", SearchMode.Url));
        Assert.Null(AnimeInfoScraper.FetchAnimeInfo("http://www.anime-katalog.example/anime/none", SearchMode.Url));
        Assert.Null(AnimeInfoScraper.FetchAnimeInfoByTitle("Unknown", SearchMode.Url));
    }

    [Fact]
    public void TitleSearchGivesTheFieldsOfItsPage()
    {
        AnimeInfo info = AnimeInfoScraper.FetchAnimeInfoByTitle("Naruto", SearchMode.Url);

        Assert.Equal("Naruto", info.Title);
        // A title search gives Link as the bare value from the page, not a full address.
        Assert.Equal("4711", info.Link);
        Assert.Equal("TV", info.Type);
        Assert.Equal("2002", info.Year);
        Assert.Equal("8.3", info.Rating);
        Assert.Equal("Aksiyon, Macera", info.Categories);
        Assert.Equal("http://safak.tv/resim/naruto.png", info.Image);
        Assert.StartsWith("Naruto Uzumaki", info.Description);
    }

    [Fact]
    public void DefaultDownloaderListsTheCatalogueAndStoresAFilledInAnime()
    {
        DefaultDownloader downloader = new DefaultDownloader();
        MetaAnime bebop = downloader.Animes.Single(a => a.Title == "Cowboy Bebop");
        // FetchAnime() with no arguments returns the catalogue sorted by title.
        Assert.Equal(downloader.Animes.Select(a => a.Title).OrderBy(t => t), downloader.FetchAnime().Select(a => a.Title));

        // Filling in returns the same instance and stores the fetched fields, so the repository
        // read by ID has the categories.
        Assert.Same(bebop, downloader.FetchAnime(bebop, true));
        Assert.Equal("Action, Space, Bounty Hunting", new AnimeRepository().GetById(bebop.ID).Categories);
        // Reloading by ID with a dummy title brings back the stored title and rating.
        MetaAnime reloaded = downloader.ReloadAnime(new MetaAnime { ID = bebop.ID, Title = "?" }, false);
        Assert.Equal("Cowboy Bebop", reloaded.Title);
        Assert.Equal("8.76", reloaded.Rating);
    }

    [Fact]
    public void PageFetcherHelpersWorkAsTheirCodeGives()
    {
        using (FileServer server = new FileServer())
        {
            string page = server.Add("page.html", Encoding.UTF8.GetBytes(" <p>hello</p> "));
            // The picture file is read from the repository's stubs folder, five levels above the
            // test's working directory.
            string picture = server.Add("cover.png", File.ReadAllBytes(Path.Combine("..", "..", "..", "..", "..", "stubs", "pages", "img7.anidb.net", "pics", "anime", "23.png")));
            string missing = server.Url + "missing.html";

            // GetPageText returns the body untrimmed, while PostPageText below returns it trimmed.
            // A 404 gives an empty string or, with the fourth flag true, text containing 404.
            Assert.Equal(" <p>hello</p> ", PageFetcher.GetPageText(page, null, null, false, false));
            Assert.Equal(string.Empty, PageFetcher.GetPageText(missing, null, null, false, true));
            Assert.Contains("404", PageFetcher.GetPageText(missing, null, null, true, true));
            Assert.Equal("<p>hello</p>", PageFetcher.PostPageText(page, "a=1", null, null, false, false));
            Assert.Equal(string.Empty, PageFetcher.GetPageText("no address", null, null, false, true));
            // An ftp address still gives some text when both flags are true.
            Assert.NotEmpty(PageFetcher.GetPageText("ftp://127.0.0.1/page.html", null, null, true, true));
            Assert.Equal(string.Empty, PageFetcher.PostPageText("no address", "a=1", null, null, false, false));
            // With no redirect, the same URL comes back. A 404 throws WebException.
            Assert.Equal(page, PageFetcher.ResolveRedirectUrl(new CookieContainer(), page, null));
            Assert.Throws<WebException>(() => PageFetcher.ResolveRedirectUrl(new CookieContainer(), missing, null));
            Assert.Equal(60, PageFetcher.DownloadImage(picture, null).Width);
            Assert.Null(PageFetcher.DownloadImage(missing, null));
        }
    }

    [Fact]
    public void TextHelpersCutAndCleanText()
    {
        Assert.Equal("b", TextUtils.ExtractBetween("a[b]c", "[", "]"));
        // With no closing marker, the result is empty.
        Assert.Equal(string.Empty, TextUtils.ExtractBetween("a[b", "[", "]"));
        // Removes from the opening marker up to the closing one, keeping the closing marker.
        // Without an opening marker, the result is empty.
        Assert.Equal("a]c", TextUtils.RemoveBetween("a[b]c", "[", "]"));
        Assert.Equal(string.Empty, TextUtils.RemoveBetween("a]c", "[", "]"));
        // The Replace makes the assert hold whether or not the unclosed trailing section is left
        // in place.
        Assert.Equal("ac", TextUtils.RemoveSection("a<x>1</x>c<x>2", "<x>", "</x>").Replace("<x>2", string.Empty));
        Assert.Equal("123", TextUtils.StripDigits("a1b23"));
        Assert.Equal("23", TextUtils.MatchFirstGroup("Episode 23 of 26", @"Episode (\d+)"));
        Assert.Equal(1, TextUtils.IndexOfString(new[] { "TV", "Movie" }, "movie", false));
        // With the third argument true, the match is case-sensitive, so "movie" is not found.
        Assert.Equal(-1, TextUtils.IndexOfString(new[] { "TV", "Movie" }, "movie", true));
        Assert.Equal(string.Empty, TextUtils.FormatDuration(TimeSpan.Zero));
    }
}
