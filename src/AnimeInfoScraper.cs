/*
 * Scrapes anime details from catalogue pages into an AnimeInfo. FetchAnimeInfo works in two
 * stages. In AnimeDownloader mode the argument is first looked up on a listing page and replaced
 * by the link found there. Then the page behind the link is parsed with one of two sets of
 * markers, chosen by whether the link contains anidb.net. FetchAnimeInfoByTitle reads a single
 * search-results page. A missing page or missing marker text comes back as null.
 */
using System;
using System.Web;
using ObveLin.SoftObjects;
using System.Net;

public class AnimeInfoScraper
{
    public AnimeInfoScraper()
    {
    }

    public static AnimeInfo FetchAnimeInfo(string url, SearchMode type)
    {
        CookieContainer cookies = new CookieContainer();
        // Counted once per call, including calls that end in null.
        HashSalt.RequestCount++;

        AnimeInfo results = new AnimeInfo();
        string anime = string.Empty;

        if (type == SearchMode.AnimeDownloader)
        {
            // Here the argument is a name, not a link; it is URL-encoded into the listing page
            // address.
            anime = PageFetcher.GetPageText(string.Format("http://!/animeler/{0}", HttpUtility.UrlEncode(url)), null, null, false, true);

            if (anime != string.Empty)
            {

                string description = string.Empty;

                // The page layout is told apart by this text, and each layout keeps the wanted
                // value between different markers.
                if (anime.Contains("animehaber"))
                {
                    description = HttpUtility.HtmlDecode(TextUtils.ExtractBetween(anime, "<div class=\"panel panel-default\">", "class=\"panel-title\"Tıklayarak indir yada aşağıdaki"));
                }
                else
                {
                    // Values longer than five characters use a pattern ending in a line break tag,
                    // and shorter ones a pattern ending in a span; the value itself is part of the
                    // pattern.
                    if (url.Length > 5)
                    {
                        description = HttpUtility.HtmlDecode(TextUtils.MatchFirstGroup(anime, "Anime Bilgisi: </span>" + url + "</span><br >Tür :"));
                    }
                    else
                    {
                        description = HttpUtility.HtmlDecode(TextUtils.MatchFirstGroup(anime, "Anime Bilgisi: </span>" + url + "<span  class=\"mnmTtl\">Tür :"));
                    }
                }
                if (description.Trim() != string.Empty)
                {
                    // What was scraped becomes the link that the second stage below fetches.
                    url = description;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        // Only these links are fetched with cookies and the configured proxy; other links go out
        // without either.
        if (url.Contains("anidb.net"))
        {

            anime = PageFetcher.GetPageText(url, cookies, OptionsLoader.CreateWebProxy(), false, true);

            // A page that says it is no longer available is turned away.
            if (anime.Contains("no longer available"))
            {
                return null;
            }

            // Markup is stripped before decoding, and the result is then trimmed.
            results.Description = HttpUtility.HtmlDecode(TextUtils.StripMarkup(TextUtils.ExtractBetween(anime, "<span itemprop=\"description\">", "</span>"))).Trim();
            results.Type = TextUtils.MatchFirstGroup(anime, "<span>Type:</span>").Trim();
            results.Year = TextUtils.MatchFirstGroup(anime, "<span>Years aired:</span>").Trim();

            // The dotted counts demand fixed character distances between the markers. Group 1 is
            // the image address and group 2 the page title; without a match, Image and Title keep
            // their defaults.
            string patternImageTitle = "<meta property=\"og:descr.{400}\"descr.{400}<img.{450}src=\"(.*?)\".{450}<title>(.*?)</title>";
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(patternImageTitle, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match mmm = rgx.Match(anime);
            if (mmm.Success)
            {
                results.Image = mmm.Groups[1].Value.Trim();
                results.Title = mmm.Groups[2].Value.Trim();
            }

            patternImageTitle = "<img src=\"(.*?)\".{250}<a href=\"(.*?)\" title=\".{8,12}Anime Details.{3,6}\".{150}<span itemprop=\"ratingValue\"> (.*?) </span>";
            rgx = new System.Text.RegularExpressions.Regex(patternImageTitle, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            mmm = rgx.Match(anime);
            if (mmm.Success)
            {
                // The captured relative link is joined to a fixed host, and the rating is appended
                // to whatever Rating already holds.
                results.Link = "http://ww2.annisah.net/" + mmm.Groups[2].Value.Trim();
                results.Rating += mmm.Groups[3].Value.Trim();
            }

            try
            {
                patternImageTitle = "Tag:.{290}type=\"Tag\" title=\"(.*?)\"";
                rgx = new System.Text.RegularExpressions.Regex(patternImageTitle, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                mmm = rgx.Match(anime);
                // Tags 'A' and 'B' build 'A, B, ', and the Substring below drops the last two
                // characters to give 'A, B'.
                while (mmm.Success)
                {
                    results.Categories = results.Categories + mmm.Groups[1].Value + ", ";
                    mmm = mmm.NextMatch();
                }
                // Any exception in this block is swallowed, so the other fields are still
                // returned.
                results.Categories = HttpUtility.HtmlDecode(results.Categories.Substring(0, results.Categories.Length - 2));
            }
            catch
            {
            }
            return results;
        }
        else
        {
            anime = PageFetcher.GetPageText(url, null, null, false, true);

            // A page without this text is taken as no anime page and gives null.
            if (anime.Contains("yıldız ver"))
            {

                results.Description = HttpUtility.HtmlDecode(TextUtils.StripMarkup(TextUtils.ExtractBetween(anime, "<p class=\"default-sentence-word-spacing\">", "</p>"))).Trim();
                results.Type = HttpUtility.HtmlDecode(TextUtils.StripMarkup(TextUtils.ExtractBetween(anime, "</p><p class=\"default-sentence-word-spacing\">", "</p>"))).Trim();
                results.Year = HttpUtility.HtmlDecode(TextUtils.StripMarkup(TextUtils.ExtractBetween(anime, "</p><p><strong>", "</p>"))).Trim();
                // The image comes from the page's og:image meta tag.
                results.Image = TextUtils.MatchFirstGroup(anime, "<meta property=\"og:image\" content=\"");
                results.Rating = HttpUtility.HtmlDecode(TextUtils.StripMarkup(TextUtils.ExtractBetween(anime, "alt=\"", "\" /></span>"))).Trim();
                results.Link = url;
                results.Categories = HttpUtility.HtmlDecode(TextUtils.StripMarkup(TextUtils.ExtractBetween(anime, "Anime Kategorileri</div>", "</p>"))).Trim();
                return results;
            }
            else
            {
                return null;
            }
        }
    }
    public static AnimeInfo FetchAnimeInfoByTitle(string title, SearchMode type)
    {
        AnimeInfo results = new AnimeInfo();
        string anime = string.Empty;

        anime = PageFetcher.GetPageText("http://safak.tv/arama.php?word=" + title, null, OptionsLoader.CreateWebProxy(), false, true);

        // Unlike in FetchAnimeInfo, the values here are cut between markers as they stand: not
        // decoded, not stripped of markup and not trimmed. Link receives the text after the post
        // id marker, not an address.
        if (anime != string.Empty)
        {

            results.Description = TextUtils.ExtractBetween(anime, "class=\"description\">", "</p>");
            results.Type = TextUtils.ExtractBetween(anime, "class=\"type\">", "</span>");
            results.Year = TextUtils.ExtractBetween(anime, "class=\"year\">", "</span>");
            results.Image = TextUtils.ExtractBetween(anime, "<img width=\"150\" height=\"150\" src=\"", "\" class");
            results.Title = TextUtils.ExtractBetween(anime, "class=\"video-title-node\">", "</h1>");
            results.Link = TextUtils.ExtractBetween(anime, "<article id=\"post-", "\">");
            results.Rating = TextUtils.ExtractBetween(anime, "<meta itemprop=\"ratingValue\" content=\"", "\" /><p class=\"anmbltit\">ÖZET");
            results.Categories = TextUtils.ExtractBetween(anime, "Kategoriler</div><div class=\"box-td\">", "</div></div>");

            return results;
        }
        else
        {
            return null;
        }

    }
}
