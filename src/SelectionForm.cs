/*
 * Lists the proxies in the shared AnimeCatalog.remote_proxies list, lets the user add one by
 * typing host:port, and makes the selected one the program's proxy option. Choosing one writes and
 * saves the options before OnRefresh runs, so the receiver sees the new values.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

public sealed partial class SelectionForm : Form
{
    private ToolTip toolTip1;
    private Button button_show_info;
    private Button button_close;
    private Button button_add;
    private ListBox proxies_listbox;
    private SplitContainer splitContainer1;
    private IContainer components = null;
    public delegate void RefreshHandler();
    public RefreshHandler OnRefresh;

    public SelectionForm()
    {
        InitializeComponent();
        // The list box shows each entry's proxy_label text.
        proxies_listbox.DataSource = AnimeCatalog.remote_proxies;
        proxies_listbox.DisplayMember = "proxy_label";
    }

    private void button_add_Click(object sender, System.EventArgs e)
    {
        InputDialog dialog = new InputDialog("Proxy address (host:port)");
        // Only a trimmed, non-empty entry gets this far; the text is not checked for the host:port
        // form.
        if (dialog.ShowDialog(this) == DialogResult.Yes)
            AnimeCatalog.remote_proxies.Add(new RemoteProxy(dialog.EnteredText));
    }

    /// <summary>
    /// The selected host:port becomes the proxy option and is saved.
    /// </summary>
    private void button_show_info_Click(object sender, System.EventArgs e)
    {
        RemoteProxy proxy = proxies_listbox.SelectedItem as RemoteProxy;
        if (proxy == null)
            return;
        // The last colon splits the label: 'host:8080' gives the host 'host' and the port '8080'.
        // A label without a colon becomes the host, with an empty port.
        int colon = proxy.proxy_label.LastIndexOf(':');
        OptionsLoader.Settings.ProxyIP = colon < 0 ? proxy.proxy_label : proxy.proxy_label.Substring(0, colon);
        OptionsLoader.Settings.ProxyPort = colon < 0 ? string.Empty : proxy.proxy_label.Substring(colon + 1);
        OptionsLoader.SaveOptions();
        if (OnRefresh != null)
            OnRefresh();
    }

    private void button_close_Click(object sender, System.EventArgs e)
    {
        Close();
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
