using System.ComponentModel;

public static class AnimeCatalog
{
    /// <summary>
    /// The proxies the proxy dialog lists, shared by every open dialog.
    /// </summary>
    public static BindingList<RemoteProxy> remote_proxies = new BindingList<RemoteProxy>();
}

public sealed class RemoteProxy
{
    public RemoteProxy(string address)
    {
        proxy_label = address;
    }

    /// <summary>
    /// host:port, as the user typed it.
    /// </summary>
    public string proxy_label { get; set; }
}
