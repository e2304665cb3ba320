/*
 * Edits a download filter profile: folders, file type, speed, extras, range mode and a set of site
 * check boxes. On opening, the passed profile is put into the controls and the stored custom
 * profiles are read from disk. A stored profile with the same name then replaces what was shown.
 * When the form closes, however it closes, the controls are read back into a new profile and
 * passed to OnFilterChanged. profile_name carries the shown profile's name through, since no
 * control holds it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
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
    /// <summary>
    /// A box's Name is what FilterOptions.Sites keeps, so the control names serve as the stored
    /// site identifiers.
    /// </summary>
    private List<CheckBox> sites_checkboxes = new List<CheckBox>();
    private List<string> lang_sites = new List<string>();
    private List<string> title_sites = new List<string>();
    private string manga_sub_folder_name = string.Empty;
    private List<FilterOptions> custom_profiles = new List<FilterOptions>();
    /// <summary>
    /// A relative path, so it is resolved against the process's current directory.
    /// </summary>
    private string custom_profile_path = "UserData\\customprofile.dat";

    public FilterSettingsForm(FilterOptions selected_profile)
    {
        InitializeComponent();
        // The item order fixes the FileType numbers kept in profiles, 0 to 3 in this order.
        combobox_download_filetype.Items.Add("All (Listele)");
        combobox_download_filetype.Items.Add("Fast Forward (Twitch)");
        combobox_download_filetype.Items.Add("Fastest (Youtube)");
        combobox_download_filetype.Items.Add("Hatasız (0%'dan Başla)");
        combobox_download_filetype.SelectedIndex = 0;
        // A null profile still fills the controls with FilterOptions defaults. The stored profiles
        // can only be matched after they have been read, hence the order of these three calls.
        ApplyProfile(selected_profile);
        LoadCustomProfiles();
        SelectCustomProfile(selected_profile);
    }

    /// <summary>
    /// The name of the profile the form shows, handed back with the changed settings.
    /// </summary>
    private string profile_name = string.Empty;

    /// <summary>
    /// Puts a profile into the controls. A file type outside the list shows as all.
    /// </summary>
    private void ApplyProfile(FilterOptions profile)
    {
        if (profile == null)
            profile = new FilterOptions();
        profile_name = profile.Name;
        textbox_folder_main.Text = profile.MainFolder;
        textbox_subdirectory.Text = profile.SubDirectory;
        checkbox_mkv_format.Checked = profile.MkvFormat;
        // An index of -1 or 4 falls back to 0; an index of 2 is used as it is.
        combobox_download_filetype.SelectedIndex = profile.FileType >= 0 && profile.FileType < combobox_download_filetype.Items.Count ? profile.FileType : 0;
        checkBox_speedup_bit_rate.Checked = profile.SpeedUpBitRate;
        maskedtextbox_speed.Text = profile.Speed;
        textbox_download_extras.Text = profile.DownloadExtras;
        radiobutton_only_range.Checked = profile.OnlyRange;
        // Both radio buttons are set from the one flag, so their states always agree with
        // OnlyRange.
        radiobutton_everything.Checked = !profile.OnlyRange;
        // A box is ticked when its Name is in profile.Sites and unticked otherwise, so no tick
        // survives from an earlier profile.
        foreach (CheckBox site in sites_checkboxes)
            site.Checked = profile.Sites.Contains(site.Name);
    }

    /// <summary>
    /// Reads the stored custom profiles when their file is there. A file that can't be read
    /// leaves the list empty.
    /// </summary>
    private void LoadCustomProfiles()
    {
        // When there is no file, the list stays as it was.
        if (!File.Exists(custom_profile_path))
            return;
        try
        {
            using (FileStream stream = File.OpenRead(custom_profile_path))
            {
                // A damaged file, or one holding another type, throws, and the catch below starts
                // over with an empty list.
                custom_profiles = (List<FilterOptions>)new BinaryFormatter().Deserialize(stream);
            }
        }
        catch (Exception)
        {
            custom_profiles = new List<FilterOptions>();
        }
    }

    /// <summary>
    /// The stored profile of the same name, if there is one, takes the place of the given one.
    /// </summary>
    private void SelectCustomProfile(FilterOptions selected_profile)
    {
        if (selected_profile == null)
            return;
        // The first stored profile whose Name equals the given one wins.
        FilterOptions stored = custom_profiles.Find(p => p.Name == selected_profile.Name);
        if (stored != null)
            ApplyProfile(stored);
    }

    private FilterOptions CollectProfile()
    {
        FilterOptions profile = new FilterOptions();
        // The name is carried over from the last profile applied, so a stored profile keeps its
        // name on the way back.
        profile.Name = profile_name;
        profile.MainFolder = textbox_folder_main.Text.Trim();
        profile.SubDirectory = textbox_subdirectory.Text.Trim();
        profile.MkvFormat = checkbox_mkv_format.Checked;
        // No selection gives -1, which ApplyProfile turns back into 0 on the next load.
        profile.FileType = combobox_download_filetype.SelectedIndex;
        profile.SpeedUpBitRate = checkBox_speedup_bit_rate.Checked;
        profile.Speed = maskedtextbox_speed.Text.Trim();
        // Extras are kept untrimmed, unlike the folder and speed fields.
        profile.DownloadExtras = textbox_download_extras.Text;
        profile.OnlyRange = radiobutton_only_range.Checked;
        // Only the checked sites are listed, in the order of sites_checkboxes.
        foreach (CheckBox site in sites_checkboxes)
            if (site.Checked)
                profile.Sites.Add(site.Name);
        return profile;
    }

    private void FilterSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Runs on every close, so closing by any means still reports the current control values.
        if (OnFilterChanged != null)
            OnFilterChanged(CollectProfile());
    }

    private void button_folder_main_Click(object sender, EventArgs e)
    {
        // The dialog starts at the folder in the text box; cancelling leaves the text unchanged.
        FolderBrowserDialog dialog = new FolderBrowserDialog();
        dialog.SelectedPath = textbox_folder_main.Text;
        if (dialog.ShowDialog(this) == DialogResult.OK)
            textbox_folder_main.Text = dialog.SelectedPath;
    }

    private void button_select_all_Click(object sender, EventArgs e)
    {
        // Ticks every site box; the choice is only reported when the form closes.
        foreach (CheckBox site in sites_checkboxes)
            site.Checked = true;
    }

    private void button_select_none_Click(object sender, EventArgs e)
    {
        foreach (CheckBox site in sites_checkboxes)
            site.Checked = false;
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
