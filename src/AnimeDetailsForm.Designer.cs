public sealed partial class AnimeDetailsForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.groupBox_anime_downloads_info = new System.Windows.Forms.GroupBox();
        this.pic_anime_thumbnail = new System.Windows.Forms.PictureBox();
        this.label_anime_name = new System.Windows.Forms.Label();
        this.label_anime_name_value = new System.Windows.Forms.Label();
        this.label_anime_genre = new System.Windows.Forms.Label();
        this.label_anime_genre_value = new System.Windows.Forms.Label();
        this.label_anime_type = new System.Windows.Forms.Label();
        this.label_anime_type_value = new System.Windows.Forms.Label();
        this.label_anime_year = new System.Windows.Forms.Label();
        this.label_anime_rating = new System.Windows.Forms.Label();
        this.label_anime_categories = new System.Windows.Forms.Label();
        this.textbox_anime_desc = new System.Windows.Forms.TextBox();
        this.label_anime_folder_title = new System.Windows.Forms.Label();
        this.label_anime_folder = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.check_reverse_order = new System.Windows.Forms.CheckBox();
        this.button_anime_explorer = new System.Windows.Forms.Button();
        this.button_modern_mode = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.label5 = new System.Windows.Forms.Label();
        this.textbox_download_extras = new System.Windows.Forms.TextBox();
        this.label_extras_contents = new System.Windows.Forms.Label();
        this.listView1 = new System.Windows.Forms.ListView();
        this.groupBox_anime_torrent_downloads = new System.Windows.Forms.GroupBox();
        this.tbox_torrent_link_for_download = new System.Windows.Forms.TextBox();
        this.button_torrent_add_url = new System.Windows.Forms.Button();
        this.listbox_torrents = new System.Windows.Forms.ListBox();
        this.button_torrent_add_torrent = new System.Windows.Forms.Button();
        this.button_torrent_remove = new System.Windows.Forms.Button();
        this.button_torrent_remove_all = new System.Windows.Forms.Button();
        this.label_torrent_current_quantity = new System.Windows.Forms.Label();
        this.label_torrent_total = new System.Windows.Forms.Label();
        this.button_torrent_playpause_downloads = new System.Windows.Forms.Button();
        this.button_torrent_paused = new System.Windows.Forms.Button();
        this.button_torrent_recover_some = new System.Windows.Forms.Button();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.tooltip_main = new System.Windows.Forms.ToolTip(this.components);
        this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
        this.groupBox_anime_downloads_info.SuspendLayout();
        this.groupBox_anime_torrent_downloads.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pic_anime_thumbnail)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox_anime_downloads_info
        // 
        this.groupBox_anime_downloads_info.Name = "groupBox_anime_downloads_info";
        this.groupBox_anime_downloads_info.Location = new System.Drawing.Point(12, 12);
        this.groupBox_anime_downloads_info.Size = new System.Drawing.Size(560, 230);
        this.groupBox_anime_downloads_info.Text = "Details";
        this.groupBox_anime_downloads_info.Controls.Add(this.pic_anime_thumbnail);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_name);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_name_value);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_genre);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_genre_value);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_type);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_type_value);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_year);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_rating);
        this.groupBox_anime_downloads_info.Controls.Add(this.label_anime_categories);
        this.groupBox_anime_downloads_info.Controls.Add(this.textbox_anime_desc);
        // 
        // pic_anime_thumbnail
        // 
        this.pic_anime_thumbnail.Name = "pic_anime_thumbnail";
        this.pic_anime_thumbnail.Location = new System.Drawing.Point(10, 20);
        this.pic_anime_thumbnail.Size = new System.Drawing.Size(140, 200);
        this.pic_anime_thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        // 
        // label_anime_name
        // 
        this.label_anime_name.Name = "label_anime_name";
        this.label_anime_name.AutoSize = true;
        this.label_anime_name.Location = new System.Drawing.Point(160, 22);
        this.label_anime_name.Text = "Name:";
        // 
        // label_anime_name_value
        // 
        this.label_anime_name_value.Name = "label_anime_name_value";
        this.label_anime_name_value.Location = new System.Drawing.Point(230, 22);
        this.label_anime_name_value.Size = new System.Drawing.Size(320, 16);
        // 
        // label_anime_genre
        // 
        this.label_anime_genre.Name = "label_anime_genre";
        this.label_anime_genre.AutoSize = true;
        this.label_anime_genre.Location = new System.Drawing.Point(160, 42);
        this.label_anime_genre.Text = "Genre:";
        // 
        // label_anime_genre_value
        // 
        this.label_anime_genre_value.Name = "label_anime_genre_value";
        this.label_anime_genre_value.Location = new System.Drawing.Point(230, 42);
        this.label_anime_genre_value.Size = new System.Drawing.Size(320, 16);
        // 
        // label_anime_type
        // 
        this.label_anime_type.Name = "label_anime_type";
        this.label_anime_type.AutoSize = true;
        this.label_anime_type.Location = new System.Drawing.Point(160, 62);
        this.label_anime_type.Text = "Type:";
        // 
        // label_anime_type_value
        // 
        this.label_anime_type_value.Name = "label_anime_type_value";
        this.label_anime_type_value.Location = new System.Drawing.Point(230, 62);
        this.label_anime_type_value.Size = new System.Drawing.Size(320, 16);
        // 
        // label_anime_year
        // 
        this.label_anime_year.Name = "label_anime_year";
        this.label_anime_year.Location = new System.Drawing.Point(160, 82);
        this.label_anime_year.Size = new System.Drawing.Size(390, 16);
        this.label_anime_year.Text = "Year:";
        // 
        // label_anime_rating
        // 
        this.label_anime_rating.Name = "label_anime_rating";
        this.label_anime_rating.Location = new System.Drawing.Point(160, 102);
        this.label_anime_rating.Size = new System.Drawing.Size(390, 16);
        this.label_anime_rating.Text = "Rating:";
        // 
        // label_anime_categories
        // 
        this.label_anime_categories.Name = "label_anime_categories";
        this.label_anime_categories.Location = new System.Drawing.Point(160, 122);
        this.label_anime_categories.Size = new System.Drawing.Size(390, 16);
        this.label_anime_categories.Text = "Categories:";
        // 
        // textbox_anime_desc
        // 
        this.textbox_anime_desc.Name = "textbox_anime_desc";
        this.textbox_anime_desc.Location = new System.Drawing.Point(160, 142);
        this.textbox_anime_desc.Multiline = true;
        this.textbox_anime_desc.ReadOnly = true;
        this.textbox_anime_desc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.textbox_anime_desc.Size = new System.Drawing.Size(390, 78);
        // 
        // label_anime_folder_title
        // 
        this.label_anime_folder_title.Name = "label_anime_folder_title";
        this.label_anime_folder_title.AutoSize = true;
        this.label_anime_folder_title.Location = new System.Drawing.Point(12, 252);
        this.label_anime_folder_title.Text = "Save to:";
        // 
        // label_anime_folder
        // 
        this.label_anime_folder.Name = "label_anime_folder";
        this.label_anime_folder.Location = new System.Drawing.Point(70, 252);
        this.label_anime_folder.Size = new System.Drawing.Size(400, 16);
        // 
        // button1
        // 
        this.button1.Name = "button1";
        this.button1.Location = new System.Drawing.Point(482, 247);
        this.button1.Size = new System.Drawing.Size(90, 23);
        this.button1.Text = "Download...";
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // check_reverse_order
        // 
        this.check_reverse_order.Name = "check_reverse_order";
        this.check_reverse_order.AutoSize = true;
        this.check_reverse_order.Location = new System.Drawing.Point(12, 278);
        this.check_reverse_order.Text = "Reverse order";
        // 
        // button_anime_explorer
        // 
        this.button_anime_explorer.Name = "button_anime_explorer";
        this.button_anime_explorer.Location = new System.Drawing.Point(130, 275);
        this.button_anime_explorer.Size = new System.Drawing.Size(90, 23);
        this.button_anime_explorer.Text = "Explorer";
        // 
        // button_modern_mode
        // 
        this.button_modern_mode.Name = "button_modern_mode";
        this.button_modern_mode.Location = new System.Drawing.Point(226, 275);
        this.button_modern_mode.Size = new System.Drawing.Size(90, 23);
        this.button_modern_mode.Text = "Modern mode";
        // 
        // button2
        // 
        this.button2.Name = "button2";
        this.button2.Location = new System.Drawing.Point(322, 275);
        this.button2.Size = new System.Drawing.Size(75, 23);
        this.button2.Text = "Extras";
        // 
        // button3
        // 
        this.button3.Name = "button3";
        this.button3.Location = new System.Drawing.Point(403, 275);
        this.button3.Size = new System.Drawing.Size(75, 23);
        this.button3.Text = "Clear";
        // 
        // label5
        // 
        this.label5.Name = "label5";
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(12, 308);
        this.label5.Text = "Extras:";
        // 
        // textbox_download_extras
        // 
        this.textbox_download_extras.Name = "textbox_download_extras";
        this.textbox_download_extras.Location = new System.Drawing.Point(70, 305);
        this.textbox_download_extras.Size = new System.Drawing.Size(200, 20);
        // 
        // label_extras_contents
        // 
        this.label_extras_contents.Name = "label_extras_contents";
        this.label_extras_contents.Location = new System.Drawing.Point(280, 308);
        this.label_extras_contents.Size = new System.Drawing.Size(290, 16);
        // 
        // listView1
        // 
        this.listView1.Name = "listView1";
        this.listView1.Location = new System.Drawing.Point(12, 332);
        this.listView1.Size = new System.Drawing.Size(258, 110);
        this.listView1.View = System.Windows.Forms.View.Details;
        this.listView1.Columns.Add(this.columnHeader1);
        // 
        // groupBox_anime_torrent_downloads
        // 
        this.groupBox_anime_torrent_downloads.Name = "groupBox_anime_torrent_downloads";
        this.groupBox_anime_torrent_downloads.Location = new System.Drawing.Point(280, 328);
        this.groupBox_anime_torrent_downloads.Size = new System.Drawing.Size(292, 114);
        this.groupBox_anime_torrent_downloads.Text = "Torrents";
        this.groupBox_anime_torrent_downloads.Controls.Add(this.tbox_torrent_link_for_download);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.button_torrent_add_url);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.listbox_torrents);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.button_torrent_add_torrent);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.button_torrent_remove);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.button_torrent_remove_all);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.label_torrent_current_quantity);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.label_torrent_total);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.button_torrent_playpause_downloads);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.button_torrent_paused);
        this.groupBox_anime_torrent_downloads.Controls.Add(this.button_torrent_recover_some);
        // 
        // tbox_torrent_link_for_download
        // 
        this.tbox_torrent_link_for_download.Name = "tbox_torrent_link_for_download";
        this.tbox_torrent_link_for_download.Location = new System.Drawing.Point(8, 18);
        this.tbox_torrent_link_for_download.Size = new System.Drawing.Size(190, 20);
        // 
        // button_torrent_add_url
        // 
        this.button_torrent_add_url.Name = "button_torrent_add_url";
        this.button_torrent_add_url.Location = new System.Drawing.Point(204, 16);
        this.button_torrent_add_url.Size = new System.Drawing.Size(80, 23);
        this.button_torrent_add_url.Text = "Add URL";
        // 
        // listbox_torrents
        // 
        this.listbox_torrents.Name = "listbox_torrents";
        this.listbox_torrents.Location = new System.Drawing.Point(8, 44);
        this.listbox_torrents.Size = new System.Drawing.Size(190, 40);
        // 
        // button_torrent_add_torrent
        // 
        this.button_torrent_add_torrent.Name = "button_torrent_add_torrent";
        this.button_torrent_add_torrent.Location = new System.Drawing.Point(204, 44);
        this.button_torrent_add_torrent.Size = new System.Drawing.Size(80, 20);
        this.button_torrent_add_torrent.Text = "Add";
        // 
        // button_torrent_remove
        // 
        this.button_torrent_remove.Name = "button_torrent_remove";
        this.button_torrent_remove.Location = new System.Drawing.Point(204, 66);
        this.button_torrent_remove.Size = new System.Drawing.Size(40, 20);
        this.button_torrent_remove.Text = "Del";
        // 
        // button_torrent_remove_all
        // 
        this.button_torrent_remove_all.Name = "button_torrent_remove_all";
        this.button_torrent_remove_all.Location = new System.Drawing.Point(244, 66);
        this.button_torrent_remove_all.Size = new System.Drawing.Size(40, 20);
        this.button_torrent_remove_all.Text = "All";
        // 
        // label_torrent_current_quantity
        // 
        this.label_torrent_current_quantity.Name = "label_torrent_current_quantity";
        this.label_torrent_current_quantity.Location = new System.Drawing.Point(8, 90);
        this.label_torrent_current_quantity.Size = new System.Drawing.Size(60, 16);
        // 
        // label_torrent_total
        // 
        this.label_torrent_total.Name = "label_torrent_total";
        this.label_torrent_total.Location = new System.Drawing.Point(70, 90);
        this.label_torrent_total.Size = new System.Drawing.Size(60, 16);
        // 
        // button_torrent_playpause_downloads
        // 
        this.button_torrent_playpause_downloads.Name = "button_torrent_playpause_downloads";
        this.button_torrent_playpause_downloads.Location = new System.Drawing.Point(136, 88);
        this.button_torrent_playpause_downloads.Size = new System.Drawing.Size(50, 20);
        this.button_torrent_playpause_downloads.Text = "Play";
        // 
        // button_torrent_paused
        // 
        this.button_torrent_paused.Name = "button_torrent_paused";
        this.button_torrent_paused.Location = new System.Drawing.Point(188, 88);
        this.button_torrent_paused.Size = new System.Drawing.Size(48, 20);
        this.button_torrent_paused.Text = "Pause";
        // 
        // button_torrent_recover_some
        // 
        this.button_torrent_recover_some.Name = "button_torrent_recover_some";
        this.button_torrent_recover_some.Location = new System.Drawing.Point(238, 88);
        this.button_torrent_recover_some.Size = new System.Drawing.Size(48, 20);
        this.button_torrent_recover_some.Text = "Recover";
        this.columnHeader1.Text = "Episode";
        this.columnHeader1.Width = 230;
        this.tooltip_main.SetToolTip(this.button1, "Queue a range of episodes for download");
        // 
        // AnimeDetailsForm
        // 
        this.ClientSize = new System.Drawing.Size(584, 454);
        this.Controls.Add(this.groupBox_anime_downloads_info);
        this.Controls.Add(this.label_anime_folder_title);
        this.Controls.Add(this.label_anime_folder);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.check_reverse_order);
        this.Controls.Add(this.button_anime_explorer);
        this.Controls.Add(this.button_modern_mode);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button3);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.textbox_download_extras);
        this.Controls.Add(this.label_extras_contents);
        this.Controls.Add(this.listView1);
        this.Controls.Add(this.groupBox_anime_torrent_downloads);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.Name = "AnimeDetailsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Anime details";
        this.groupBox_anime_downloads_info.ResumeLayout(false);
        this.groupBox_anime_downloads_info.PerformLayout();
        this.groupBox_anime_torrent_downloads.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pic_anime_thumbnail)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
