using System;
using System.ComponentModel;

#pragma warning disable 1591
public sealed class CountdownForm : System.Windows.Forms.Form
{        
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.Label lbContact;
    private System.Windows.Forms.Label lbTimer;
    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.ToolTip toolTip;
    private int count = 29;
    private System.ComponentModel.IContainer components = null;
    
    public CountdownForm()
    {
        this.InitializeComponent();
        this.timer.Start();
    }

    private void timer1_Tick(object sender, System.EventArgs e)
    {
        lbTimer.Text = count + " seconds to close...";
        count--;
        if (count == -1)
        {
            timer.Stop();
            GoToMyWebsiteBeforeClose();
            this.Close();
        }
    }
    private void btClose_Click(object sender, System.EventArgs e)
    {
        timer.Stop();
        this.Close();
    }
    private void GoToMyWebsiteBeforeClose()
    {
        System.Diagnostics.Process.Start("http://www.tool-home.example", "-Contact");
    }
    private void AboutForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        timer.Stop();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountdownForm));
        this.btClose = new System.Windows.Forms.Button();
        this.lbContact = new System.Windows.Forms.Label();
        this.lbTimer = new System.Windows.Forms.Label();
        this.timer = new System.Windows.Forms.Timer(this.components);
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.SuspendLayout();
        // 
        // btClose
        // 
        this.btClose.Location = new System.Drawing.Point(121, 32);
        this.btClose.Name = "btClose";
        this.btClose.Size = new System.Drawing.Size(75, 23);
        this.btClose.TabIndex = 0;
        this.btClose.Text = "Close";
        this.btClose.UseVisualStyleBackColor = true;
        this.btClose.Click += new System.EventHandler(this.btClose_Click);
        // 
        // lbContact
        // 
        this.lbContact.AutoSize = true;
        this.lbContact.Location = new System.Drawing.Point(5, 12);
        this.lbContact.Name = "lbContact";
        this.lbContact.Size = new System.Drawing.Size(277, 13);
        this.lbContact.TabIndex = 1;
        this.lbContact.Text = "If you have any issue please check my website for info and contact me";
        this.toolTip.SetToolTip(this.lbContact, "Contact info here");
        // 
        // lbTimer
        // 
        this.lbTimer.AutoSize = true;
        this.lbTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbTimer.ForeColor = System.Drawing.Color.Red;
        this.lbTimer.Location = new System.Drawing.Point(278, 3);
        this.lbTimer.Name = "lbTimer";
        this.lbTimer.Size = new System.Drawing.Size(44, 25);
        this.lbTimer.TabIndex = 2;
        this.lbTimer.Text = "label1";
        // 
        // timer
        // 
        this.timer.Interval = 1000;
        this.timer.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // toolTip
        // 
        this.toolTip.IsBalloon = true;
        // 
        // CountdownForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
        this.ClientSize = new System.Drawing.Size(325, 64);
        this.Controls.Add(this.lbTimer);
        this.Controls.Add(this.lbContact);
        this.Controls.Add(this.btClose);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "About";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AboutForm_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
#pragma warning restore 1591
