using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using ObveLin.AnimeDownloaderServices;

public sealed partial class FilterSettingsForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private GroupBox groupBox_process_config;
    private ToolTip toolTip1;
    private GroupBox groupBox_extras;
    private Label label1;
    private TextBox textbox_subdirectory;
    private Label label2;
    private TextBox textbox_folder_main;
    private Label label3;
    private Button button_folder_main;
    private CheckBox checkbox_mkv_format;
    private ComboBox combobox_download_filetype;
    private CheckBox checkBox_speedup_bit_rate;
    private Label label4;
    private MaskedTextBox maskedtextbox_speed;
    private GroupBox groupBox_extras_operations;
    private Button button_rearrange;
    private Button button_select_none;
    private Button button_select_all;
    private ComboBox combobox_merging_and_conversions;
    private TextBox textbox_download_extras;
    private Label label6;
    private RadioButton radiobutton_only_range;
    private RadioButton radiobutton_everything;
    private PictureBox pictureBox1;
    private CheckBox AnimeZero_checkbox;
    private CheckBox AnimeSeason_checkbox;
    private CheckBox AnimeMastertv_checkbox;
    private CheckBox AnimeRush_checkbox;
    private CheckBox Animeris_checkbox;
    private CheckBox AnimeUltima_checkbox;
    private CheckBox MangaTR_checkbox;
    private CheckBox AnimeXmk_checkbox;
    private CheckBox AnimeAnime_Ultime_checkbox;
    private CheckBox AnimeStar_checkbox;
    private CheckBox AnimeMangacim_checkbox;
    private CheckBox AnimefLv_checkbox;
    private CheckBox AnimeUnited_checkbox;
    private CheckBox AnimecX_checkbox;
    private CheckBox AnimeTaisf29_checkbox;
    private CheckBox AnimeHeaven_checkbox;
    private CheckBox AnimeTurkish_checkbox;
    private CheckBox AnimeIY_checkbox;
    private CheckBox AnimeDefauth_checkbox;
    private CheckBox AnimeMiknatis_checkbox;
    private CheckBox RavenScans_checkbox;
    private CheckBox DragonTea_checkbox;
    private CheckBox AnimeKiss_checkbox;
    private CheckBox KissManga_checkbox;
    private CheckBox AnimeHQ_checkbox;
    private CheckBox AnimeGalaxyFan_checkbox;
    private CheckBox AnimeMad_checkbox;
    private CheckBox AnimeStan_checkbox;
    private CheckBox Extra1_checkbox;
    private CheckBox Extra2_checkbox;
    private CheckBox Extra3_checkbox;
    private CheckBox Extra4_checkbox;
    private CheckBox Extra5_checkbox;
    private CheckBox Extra6_checkbox;
    private CheckBox Extra7_checkbox;
    private CheckBox Extra8_checkbox;
    private CheckBox Extra9_checkbox;
    private CheckBox Extra10_checkbox;
    public delegate void FilterChangedHandler(FilterOptions results);
    public FilterChangedHandler OnFilterChanged;
    private List<CheckBox> sites_checkboxes = new List<CheckBox>();
    private List<string> lang_sites = new List<string>();
    private List<string> title_sites = new List<string>();
    private string manga_sub_folder_name = string.Empty;
    private List<FilterOptions> custom_profiles = new List<FilterOptions>();
    /// <summary>
    /// This is a relative path, so it resolves against the current working directory, not the
    /// executable folder.
    /// </summary>
    private string custom_profile_path = "UserData\\customprofile.dat";

    /// <summary>
    /// The order of these steps matters. The combo items must exist before SelectedIndex = 0, or
    /// that assignment throws. The built-in profile is applied first. Custom profiles are then
    /// loaded from custom_profile_path, so the matching one can be selected in the list.
    /// </summary>
    public FilterSettingsForm(FilterOptions selected_profile)
    {
        InitializeComponent();
        // The item order is fixed. Code that reads SelectedIndex relies on these positions, with 0
        // meaning all.
        combobox_download_filetype.Items.Add("All (Listele)");
        combobox_download_filetype.Items.Add("Fast Forward (Twitch)");
        combobox_download_filetype.Items.Add("Fastest (Youtube)");
        combobox_download_filetype.Items.Add("Hatasız (0%'dan Başla)");
        combobox_download_filetype.SelectedIndex = 0;
        ApplyProfile(selected_profile);
        LoadCustomProfiles();
        SelectCustomProfile(selected_profile);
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
