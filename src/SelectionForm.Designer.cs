public sealed partial class SelectionForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.proxies_listbox = new System.Windows.Forms.ListBox();
        this.button_add = new System.Windows.Forms.Button();
        this.button_show_info = new System.Windows.Forms.Button();
        this.button_close = new System.Windows.Forms.Button();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainer1
        // 
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer1.Panel1.Controls.Add(this.proxies_listbox);
        this.splitContainer1.Panel2.Controls.Add(this.button_add);
        this.splitContainer1.Panel2.Controls.Add(this.button_show_info);
        this.splitContainer1.Panel2.Controls.Add(this.button_close);
        this.splitContainer1.Size = new System.Drawing.Size(284, 211);
        this.splitContainer1.SplitterDistance = 170;
        // 
        // proxies_listbox
        // 
        this.proxies_listbox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.proxies_listbox.Name = "proxies_listbox";
        this.proxies_listbox.TabIndex = 0;
        // 
        // button_add
        // 
        this.button_add.Location = new System.Drawing.Point(8, 6);
        this.button_add.Name = "button_add";
        this.button_add.Size = new System.Drawing.Size(75, 23);
        this.button_add.TabIndex = 1;
        this.button_add.Text = "Add...";
        this.button_add.Click += new System.EventHandler(this.button_add_Click);
        // 
        // button_show_info
        // 
        this.button_show_info.Location = new System.Drawing.Point(100, 6);
        this.button_show_info.Name = "button_show_info";
        this.button_show_info.Size = new System.Drawing.Size(85, 23);
        this.button_show_info.TabIndex = 2;
        this.button_show_info.Text = "Use selected";
        this.toolTip1.SetToolTip(this.button_show_info, "Downloads and catalogue pages go through the selected proxy");
        this.button_show_info.Click += new System.EventHandler(this.button_show_info_Click);
        // 
        // button_close
        // 
        this.button_close.Location = new System.Drawing.Point(200, 6);
        this.button_close.Name = "button_close";
        this.button_close.Size = new System.Drawing.Size(75, 23);
        this.button_close.TabIndex = 3;
        this.button_close.Text = "Close";
        this.button_close.Click += new System.EventHandler(this.button_close_Click);
        // 
        // SelectionForm
        // 
        this.ClientSize = new System.Drawing.Size(284, 211);
        this.Controls.Add(this.splitContainer1);
        this.Name = "SelectionForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Proxies";
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
