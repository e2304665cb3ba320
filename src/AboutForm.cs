/*
 * Shows the program's name with its version and, on a second thread started by the constructor,
 * checks three service addresses from the settings one after another. Each result is written into
 * its own label through Invoke. The checks race with the creation of the form's window, so the
 * thread waits for the window handle before each write. It ends quietly once the form is gone.
 */
using System;
using System.ComponentModel;
using System.Net;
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

    public AboutForm()
    {
        InitializeComponent();
        // Appends the version to whatever text the designer gave the label.
        label_program.Text += AppConstants.version;
        // The checks run off the UI thread because each address can take up to five seconds to
        // fail, so the dialog opens at once.
        Thread check_servers_t = new Thread(CheckServers);
        check_servers_t.Start();
    }

    /// <summary>
    /// Asks each service address of the settings in turn and shows whether it answers. Any HTTP
    /// reply counts, an error page too; no connection or no reply in time does not. A box that
    /// gets no window within ten seconds is given up.
    /// </summary>
    private void CheckServers()
    {
        ObveLin.Properties.Settings settings = ObveLin.Properties.Settings.Default;
        string[] urls = { settings.ObveLin_AnimeDownloaderNewServices_MainService, settings.ObveLin_AnimeDownloaderServices_animedownloader, settings.ObveLin_JalreLioServices_Service };
        // Paired with urls by index: the first address reports in label2, the second in label4 and
        // the third in label5.
        Label[] labels = { label2, label4, label5 };
        for (int i = 0; i < urls.Length; i++)
        {
            // The request runs before the handle wait, so the network check and the window
            // creation overlap.
            string text = urls[i] + (ServerAnswers(urls[i]) ? " answers" : " does not answer");
            Label label = labels[i];
            try
            {
                for (int wait = 0; wait < 200 && !IsHandleCreated && !IsDisposed; wait++)
                    Thread.Sleep(50);
                Invoke((MethodInvoker)delegate { label.Text = text; });
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (InvalidOperationException)
            {
                return;
            }
        }
    }

    private static bool ServerAnswers(string url)
    {
        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // In milliseconds; this bounds the wait in GetResponse.
            request.Timeout = 5000;
            request.GetResponse().Close();
            return true;
        }
        catch (WebException ex)
        {
            // A WebException that carries a response means the server replied with an error
            // status. Without one, the connection or the wait failed.
            return ex.Response != null;
        }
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
