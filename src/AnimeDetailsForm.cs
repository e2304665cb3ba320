using System.ComponentModel;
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
    /// <summary>
    /// Both worker threads touch controls, so their UI updates must go through Invoke on this form.
    /// </summary>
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

    /// <summary>
    /// main is the downloader that owns the shown anime. The form keeps it to call back into.
    /// </summary>
    public AnimeDetailsForm(AnimeDownloaderBase main, MetaAnime anime)
    {
        InitializeComponent();
        // Reading Handle forces the window handle to be created now. Without it, Invoke or
        // BeginInvoke from the worker threads would fail before the form is shown.
        this.Handle.ToString();
        main_form_instance = main;
        selected_anime = anime;
        // This runs after both fields are assigned, because loading reads selected_anime.
        LoadAnimeDetails();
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
