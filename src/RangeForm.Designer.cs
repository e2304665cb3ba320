public sealed partial class RangeForm
{
    private void InitializeComponent()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.EpMinNumber = new System.Windows.Forms.NumericUpDown();
        this.label2 = new System.Windows.Forms.Label();
        this.EpMaxNumber = new System.Windows.Forms.NumericUpDown();
        this.DialogOKButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.EpMinNumber)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.EpMaxNumber)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 14);
        this.label1.Name = "label1";
        this.label1.Text = "Episodes from";
        // 
        // EpMinNumber
        // 
        this.EpMinNumber.Location = new System.Drawing.Point(100, 12);
        this.EpMinNumber.Name = "EpMinNumber";
        this.EpMinNumber.Size = new System.Drawing.Size(60, 20);
        this.EpMinNumber.TabIndex = 0;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(170, 14);
        this.label2.Name = "label2";
        this.label2.Text = "to";
        // 
        // EpMaxNumber
        // 
        this.EpMaxNumber.Location = new System.Drawing.Point(195, 12);
        this.EpMaxNumber.Name = "EpMaxNumber";
        this.EpMaxNumber.Size = new System.Drawing.Size(60, 20);
        this.EpMaxNumber.TabIndex = 1;
        // 
        // DialogOKButton
        // 
        this.DialogOKButton.Location = new System.Drawing.Point(98, 46);
        this.DialogOKButton.Name = "DialogOKButton";
        this.DialogOKButton.Size = new System.Drawing.Size(75, 23);
        this.DialogOKButton.TabIndex = 2;
        this.DialogOKButton.Text = "OK";
        this.DialogOKButton.Click += new System.EventHandler(this.DialogOKButton_Click);
        // 
        // RangeForm
        // 
        this.AcceptButton = this.DialogOKButton;
        this.ClientSize = new System.Drawing.Size(270, 80);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.EpMinNumber);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.EpMaxNumber);
        this.Controls.Add(this.DialogOKButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "RangeForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Download episodes";
        ((System.ComponentModel.ISupportInitialize)(this.EpMinNumber)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.EpMaxNumber)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
