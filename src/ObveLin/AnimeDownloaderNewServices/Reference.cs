namespace ObveLin.AnimeDownloaderNewServices
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAnimeListCompletedEventHandler(object sender, GetAnimeListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetListEpisodeCompletedEventHandler(object sender, GetListEpisodeCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void RequestGetNewMirrorCompletedEventHandler(object sender, RequestGetNewMirrorCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void RequestLinkDownload2CompletedEventHandler(object sender, RequestLinkDownload2CompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void RequestLinkDownloadCompletedEventHandler(object sender, RequestLinkDownloadCompletedEventArgs e);
}
