/*
 * Exercises the program's stored data through its static helpers and repositories: options saved
 * in bulk or one value at a time, the web proxy built from them, the anime catalogue, named filter
 * profiles and the stored licence with its check. The tests that write put things back at the end,
 * by saving fresh Options, deleting the rows they added or resetting the licence. Titles and
 * profile names carry a new GUID, so a rerun against the same store meets no leftover duplicate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ObveLin;
using ObveLin.Models;
using ObveLin.SoftObjects;
using Xunit;

public class DataTests : ProgramTest
{
    private static MetaAnime Anime(string title)
    {
        return new MetaAnime { ID = Guid.NewGuid(), Title = title, Episodes = 12 };
    }

    private static Filter Profile(string name, double rating)
    {
        return new Filter { Name = name, Title = "", Type = "TV", Description = "", Rating = rating, FilterOperator = "AND", GenresMustHas = "Action", GenresMustNotHas = "" };
    }

    [Fact]
    public void OptionsLoadSaveSaveOneValueAndGiveTheProxy()
    {
        // Expects saved options to start at their defaults.
        Assert.Equal(1, OptionsLoader.Settings.Connections);
        OptionsLoader.Settings.Connections = 3;
        OptionsLoader.Settings.SaveTo = "/srv/anime";
        OptionsLoader.SaveOptions();
        // With false the value is stored but Settings is not refreshed, so the count still reads
        // 1. The later call with true makes both stored values visible, and Connections and SaveTo
        // survive that reload because SaveOptions wrote them.
        OptionsLoader.SaveOptionValue(OptionsKey.NumTasksRunInQueue.ToString(), "2", false);
        Assert.Equal(1, OptionsLoader.Settings.NumTasksRunInQueue);
        OptionsLoader.SaveOptionValue(OptionsKey.IsShutdownWhenDone.ToString(), "True", true);
        Assert.Equal(3, OptionsLoader.Settings.Connections);
        Assert.Equal("/srv/anime", OptionsLoader.Settings.SaveTo);
        Assert.Equal(2, OptionsLoader.Settings.NumTasksRunInQueue);
        Assert.True(OptionsLoader.Settings.IsShutdownWhenDone);
        Assert.Equal(OperationResult.NotFound, Option.Update("NoSuchOption", "1"));

        OptionsLoader.Settings.ProxyIP = "127.0.0.1";
        OptionsLoader.Settings.ProxyPort = "3128";
        OptionsLoader.Settings.ProxyUsername = "jane";
        // The proxy address is an http URI built from IP and port, and the user name goes into its
        // credentials.
        Assert.Equal(new Uri("http://127.0.0.1:3128/"), OptionsLoader.CreateWebProxy().Address);
        Assert.Equal("jane", OptionsLoader.CreateWebProxy().Credentials.GetCredential(new Uri("http://x/"), "Basic").UserName);
        // A port that is not a number gives no proxy at all.
        OptionsLoader.Settings.ProxyPort = "no port";
        Assert.Null(OptionsLoader.CreateWebProxy());

        OptionsLoader.Settings = new Options();
        OptionsLoader.SaveOptions();
    }

    [Fact]
    public void RepositoryKeepsTheCatalogueWithEachResultCode()
    {
        AnimeRepository repository = new AnimeRepository();
        MetaAnime zeta = Anime("Zz " + Guid.NewGuid()), alpha = Anime("Aa " + Guid.NewGuid());
        // The repository answers with OK and NOT_FOUND, while Option and Filter use Successful and
        // NotFound, so each call is checked against its own members.
        Assert.Equal(OperationResult.OK, repository.Insert(zeta));
        Assert.Equal(OperationResult.OK, repository.Insert(alpha));
        Assert.Equal(OperationResult.Failed, repository.Insert(zeta));

        List<string> titles = repository.GetAll().Select(a => a.Title).ToList();
        // GetAll returns titles in ascending order, so the Aa title comes before the Zz one.
        Assert.Equal(titles.OrderBy(t => t), titles);
        Assert.True(titles.IndexOf(alpha.Title) < titles.IndexOf(zeta.Title));

        zeta.Description = "changed";
        Assert.Equal(OperationResult.OK, repository.Update(zeta));
        Assert.Equal("changed", repository.GetById(zeta.ID).Description);
        // A second update with nothing changed is expected to give Failed, and an unknown ID gives
        // NOT_FOUND.
        Assert.Equal(OperationResult.Failed, repository.Update(zeta));
        Assert.Equal(OperationResult.NOT_FOUND, repository.Update(Anime("missing")));

        zeta.Rating = "7";
        alpha.Rating = "9";
        // A range with one unknown item still gives OK, while an empty range gives Failed.
        Assert.Equal(OperationResult.OK, repository.UpdateRange(new List<MetaAnime> { zeta, alpha, Anime("missing") }));
        Assert.Equal("9", repository.GetById(alpha.ID).Rating);
        Assert.Equal(OperationResult.Failed, repository.UpdateRange(new List<MetaAnime>()));

        Assert.Equal(OperationResult.OK, repository.DeleteById(zeta.ID));
        Assert.Null(repository.GetById(zeta.ID));
        Assert.Equal(OperationResult.NOT_FOUND, repository.DeleteById(zeta.ID));
        repository.DeleteById(alpha.ID);
    }

    [Fact]
    public void FilterProfilesAreStoredByName()
    {
        string name = "profile " + Guid.NewGuid();
        Assert.Equal(OperationResult.Successful, Filter.Insert(Profile(name, 5)));
        Assert.Equal(OperationResult.Failed, Filter.Insert(Profile(name, 6)));
        // Single finds the profile despite surrounding spaces, yet Delete with a leading space
        // gives NotFound below.
        Assert.Equal(5, Filter.Single("  " + name + " ").Rating);
        List<string> names = Filter.Select().Select(f => f.Name).ToList();
        Assert.Contains(name, names);
        Assert.Equal(names.OrderBy(n => n), names);

        Assert.Equal(OperationResult.Successful, Filter.Update(Profile(name, 7)));
        Assert.Equal(7, Filter.Single(name).Rating);
        Assert.Equal(OperationResult.Failed, Filter.Update(Profile(name, 7)));
        Assert.Equal(OperationResult.NotFound, Filter.Update(Profile("other " + name, 7)));
        // Setting Title to null is refused with ConstraintException.
        Assert.Throws<ConstraintException>(() => Profile(name, 1).Title = null);

        Assert.Equal(OperationResult.NotFound, Filter.Delete(" " + name));
        Assert.Equal(OperationResult.Successful, Filter.Delete(name));
        Assert.Null(Filter.Single(name));
    }

    [Fact]
    public void LicenceIsStoredReloadedAndReset()
    {
        LicenseGuard.CurrentLicense.CustomerName = "Jane Doe";
        // The serial is a date, a dash and a part that does not validate for this name, so it is
        // stored but IsLicensed stays false.
        LicenseGuard.CurrentLicense.Serial = "12/31/2099-c2FsdGVkIGhhc2g=";
        LicenseGuard.SaveAndRefresh();
        SoftLicense stored = new LicenseStorage(AppConstants.DataConnect).GetObject<SoftLicense>();
        Assert.Equal("Jane Doe", stored.CustomerName);
        Assert.Equal("12/31/2099-c2FsdGVkIGhhc2g=", stored.Serial);
        Assert.False(LicenseGuard.IsLicensed);

        // ResetLicense empties the stored name and serial, and RefreshLicense reads them back.
        LicenseGuard.ResetLicense();
        LicenseGuard.RefreshLicense();
        Assert.Equal(string.Empty, LicenseGuard.CurrentLicense.CustomerName);
        Assert.Equal(string.Empty, new LicenseStorage(AppConstants.DataConnect).GetObject<SoftLicense>().Serial);
        Assert.False(LicenseGuard.IsLicensed);
    }

    [Fact]
    public void LicenceCheckRefusesAWrongNameSerialOrDate()
    {
        // Each call breaks one part: an empty name, an empty serial, a future date with a wrong
        // part after the dash, the same with a past date, and a serial with no date.
        Assert.False(LicenseGuard.ValidateLicense("", "12/31/2099-abc="));
        Assert.False(LicenseGuard.ValidateLicense("Jane Doe", ""));
        Assert.False(LicenseGuard.ValidateLicense("Jane Doe", "12/31/2099-bm90IHRoZSBoYXNoIQ=="));
        Assert.False(LicenseGuard.ValidateLicense("Jane Doe", "01/01/2001-bm90IHRoZSBoYXNoIQ=="));
        Assert.False(LicenseGuard.ValidateLicense("Jane Doe", "no date"));
    }
}
