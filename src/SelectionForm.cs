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

    /// <summary>
    /// The list box is bound directly to the shared remote_proxies collection. Changes made through
    /// the binding reach that collection.
    /// </summary>
    public SelectionForm()
    {
        InitializeComponent();
        proxies_listbox.DataSource = AnimeCatalog.remote_proxies;
        // Each item is shown by its proxy_label member. Renaming that member breaks the display
        // silently, because the name is a string.
        proxies_listbox.DisplayMember = "proxy_label";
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
