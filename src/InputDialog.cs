/*
 * A small modal prompt for one line of text, with the question as its title. It closes itself with
 * DialogResult.Yes only once the trimmed text is non-empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

public sealed class InputDialog : Form
{
    private IContainer components = null;
    private TextBox input;
    private Button accept;
    /// <summary>
    /// Holds the trimmed entry; after an empty attempt it is empty too.
    /// </summary>
    public string EnteredText = string.Empty;

    public InputDialog(string title)
    {
        InitializeComponent();
        Text = title;
    }

    public InputDialog(string title, string @default)
    {
        InitializeComponent();
        Text = title;
        input.Text = @default;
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(InputDialog));
        this.input = new TextBox();
        this.accept = new Button();
        this.SuspendLayout();
        // 
        // input
        // 
        this.input.Location = new Point(11, 6);
        this.input.Name = StringTable.ahf(-1074122823);
        this.input.Size = new Size(261, 20);
        this.input.TabIndex = 0;
        this.input.KeyUp += new KeyEventHandler(this.input_KeyUp);
        // 
        // accept
        // 
        this.accept.Location = new Point(104, 36);
        this.accept.Name = StringTable.ahf(-1074129544);
        this.accept.Size = new Size(75, 23);
        this.accept.TabIndex = 1;
        this.accept.Text = StringTable.ahf(-1074129548);
        this.accept.UseVisualStyleBackColor = true;
        this.accept.Click += new EventHandler(this.accept_Click);
        // 
        // InputDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.ControlLightLight;
        this.ClientSize = new Size(283, 63);
        this.Controls.Add(this.accept);
        this.Controls.Add(this.input);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = ((Icon)(resources.GetObject(StringTable.ahf(-1074131887))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ahf(-1074122840);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.ahf(-1074122841);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void accept_Click(object sender, EventArgs e)
    {
        EnteredText = input.Text.Trim();
        if (EnteredText.Length == 0)
        {
            // The dialog's title is repeated as the message, and the dialog stays open.
            MessageBox.Show(this, Text, StringTable.ahf(-1074129397));
        }
        else
        {
            DialogResult = DialogResult.Yes;
            Close();
        }
    }

    private void input_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Enter runs the same check as the button; the handler ignores its arguments.
            accept_Click(null, null);
        }
    }
}
