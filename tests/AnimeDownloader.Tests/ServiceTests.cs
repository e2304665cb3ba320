/*
 * Calls the vendor's web service clients and the About box against endpoints on 127.0.0.1. It
 * checks that a link request with an unlicensed serial is refused, and how the About box reports
 * servers that answer and one that does not.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ObveLin.AnimeDownloaderNewServices;
using Xunit;

/// <summary>
/// The vendor's services are the stand-in of stubs/ on 127.0.0.1, as App.config gives.
/// </summary>
public class ServiceTests : ProgramTest
{
    [Fact]
    public void LinkRequestOfAnUnlicensedCopyIsRefused()
    {
        MainService service = new MainService();
        Assert.StartsWith("http://127.0.0.1:18080/", service.Url);
        // The copy has no license, so the serial is refused with the error text.
        Assert.Equal(Constant.Text.error, service.RequestLinkDownload2("Cowboy Bebop", "1", LicenseGuard.CurrentLicense.Serial));
    }

    [Fact]
    public void AboutBoxShowsTheVersionAndWhichServersAnswer()
    {
        AboutForm about = new AboutForm();
        about.Show();
        Assert.EndsWith(AppConstants.version, Field<Label>(about, "label_program").Text);
        // label5 is awaited first, and label2 and label4 are then read as already settled.
        Until(() => Field<Label>(about, "label5").Text.EndsWith(" answers"));
        Assert.EndsWith("MainService.asmx answers", Field<Label>(about, "label2").Text);
        Assert.EndsWith("animedownloader.asmx answers", Field<Label>(about, "label4").Text);
        about.Close();

        // The generated Settings class is reached by reflection, and its string indexer is used to
        // swap one service address.
        object settings = typeof(AboutForm).Assembly.GetType("ObveLin.Properties.Settings").GetProperty("Default").GetValue(null);
        PropertyInfo item = settings.GetType().GetProperty("Item", new[] { typeof(string) });
        object address = item.GetValue(settings, new object[] { "ObveLin_JalreLioServices_Service" });
        // Nothing listens on port 1, so that check reports no answer once it stops showing
        // "checking".
        item.SetValue(settings, "http://127.0.0.1:1/mangadownloader.asmx", new object[] { "ObveLin_JalreLioServices_Service" });
        try
        {
            about = new AboutForm();
            about.Show();
            Until(() => !Field<Label>(about, "label5").Text.StartsWith("checking"));
            Assert.EndsWith("mangadownloader.asmx does not answer", Field<Label>(about, "label5").Text);
            about.Close();
        }
        finally
        {
            // The original address is put back even if an assert fails.
            item.SetValue(settings, address, new object[] { "ObveLin_JalreLioServices_Service" });
        }
    }
}
