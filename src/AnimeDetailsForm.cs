/*
 * Shows one anime: the title and target folder at once, a numbered episode list, and catalogue
 * details loaded on a background thread. The episode-range button opens RangeForm, whose callback
 * turns the chosen range into a stopped download task and hands it to OnTaskCompleted; this form
 * starts no download itself. The target folder is worked out once when the form opens. The display
 * and every task queued later share it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ObveLin.SoftObjects;
using ObveLin.Models;

public sealed partial class AnimeDetailsForm : Form
{
    AnimeDownloaderBase main_form_instance;
    MetaAnime selected_anime;
    ProgressTracker download_manager = new ProgressTracker();
    private IContainer components = null;
    private Thread quick_info_t;
    private Thread anime_download_t;
    private GroupBox groupBox_anime_torrent_downloads;
    private Button button_torrent_recover_some;
    private Button button_torrent_paused;
    private Button button_torrent_playpause_downloads;
    private ListBox listbox_torrents;
    private Label label_torrent_total;
    private Button button_torrent_remove;
    private Button button_torrent_remove_all;
    private Button button_torrent_add_torrent;
    private Label label_torrent_current_quantity;
    private TextBox tbox_torrent_link_for_download;
    private Button button_torrent_add_url;
    private Label label_anime_folder_title;
    private GroupBox groupBox_anime_downloads_info;
    private TextBox textbox_anime_desc;
    private Label label_anime_rating;
    private Label label_anime_categories;
    private Label label_anime_year;
    private PictureBox pic_anime_thumbnail;
    private Label label_anime_name;
    private Label label_anime_genre;
    private Label label_anime_type;
    private Label label_anime_name_value;
    private Label label_anime_genre_value;
    private Label label_anime_type_value;
    private ToolTip tooltip_main;
    private FolderBrowserDialog folderBrowserDialog1;
    private CheckBox check_reverse_order;
    private Button button_modern_mode;
    private Button button_anime_explorer;
    public delegate void TaskCompletedHandler(ObveLin.SoftObjects.Task t);
    public TaskCompletedHandler OnTaskCompleted;
    public delegate void StopRequestedHandler();
    public StopRequestedHandler OnStopRequested;
    public delegate void AnimeSelectedHandler(MetaAnime anime);
    public AnimeSelectedHandler OnAnimeSelected;
    public delegate void AnimeFlagHandler(MetaAnime anime, bool download);
    public AnimeFlagHandler OnAnimeFlag;
    public delegate void AnimeStatusHandler(MetaAnime anime, string obtained);
    public AnimeStatusHandler OnAnimeStatus;
    bool is_view_collapsed = false;
    /// <summary>
    /// Set by LoadAnimeDetails to the save root from the options, plus the anime title as a
    /// subfolder when that option is on. QueueEpisodes uses it for every task.
    /// </summary>
    string curr_download_folder = string.Empty;
    private Label label_anime_folder;
    private TextBox textbox_download_extras;
    private Button button1;
    private ListView listView1;
    private ColumnHeader columnHeader1;
    private Label label5;
    private Label label_extras_contents;
    private Button button2;
    private Button button3;

    public AnimeDetailsForm(AnimeDownloaderBase main, MetaAnime anime)
    {
        InitializeComponent();
        // Reading Handle makes WinForms create the window now, so Invoke from quick_info_t works
        // even if the details arrive before the form is shown.
        this.Handle.ToString();
        main_form_instance = main;
        selected_anime = anime;
        LoadAnimeDetails();
    }

    /// <summary>
    /// The name and the folder show at once. The rest is read from the anime's catalogue page on
    /// quick_info_t and shown through Invoke.
    /// </summary>
    private void LoadAnimeDetails()
    {
        Text = selected_anime.Title;
        label_anime_name_value.Text = selected_anime.Title;
        curr_download_folder = OptionsLoader.Settings.SaveTo;
        if (OptionsLoader.Settings.IsMakeDirectoryBaseOnAnimeName)
            curr_download_folder = Path.Combine(curr_download_folder, selected_anime.Title);
        label_anime_folder.Text = curr_download_folder;
        // One row per episode, numbered from 1; an Episodes count of 0 or less leaves the list
        // empty.
        for (int i = 1; i <= selected_anime.Episodes; i++)
            listView1.Items.Add(i.ToString(CultureInfo.InvariantCulture));
        quick_info_t = new Thread(ShowQuickInfo);
        // A background thread does not keep the process alive when the window is closed first.
        quick_info_t.IsBackground = true;
        quick_info_t.Start();
    }

    private void ShowQuickInfo()
    {
        // With download false the details are only read, not stored. The fetch and the thumbnail
        // download both happen here, off the UI thread, so only the quick assignments go through
        // Invoke.
        MetaAnime anime = main_form_instance.FetchAnime(selected_anime, false);
        Image thumbnail = PageFetcher.DownloadImage(anime.Image, OptionsLoader.CreateWebProxy());
        try
        {
            // If the form was closed or lost its window in the meantime, Invoke throws; both
            // exceptions are swallowed and the thread just ends.
            Invoke((MethodInvoker)delegate
            {
                // Only the first comma-separated category is shown as the genre: 'Action, Drama'
                // gives 'Action', and null categories give an empty label.
                label_anime_genre_value.Text = (anime.Categories ?? string.Empty).Split(',')[0].Trim();
                label_anime_type_value.Text = anime.Type;
                label_anime_year.Text = "Year: " + anime.Year;
                label_anime_rating.Text = "Rating: " + anime.Rating;
                label_anime_categories.Text = "Categories: " + anime.Categories;
                textbox_anime_desc.Text = anime.Description;
                pic_anime_thumbnail.Image = thumbnail;
            });
        }
        catch (ObjectDisposedException)
        {
        }
        catch (InvalidOperationException)
        {
        }
    }

    private void button1_Click(object sender, EventArgs e)
    {
        // An anime with no episode count still gets a range of 1 to 1.
        RangeForm range = new RangeForm(1, Math.Max(1, selected_anime.Episodes));
        range.OnRangeChanged = QueueEpisodes;
        range.ShowDialog(this);
    }

    /// <summary>
    /// The range becomes one task: the title line the service is asked with, then the title in
    /// brackets for the status text; the episode names joined by '|'.
    /// </summary>
    private void QueueEpisodes(int first, int last)
    {
        List<string> episodes = new List<string>();
        // A first of 3 and a last of 5 give the names 3, 4 and 5, joined below as '3|4|5'; a first
        // above the last gives no names.
        for (int i = first; i <= last; i++)
            episodes.Add(i.ToString(CultureInfo.InvariantCulture));
        // Creating a directory that already exists does nothing, so queuing a second range for the
        // same anime does not fail here.
        if (OptionsLoader.Settings.IsMakeDirectoryBaseOnAnimeName)
            Directory.CreateDirectory(curr_download_folder);
        Task task = new Task();
        task.AnimeTitle = selected_anime.Title + "\n[" + selected_anime.Title + "]";
        task.EpisodeNames = string.Join("|", episodes);
        task.SaveLocation = curr_download_folder;
        // Invariant culture and a fixed pattern down to milliseconds keep the stamp the same
        // whatever the machine's locale.
        task.BeginDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        // Tasks are handed over stopped; starting them is left to the receiver.
        task.State = AppConstants.StateStopped;
        // Without a subscriber the task is simply dropped.
        if (OnTaskCompleted != null)
            OnTaskCompleted(task);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
