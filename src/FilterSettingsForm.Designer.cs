public sealed partial class FilterSettingsForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.groupBox_process_config = new System.Windows.Forms.GroupBox();
        this.label3 = new System.Windows.Forms.Label();
        this.textbox_folder_main = new System.Windows.Forms.TextBox();
        this.button_folder_main = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.textbox_subdirectory = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.combobox_download_filetype = new System.Windows.Forms.ComboBox();
        this.checkbox_mkv_format = new System.Windows.Forms.CheckBox();
        this.checkBox_speedup_bit_rate = new System.Windows.Forms.CheckBox();
        this.label4 = new System.Windows.Forms.Label();
        this.maskedtextbox_speed = new System.Windows.Forms.MaskedTextBox();
        this.groupBox_extras = new System.Windows.Forms.GroupBox();
        this.label6 = new System.Windows.Forms.Label();
        this.textbox_download_extras = new System.Windows.Forms.TextBox();
        this.combobox_merging_and_conversions = new System.Windows.Forms.ComboBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.radiobutton_everything = new System.Windows.Forms.RadioButton();
        this.radiobutton_only_range = new System.Windows.Forms.RadioButton();
        this.groupBox_extras_operations = new System.Windows.Forms.GroupBox();
        this.button_select_all = new System.Windows.Forms.Button();
        this.button_select_none = new System.Windows.Forms.Button();
        this.button_rearrange = new System.Windows.Forms.Button();
        this.AnimeZero_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeSeason_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeMastertv_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeRush_checkbox = new System.Windows.Forms.CheckBox();
        this.Animeris_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeUltima_checkbox = new System.Windows.Forms.CheckBox();
        this.MangaTR_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeXmk_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeAnime_Ultime_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeStar_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeMangacim_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimefLv_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeUnited_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimecX_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeTaisf29_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeHeaven_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeTurkish_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeIY_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeDefauth_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeMiknatis_checkbox = new System.Windows.Forms.CheckBox();
        this.RavenScans_checkbox = new System.Windows.Forms.CheckBox();
        this.DragonTea_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeKiss_checkbox = new System.Windows.Forms.CheckBox();
        this.KissManga_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeHQ_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeGalaxyFan_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeMad_checkbox = new System.Windows.Forms.CheckBox();
        this.AnimeStan_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra1_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra2_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra3_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra4_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra5_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra6_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra7_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra8_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra9_checkbox = new System.Windows.Forms.CheckBox();
        this.Extra10_checkbox = new System.Windows.Forms.CheckBox();
        this.groupBox_process_config.SuspendLayout();
        this.groupBox_extras.SuspendLayout();
        this.groupBox_extras_operations.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox_process_config
        // 
        this.groupBox_process_config.Name = "groupBox_process_config";
        this.groupBox_process_config.Location = new System.Drawing.Point(12, 12);
        this.groupBox_process_config.Size = new System.Drawing.Size(560, 130);
        this.groupBox_process_config.Text = "Download";
        this.groupBox_process_config.Controls.Add(this.label3);
        this.groupBox_process_config.Controls.Add(this.textbox_folder_main);
        this.groupBox_process_config.Controls.Add(this.button_folder_main);
        this.groupBox_process_config.Controls.Add(this.label1);
        this.groupBox_process_config.Controls.Add(this.textbox_subdirectory);
        this.groupBox_process_config.Controls.Add(this.label2);
        this.groupBox_process_config.Controls.Add(this.combobox_download_filetype);
        this.groupBox_process_config.Controls.Add(this.checkbox_mkv_format);
        this.groupBox_process_config.Controls.Add(this.checkBox_speedup_bit_rate);
        this.groupBox_process_config.Controls.Add(this.label4);
        this.groupBox_process_config.Controls.Add(this.maskedtextbox_speed);
        // 
        // label3
        // 
        this.label3.Name = "label3";
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(10, 24);
        this.label3.Text = "Main folder:";
        // 
        // textbox_folder_main
        // 
        this.textbox_folder_main.Name = "textbox_folder_main";
        this.textbox_folder_main.Location = new System.Drawing.Point(100, 21);
        this.textbox_folder_main.Size = new System.Drawing.Size(360, 20);
        // 
        // button_folder_main
        // 
        this.button_folder_main.Name = "button_folder_main";
        this.button_folder_main.Location = new System.Drawing.Point(466, 19);
        this.button_folder_main.Size = new System.Drawing.Size(85, 23);
        this.button_folder_main.Text = "Browse...";
        this.button_folder_main.Click += new System.EventHandler(this.button_folder_main_Click);
        // 
        // label1
        // 
        this.label1.Name = "label1";
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(10, 50);
        this.label1.Text = "Sub-folder:";
        // 
        // textbox_subdirectory
        // 
        this.textbox_subdirectory.Name = "textbox_subdirectory";
        this.textbox_subdirectory.Location = new System.Drawing.Point(100, 47);
        this.textbox_subdirectory.Size = new System.Drawing.Size(200, 20);
        // 
        // label2
        // 
        this.label2.Name = "label2";
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(10, 76);
        this.label2.Text = "File type:";
        // 
        // combobox_download_filetype
        // 
        this.combobox_download_filetype.Name = "combobox_download_filetype";
        this.combobox_download_filetype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox_download_filetype.Location = new System.Drawing.Point(100, 73);
        this.combobox_download_filetype.Size = new System.Drawing.Size(200, 21);
        // 
        // checkbox_mkv_format
        // 
        this.checkbox_mkv_format.Name = "checkbox_mkv_format";
        this.checkbox_mkv_format.AutoSize = true;
        this.checkbox_mkv_format.Location = new System.Drawing.Point(320, 75);
        this.checkbox_mkv_format.Text = "MKV format";
        // 
        // checkBox_speedup_bit_rate
        // 
        this.checkBox_speedup_bit_rate.Name = "checkBox_speedup_bit_rate";
        this.checkBox_speedup_bit_rate.AutoSize = true;
        this.checkBox_speedup_bit_rate.Location = new System.Drawing.Point(10, 102);
        this.checkBox_speedup_bit_rate.Text = "Speed up bit rate";
        // 
        // label4
        // 
        this.label4.Name = "label4";
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(180, 103);
        this.label4.Text = "Speed (KB/S):";
        // 
        // maskedtextbox_speed
        // 
        this.maskedtextbox_speed.Name = "maskedtextbox_speed";
        this.maskedtextbox_speed.Location = new System.Drawing.Point(270, 100);
        this.maskedtextbox_speed.Mask = "99999";
        this.maskedtextbox_speed.Size = new System.Drawing.Size(60, 20);
        // 
        // groupBox_extras
        // 
        this.groupBox_extras.Name = "groupBox_extras";
        this.groupBox_extras.Location = new System.Drawing.Point(12, 148);
        this.groupBox_extras.Size = new System.Drawing.Size(560, 80);
        this.groupBox_extras.Text = "Extras";
        this.groupBox_extras.Controls.Add(this.label6);
        this.groupBox_extras.Controls.Add(this.textbox_download_extras);
        this.groupBox_extras.Controls.Add(this.combobox_merging_and_conversions);
        this.groupBox_extras.Controls.Add(this.pictureBox1);
        this.groupBox_extras.Controls.Add(this.radiobutton_everything);
        this.groupBox_extras.Controls.Add(this.radiobutton_only_range);
        // 
        // label6
        // 
        this.label6.Name = "label6";
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(10, 24);
        this.label6.Text = "Extras:";
        // 
        // textbox_download_extras
        // 
        this.textbox_download_extras.Name = "textbox_download_extras";
        this.textbox_download_extras.Location = new System.Drawing.Point(100, 21);
        this.textbox_download_extras.Size = new System.Drawing.Size(250, 20);
        // 
        // combobox_merging_and_conversions
        // 
        this.combobox_merging_and_conversions.Name = "combobox_merging_and_conversions";
        this.combobox_merging_and_conversions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.combobox_merging_and_conversions.Location = new System.Drawing.Point(360, 21);
        this.combobox_merging_and_conversions.Size = new System.Drawing.Size(150, 21);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Location = new System.Drawing.Point(520, 18);
        this.pictureBox1.Size = new System.Drawing.Size(30, 30);
        // 
        // radiobutton_everything
        // 
        this.radiobutton_everything.Name = "radiobutton_everything";
        this.radiobutton_everything.AutoSize = true;
        this.radiobutton_everything.Checked = true;
        this.radiobutton_everything.Location = new System.Drawing.Point(100, 50);
        this.radiobutton_everything.Text = "Everything";
        // 
        // radiobutton_only_range
        // 
        this.radiobutton_only_range.Name = "radiobutton_only_range";
        this.radiobutton_only_range.AutoSize = true;
        this.radiobutton_only_range.Location = new System.Drawing.Point(220, 50);
        this.radiobutton_only_range.Text = "Only the range";
        // 
        // groupBox_extras_operations
        // 
        this.groupBox_extras_operations.Name = "groupBox_extras_operations";
        this.groupBox_extras_operations.Location = new System.Drawing.Point(12, 234);
        this.groupBox_extras_operations.Size = new System.Drawing.Size(560, 260);
        this.groupBox_extras_operations.Text = "Sites";
        this.groupBox_extras_operations.Controls.Add(this.button_select_all);
        this.groupBox_extras_operations.Controls.Add(this.button_select_none);
        this.groupBox_extras_operations.Controls.Add(this.button_rearrange);
        // 
        // button_select_all
        // 
        this.button_select_all.Name = "button_select_all";
        this.button_select_all.Location = new System.Drawing.Point(10, 228);
        this.button_select_all.Size = new System.Drawing.Size(85, 23);
        this.button_select_all.Text = "Select all";
        this.button_select_all.Click += new System.EventHandler(this.button_select_all_Click);
        // 
        // button_select_none
        // 
        this.button_select_none.Name = "button_select_none";
        this.button_select_none.Location = new System.Drawing.Point(100, 228);
        this.button_select_none.Size = new System.Drawing.Size(85, 23);
        this.button_select_none.Text = "Select none";
        this.button_select_none.Click += new System.EventHandler(this.button_select_none_Click);
        // 
        // button_rearrange
        // 
        this.button_rearrange.Name = "button_rearrange";
        this.button_rearrange.Location = new System.Drawing.Point(190, 228);
        this.button_rearrange.Size = new System.Drawing.Size(85, 23);
        this.button_rearrange.Text = "Rearrange";
        // 
        // site boxes: four columns, named and labelled after the site
        // 
        this.sites_checkboxes.AddRange(new System.Windows.Forms.CheckBox[] {
            this.AnimeZero_checkbox,
            this.AnimeSeason_checkbox,
            this.AnimeMastertv_checkbox,
            this.AnimeRush_checkbox,
            this.Animeris_checkbox,
            this.AnimeUltima_checkbox,
            this.MangaTR_checkbox,
            this.AnimeXmk_checkbox,
            this.AnimeAnime_Ultime_checkbox,
            this.AnimeStar_checkbox,
            this.AnimeMangacim_checkbox,
            this.AnimefLv_checkbox,
            this.AnimeUnited_checkbox,
            this.AnimecX_checkbox,
            this.AnimeTaisf29_checkbox,
            this.AnimeHeaven_checkbox,
            this.AnimeTurkish_checkbox,
            this.AnimeIY_checkbox,
            this.AnimeDefauth_checkbox,
            this.AnimeMiknatis_checkbox,
            this.RavenScans_checkbox,
            this.DragonTea_checkbox,
            this.AnimeKiss_checkbox,
            this.KissManga_checkbox,
            this.AnimeHQ_checkbox,
            this.AnimeGalaxyFan_checkbox,
            this.AnimeMad_checkbox,
            this.AnimeStan_checkbox,
            this.Extra1_checkbox,
            this.Extra2_checkbox,
            this.Extra3_checkbox,
            this.Extra4_checkbox,
            this.Extra5_checkbox,
            this.Extra6_checkbox,
            this.Extra7_checkbox,
            this.Extra8_checkbox,
            this.Extra9_checkbox,
            this.Extra10_checkbox});
        for (int i = 0; i < this.sites_checkboxes.Count; i++)
        {
            System.Windows.Forms.CheckBox site = this.sites_checkboxes[i];
            site.Location = new System.Drawing.Point(10 + (i % 4) * 136, 20 + (i / 4) * 20);
            site.Size = new System.Drawing.Size(134, 18);
            site.Name = site.Text = new string[] {
                "AnimeZero_checkbox",
                "AnimeSeason_checkbox",
                "AnimeMastertv_checkbox",
                "AnimeRush_checkbox",
                "Animeris_checkbox",
                "AnimeUltima_checkbox",
                "MangaTR_checkbox",
                "AnimeXmk_checkbox",
                "AnimeAnime_Ultime_checkbox",
                "AnimeStar_checkbox",
                "AnimeMangacim_checkbox",
                "AnimefLv_checkbox",
                "AnimeUnited_checkbox",
                "AnimecX_checkbox",
                "AnimeTaisf29_checkbox",
                "AnimeHeaven_checkbox",
                "AnimeTurkish_checkbox",
                "AnimeIY_checkbox",
                "AnimeDefauth_checkbox",
                "AnimeMiknatis_checkbox",
                "RavenScans_checkbox",
                "DragonTea_checkbox",
                "AnimeKiss_checkbox",
                "KissManga_checkbox",
                "AnimeHQ_checkbox",
                "AnimeGalaxyFan_checkbox",
                "AnimeMad_checkbox",
                "AnimeStan_checkbox",
                "Extra1_checkbox",
                "Extra2_checkbox",
                "Extra3_checkbox",
                "Extra4_checkbox",
                "Extra5_checkbox",
                "Extra6_checkbox",
                "Extra7_checkbox",
                "Extra8_checkbox",
                "Extra9_checkbox",
                "Extra10_checkbox"}[i].Replace("_checkbox", string.Empty);
            this.groupBox_extras_operations.Controls.Add(site);
        }
        this.toolTip1.SetToolTip(this.button_folder_main, "Choose the main download folder");
        // 
        // FilterSettingsForm
        // 
        this.ClientSize = new System.Drawing.Size(584, 506);
        this.Controls.Add(this.groupBox_process_config);
        this.Controls.Add(this.groupBox_extras);
        this.Controls.Add(this.groupBox_extras_operations);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FilterSettingsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Filter settings";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FilterSettingsForm_FormClosing);
        this.groupBox_process_config.ResumeLayout(false);
        this.groupBox_process_config.PerformLayout();
        this.groupBox_extras.ResumeLayout(false);
        this.groupBox_extras.PerformLayout();
        this.groupBox_extras_operations.ResumeLayout(false);
        this.groupBox_extras_operations.PerformLayout();
        this.ResumeLayout(false);
    }
}
