/*
 * Drives the program's windows through their private controls, read by reflection with Field, and
 * checks what each form hands back through its callbacks, the shared settings and the task store.
 * A dialog that opens during a click is answered by a Dialogs watcher created before that click,
 * and AssertAllShown then joins the watcher and fails if a form never appeared.
 * OptionsLoader.Settings, the license and the files under UserData are static or shared, so tests
 * that change them set them back at the end for the tests that follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ObveLin.Models;
using Xunit;
using Task = ObveLin.SoftObjects.Task;

/// <summary>
/// Each window opened and answered as a user would, its dialogs answered as they come.
/// </summary>
public class FormTests : ProgramTest
{
    public FormTests()
    {
        UseStandInProxy();
    }

    /// <summary>
    /// The button is found by its designer field name, and PerformClick raises its Click handler as
    /// a user click would.
    /// </summary>
    private static void Click(Form form, string button)
    {
        Field<Button>(form, button).PerformClick();
    }

    /// <summary>
    /// Returns a step that fills the dialog's "input" box and presses "accept". The text goes in
    /// unchanged, so the tests that pass padded text show that the dialog does the trimming.
    /// </summary>
    private static Action<Form> Type(string text)
    {
        return f =>
        {
            Field<TextBox>(f, "input").Text = text;
            Click(f, "accept");
        };
    }

    [Fact]
    public void DetailsWindowShowsTheAnimeAndQueuesTheChosenRange()
    {
        // A fresh temp folder plus the per-title subfolder option means the queued task's
        // SaveLocation is that folder joined with the title, as checked further down.
        string folder = NewFolder();
        OptionsLoader.Settings.SaveTo = folder;
        OptionsLoader.Settings.IsMakeDirectoryBaseOnAnimeName = true;
        DefaultDownloader downloader = new DefaultDownloader();
        List<Task> queued = new List<Task>();
        AnimeDetailsForm details = new AnimeDetailsForm(downloader, downloader.Animes.Single(a => a.Title == "Cowboy Bebop"));
        // The form hands each task it builds to this callback, so the test can inspect the task
        // after the window closes.
        details.OnTaskCompleted = queued.Add;
        details.Show();

        Assert.Equal("Cowboy Bebop", Field<Label>(details, "label_anime_name_value").Text);
        // The picture arrives later, so Until pumps messages until it is set. The labels around it
        // are asserted straight after Show.
        Until(() => Field<PictureBox>(details, "pic_anime_thumbnail").Image != null);
        Assert.Equal("Action", Field<Label>(details, "label_anime_genre_value").Text);
        Assert.Equal("Rating: 8.76", Field<Label>(details, "label_anime_rating").Text);
        Assert.Equal("Categories: Action, Space, Bounty Hunting", Field<Label>(details, "label_anime_categories").Text);
        Assert.StartsWith("In 2071", Field<TextBox>(details, "textbox_anime_desc").Text);

        // The watcher starts before the click, so it is already waiting if the click does not
        // return until the range dialog closes.
        Dialogs range = new Dialogs(Step("RangeForm", f =>
        {
            Field<NumericUpDown>(f, "EpMinNumber").Value = 2;
            Field<NumericUpDown>(f, "EpMaxNumber").Value = 4;
            // Choosing 2 to 4 becomes the episode list "2|3|4", one name per number joined by '|'.
            Click(f, "DialogOKButton");
        }));
        Click(details, "button1");
        range.AssertAllShown();
        details.Close();

        Task task = queued.Single();
        Assert.Equal("2|3|4", task.EpisodeNames);
        // The stored title is the name, a newline, then the name again in brackets.
        Assert.Equal("Cowboy Bebop\n[Cowboy Bebop]", task.AnimeTitle);
        Assert.Equal(Path.Combine(folder, "Cowboy Bebop"), task.SaveLocation);
        Assert.True(Directory.Exists(task.SaveLocation));
        Assert.Equal(AppConstants.StateStopped, task.State);
        // These settings are static, so they are put back for later tests.
        OptionsLoader.Settings.IsMakeDirectoryBaseOnAnimeName = false;
        OptionsLoader.Settings.SaveTo = string.Empty;
    }

    [Fact]
    public void RangeDialogReportsItsNumbersAndCloses()
    {
        RangeForm range = new RangeForm(3, 12);
        int[] reported = null;
        range.OnRangeChanged = (from, to) => reported = new[] { from, to };
        range.Show();
        // The second constructor argument sets the upper box.
        Assert.Equal(12, Field<NumericUpDown>(range, "EpMaxNumber").Value);
        Field<NumericUpDown>(range, "EpMinNumber").Value = 5;
        // OK reports the pair through OnRangeChanged and closes the form. A form opened with Show
        // is disposed on close, which the last assert checks.
        Click(range, "DialogOKButton");
        Assert.Equal(new[] { 5, 12 }, reported);
        Assert.True(range.IsDisposed);
    }

    [Fact]
    public void FilterSettingsOpenOnAProfileAndHandBackTheChangedOne()
    {
        FilterOptions profile = new FilterOptions { Name = "mine", FileType = 2, OnlyRange = true };
        profile.Sites.Add("AnimeZero");
        FilterOptions handed = null;
        FilterSettingsForm form = new FilterSettingsForm(profile);
        form.OnFilterChanged = changed => handed = changed;
        form.Show();
        // The form mirrors the profile: file type index 2, and only the listed site's box ticked.
        Assert.Equal(2, Field<ComboBox>(form, "combobox_download_filetype").SelectedIndex);
        Assert.True(Field<CheckBox>(form, "AnimeZero_checkbox").Checked);
        Assert.False(Field<CheckBox>(form, "AnimeKiss_checkbox").Checked);
        // Closing hands the changed profile to OnFilterChanged. After select all it carries all 38
        // sites, with name, file type and OnlyRange unchanged and an empty MainFolder.
        Click(form, "button_select_all");
        form.Close();

        Assert.Equal("mine", handed.Name);
        Assert.Equal(string.Empty, handed.MainFolder);
        Assert.Equal(2, handed.FileType);
        Assert.True(handed.OnlyRange);
        Assert.Equal(38, handed.Sites.Count);

        // A stored list holding a profile of the same name. The next form takes MainFolder from
        // it.
        string stored = "UserData\\customprofile.dat";
        using (FileStream file = File.Create(stored))
            new BinaryFormatter().Serialize(file, new List<FilterOptions> { new FilterOptions { Name = "mine", MainFolder = "/srv/anime" } });
        // The file is deleted even when an assert fails, so forms built later do not read it.
        try
        {
            form = new FilterSettingsForm(profile);
            form.OnFilterChanged = changed => handed = changed;
            form.Show();
            Click(form, "button_select_none");
            form.Close();
            Assert.Equal("/srv/anime", handed.MainFolder);
            Assert.Empty(handed.Sites);
        }
        finally
        {
            File.Delete(stored);
        }
    }

    [Fact]
    public void ProxyDialogListsAddsAndAppliesAProxy()
    {
        bool refreshed = false;
        SelectionForm form = new SelectionForm();
        form.OnRefresh = () => refreshed = true;
        form.Show();
        // The address is typed with spaces around it, and the list entry shows it trimmed.
        Dialogs input = new Dialogs(Step("InputDialog", Type(" 127.0.0.1:3128 ")));
        Click(form, "button_add");
        input.AssertAllShown();
        ListBox list = Field<ListBox>(form, "proxies_listbox");
        Assert.Contains("127.0.0.1:3128", list.Items.Cast<RemoteProxy>().Select(p => p.proxy_label));
        // Selects the last entry, then show-info applies it to the proxy settings.
        list.SelectedIndex = list.Items.Count - 1;
        Click(form, "button_show_info");
        Click(form, "button_close");

        // Closing fires OnRefresh and disposes the form. The new port is then in the settings and
        // in the stored Option rows.
        Assert.True(refreshed);
        Assert.True(form.IsDisposed);
        Assert.Equal("3128", OptionsLoader.Settings.ProxyPort);
        Assert.Equal("127.0.0.1", Option.Select().Single(o => o.Key == "ProxyIP").Value);
        Assert.Equal("3128", Option.Select().Single(o => o.Key == "ProxyPort").Value);
        // Puts the test proxy back in memory, and SaveOptions writes it over the stored rows.
        UseStandInProxy();
        OptionsLoader.SaveOptions();
    }

    [Fact]
    public void InputDialogRefusesAnEmptyEntryAndReturnsTheText()
    {
        InputDialog dialog = new InputDialog("Name");
        // A blank entry brings up a message box. Once that closes, the same InputDialog matches
        // the third step again, because a step skips only the form handled by the step before it.
        Dialogs user = new Dialogs(Step("InputDialog", Type("   ")), Step("MessageBoxForm", f => f.Close()), Step("InputDialog", Type(" Jane Doe ")));
        // ShowDialog blocks here while the watcher answers. The result is Yes, with the entered
        // text trimmed.
        Assert.Equal(DialogResult.Yes, dialog.ShowDialog());
        user.AssertAllShown();
        Assert.Equal("Jane Doe", dialog.EnteredText);
    }

    [Fact]
    public void CountdownDialogCountsDownAndCloses()
    {
        CountdownForm countdown = new CountdownForm();
        countdown.Show();
        // Until pumps messages so the form's timer can tick until the label shows this text.
        Until(() => Field<Label>(countdown, "lbTimer").Text == "29 seconds to close...");
        Click(countdown, "btClose");
        Assert.True(countdown.IsDisposed);
    }

    [Fact]
    public void MainWindowListsTheCatalogueAndTasksAndRunsThem()
    {
        string folder = NewFolder();
        // TaskFile is static, so pointing it at a copy keeps the edits away from the file under
        // UserData.
        MainForm.TaskFile = Path.Combine(folder, "Tasks.xml");
        File.Copy(Path.Combine("UserData", "Tasks.xml"), MainForm.TaskFile);
        using (FileServer server = new FileServer())
        {
            TaskStore store = new TaskStore();
            store.Open(MainForm.TaskFile, AppConstants.version);
            // A task already in the downloading state, linked to a 50000-byte file on the local
            // server. Opening the main window carries it through to done.
            store.SaveTask(new Task { BeginDate = "2026-12-13 10:00", AnimeTitle = "Mushishi\n[Mushishi]", EpisodeNames = "1", Link = server.Add("mushishi01.mkv", new byte[50000]), SaveLocation = folder, State = AppConstants.StateDownloading, QueuePosition = 1 });
            UseNoProxy();
            MainForm main = new MainForm();
            main.Show();

            Assert.Contains("Cowboy Bebop", Field<ListBox>(main, "listAnimes").Items.Cast<MetaAnime>().Select(a => a.Title));
            ListView tasks = Field<ListView>(main, "listTasks");
            Assert.Equal(10, tasks.Columns.Count);
            // The list shows only the title before the newline.
            Assert.Equal("Mushishi", tasks.Items[0].SubItems[0].Text);
            Until(() => tasks.Items[0].SubItems[3].Text == AppConstants.StatusDone);
            // The saved file is named without the link's .mkv.
            Assert.Equal(50000, new FileInfo(Path.Combine(folder, "mushishi01")).Length);

            tasks.Items[0].Selected = true;
            Click(main, "btRemove");
            Assert.Empty(tasks.Items);
            // Reopening the store shows that the removal was written to the file.
            store.Open(MainForm.TaskFile, AppConstants.version);
            Assert.Empty(store.Tasks);
            Dialogs countdown = new Dialogs(Step("CountdownForm", f => f.Close()));
            // Closing the main window raises a CountdownForm, which the watcher closes. The
            // downloaded file is still there afterwards.
            main.Close();
            countdown.AssertAllShown();
            Assert.Equal(50000, new FileInfo(Path.Combine(folder, "mushishi01")).Length);
        }
        UseStandInProxy();
    }

    [Fact]
    public void MainWindowMenusReachTheirDialogs()
    {
        MainForm.TaskFile = Path.Combine(NewFolder(), "Tasks.xml");
        File.Copy(Path.Combine("UserData", "Tasks.xml"), MainForm.TaskFile);
        MainForm main = new MainForm();
        main.Show();
        Func<string, ToolStripMenuItem> menu = name => Field<ToolStripMenuItem>(main, name);

        // The license menu asks for a name and a serial, then shows a message. The name is kept,
        // but the copy stays unlicensed.
        Dialogs licence = new Dialogs(Step("InputDialog", Type("Jane Doe")), Step("InputDialog", Type("12/31/2099-bm8ga2V5")), Step("MessageBoxForm", f => f.Close()));
        menu("menuLicence").PerformClick();
        licence.AssertAllShown();
        Assert.Equal("Jane Doe", LicenseGuard.CurrentLicense.CustomerName);
        Assert.False(LicenseGuard.IsLicensed);

        // Each pair is a menu field and the type name of the form it opens. Each form is closed as
        // soon as it appears.
        foreach (string[] item in new[] { new[] { "menuFilters", "FilterSettingsForm" }, new[] { "menuProxies", "SelectionForm" }, new[] { "menuAbout", "AboutForm" } })
        {
            Dialogs dialog = new Dialogs(Step(item[1], f => f.Close()));
            menu(item[0]).PerformClick();
            dialog.AssertAllShown();
        }
        Dialogs countdown = new Dialogs(Step("CountdownForm", f => f.Close()));
        main.Close();
        countdown.AssertAllShown();
        // Clears the entered license and reloads it, so later tests run unlicensed.
        LicenseGuard.ResetLicense();
        LicenseGuard.RefreshLicense();
    }
}
