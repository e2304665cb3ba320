using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

public sealed partial class AboutForm : Form
{
    private IContainer components = null;
    private LinkLabel weblink_home;
    private LinkLabel weblink_donation;
    private Label label_title;
    private Label label1;
    private Label label2;
    private Label label4;
    private Label label5;
    private Label label_program;
    public delegate void PathsSelectedHandler(string[] supportedSites);
    public PathsSelectedHandler OnPathsSelected;

    /// <summary>
    /// The version is appended to the designer text of label_program, not written over it.
    /// </summary>
    public AboutForm()
    {
        InitializeComponent();
        label_program.Text += AppConstants.version;
        // The server check runs on its own thread so the dialog opens without waiting on the
        // network. Anything CheckServers does to controls must be marshalled back to the UI
        // thread.
        Thread check_servers_t = new Thread(CheckServers);
        check_servers_t.Start();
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
