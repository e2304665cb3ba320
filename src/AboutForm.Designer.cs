public sealed partial class AboutForm
{
    private void InitializeComponent()
    {
        this.label_title = new System.Windows.Forms.Label();
        this.label_program = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.weblink_home = new System.Windows.Forms.LinkLabel();
        this.weblink_donation = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();
        // 
        // label_title
        // 
        this.label_title.AutoSize = true;
        this.label_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
        this.label_title.Location = new System.Drawing.Point(12, 9);
        this.label_title.Name = "label_title";
        this.label_title.Text = "Anime Downloader";
        // 
        // label_program
        // 
        this.label_program.AutoSize = true;
        this.label_program.Location = new System.Drawing.Point(12, 36);
        this.label_program.Name = "label_program";
        this.label_program.Text = "Version ";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 62);
        this.label1.Name = "label1";
        this.label1.Text = "Servers:";
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(12, 82);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(460, 18);
        this.label2.Text = "checking ...";
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(12, 102);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(460, 18);
        this.label4.Text = "checking ...";
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(12, 122);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(460, 18);
        this.label5.Text = "checking ...";
        // 
        // weblink_home
        // 
        this.weblink_home.AutoSize = true;
        this.weblink_home.Location = new System.Drawing.Point(12, 150);
        this.weblink_home.Name = "weblink_home";
        // Nothing is wired to the links; disabled, Mono gives them no focus as the box opens,
        // which throws before they are laid out.
        this.weblink_home.Enabled = false;
        this.weblink_home.Text = Constant.serverUrl;
        // 
        // weblink_donation
        // 
        this.weblink_donation.AutoSize = true;
        this.weblink_donation.Location = new System.Drawing.Point(300, 150);
        this.weblink_donation.Name = "weblink_donation";
        this.weblink_donation.Enabled = false;
        this.weblink_donation.Text = "Donate";
        // 
        // AboutForm
        // 
        this.ClientSize = new System.Drawing.Size(484, 176);
        this.Controls.Add(this.label_title);
        this.Controls.Add(this.label_program);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.weblink_home);
        this.Controls.Add(this.weblink_donation);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "About";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
