namespace ObveLin.AnimeDownloaderServices
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AnimeAGetAnimeDetailsCompletedEventHandler(object sender, AnimeAGetAnimeDetailsCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AnimeAGetAnimeListCompletedEventHandler(object sender, AnimeAGetAnimeListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AnimeAGetRedirectLinkCompletedEventHandler(object sender, AnimeAGetRedirectLinkCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AnimePrivateGetAnimeListCompletedEventHandler(object sender, AnimePrivateGetAnimeListCompletedEventArgs e);
}
