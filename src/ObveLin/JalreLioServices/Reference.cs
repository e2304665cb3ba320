namespace ObveLin.JalreLioServices
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AddTrialCompletedEventHandler(object sender, AddTrialCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CheckLicenseCompletedEventHandler(object sender, CheckLicenseCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAnimeAPatternCompletedEventHandler(object sender, GetAnimeAPatternCompletedEventArgs e);
}
