/*
 * Reads every application setting from the stored Option rows into one shared Options object and
 * writes it back. OptionsKey member names, turned into strings with ToString, are the keys of
 * those rows. OptionsLoader.Settings holds the current values and is filled the first time the
 * class is used. SaveOptions writes all fields back at once. SaveOptionValue writes one key and
 * can refresh Settings afterwards. CreateWebProxy builds a proxy from the current settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Net;
using ObveLin;
using ObveLin.SoftObjects;

namespace ObveLin
{
    /// <summary>
    /// Each member's name is the exact key string stored in the database, so renaming a member
    /// changes which row it reads and writes.
    /// </summary>
    public enum OptionsKey
    {
        ProxyUsername,
        ProxyPassword,
        ProxyIP,
        ProxyPort,
        SaveTo,
        IsMakeDirectoryBaseOnAnimeName,
        IsAutoCheckForUpdate,
        IsShutdownWhenDone,
        IsAutomaticUpdateAnimeList,
        IsMinimizeToTray,
        IsHighlightDownloadedEps,
        IsAutomaticCheckBookmarks,
        NumTasksRunInQueue,
        Connections,
        IsConfirmExitApp,
        IsConfirmRemoveTask,
        SpeedLimit,
    }
}

public sealed class OptionsLoader
{
    /// <summary>
    /// Load runs when the class is first used, so a missing or malformed row fails that first use
    /// rather than a later call.
    /// </summary>
    public static Options Settings = Load();

    private static void Reload()
    {
        // Settings becomes a new Options object, so code that kept a reference to the old one does
        // not see the reloaded values.
        Settings = Load();
    }

    private static Options Load()
    {
        var o = new Options();
        // Find returns null when no row has the key, so every lookup but SpeedLimit needs its row
        // to exist, and Boolean.Parse or Int32.Parse throw on values such as "yes" or "".
        var options = ObveLin.Models.Option.Select();
        o.ProxyUsername = options.Find(x=>x.Key == OptionsKey.ProxyUsername.ToString()).Value;
        o.ProxyIP = options.Find(x => x.Key == OptionsKey.ProxyIP.ToString()).Value;
        o.ProxyPort = options.Find(x => x.Key == OptionsKey.ProxyPort.ToString()).Value;
        o.ProxyPassword = options.Find(x => x.Key == OptionsKey.ProxyPassword.ToString()).Value;
        o.SaveTo = options.Find(x => x.Key == OptionsKey.SaveTo.ToString()).Value;
        o.IsMakeDirectoryBaseOnAnimeName = Boolean.Parse(options.Find(x => x.Key == OptionsKey.IsMakeDirectoryBaseOnAnimeName.ToString()).Value);
        o.IsAutoCheckForUpdate = Boolean.Parse(options.Find(x => x.Key == OptionsKey.IsAutoCheckForUpdate.ToString()).Value);
        o.IsShutdownWhenDone = Boolean.Parse(options.Find(x => x.Key == "IsShutdownWhenDone").Value);
        o.IsAutomaticUpdateAnimeList = Boolean.Parse(options.Find(x => x.Key == OptionsKey.IsAutomaticUpdateAnimeList.ToString()).Value);
        o.IsMinimizeToTray = Boolean.Parse(options.Find(x => x.Key == OptionsKey.IsMinimizeToTray.ToString()).Value);
        o.IsHighlightDownloadedEps = Boolean.Parse(options.Find(x => x.Key == OptionsKey.IsHighlightDownloadedEps.ToString()).Value);
        o.IsAutomaticCheckBookmarks = Boolean.Parse(options.Find(x => x.Key == OptionsKey.IsAutomaticCheckBookmarks.ToString()).Value);
        o.IsConfirmExitApp = Boolean.Parse(options.Find(x => x.Key == OptionsKey.IsConfirmExitApp.ToString()).Value);
        o.IsConfirmRemoveTask = Boolean.Parse(options.Find(x => x.Key == OptionsKey.IsConfirmRemoveTask.ToString()).Value);
        o.NumTasksRunInQueue = Int32.Parse(options.Find(x => x.Key == OptionsKey.NumTasksRunInQueue.ToString()).Value);
        o.Connections = Int32.Parse(options.Find(x => x.Key == OptionsKey.Connections.ToString()).Value);
        // SpeedLimit is optional: a missing row or a non-numeric value leaves the field at
        // whatever Options sets it to.
        try
        {
            var op = options.Find(x => x.Key == OptionsKey.SpeedLimit.ToString());
            if (op != null)
                o.SpeedLimit = Int32.Parse(op.Value);
        }
        catch { }
        return o;
    }

    public static void SaveOptions()
    {
        // Every value is written from Settings as a string, with bools as "True"/"False" so that
        // Boolean.Parse in Load reads them back.
        var ops = new List<KeyValuePair<string, string>>();
        ops.Add(new KeyValuePair<string, string>(OptionsKey.ProxyUsername.ToString(), Settings.ProxyUsername));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.ProxyPassword.ToString(), Settings.ProxyPassword));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.ProxyIP.ToString(), Settings.ProxyIP));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.ProxyPort.ToString(), Settings.ProxyPort));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.SaveTo.ToString(), Settings.SaveTo));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsMakeDirectoryBaseOnAnimeName.ToString(), Settings.IsMakeDirectoryBaseOnAnimeName.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsAutoCheckForUpdate.ToString(), Settings.IsAutoCheckForUpdate.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsShutdownWhenDone.ToString(), Settings.IsShutdownWhenDone.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsAutomaticUpdateAnimeList.ToString(), Settings.IsAutomaticUpdateAnimeList.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsMinimizeToTray.ToString(), Settings.IsMinimizeToTray.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsHighlightDownloadedEps.ToString(), Settings.IsHighlightDownloadedEps.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsAutomaticCheckBookmarks.ToString(), Settings.IsAutomaticCheckBookmarks.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.NumTasksRunInQueue.ToString(), Settings.NumTasksRunInQueue.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.Connections.ToString(), Settings.Connections.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsConfirmExitApp.ToString(), Settings.IsConfirmExitApp.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.IsConfirmRemoveTask.ToString(), Settings.IsConfirmRemoveTask.ToString()));
        ops.Add(new KeyValuePair<string, string>(OptionsKey.SpeedLimit.ToString(), Settings.SpeedLimit.ToString()));
        // All keys go in one call, so changes to Settings are lost until this runs.
        ObveLin.Models.Option.Update(ops);
    }

    public static WebProxy CreateWebProxy()
    {
        try
        {
            // A non-numeric port makes Int32.Parse throw, and any exception here makes the method
            // return null, so callers must treat null as no proxy.
            WebProxy wp = new WebProxy(Settings.ProxyIP, Int32.Parse(Settings.ProxyPort));
            wp.Credentials = new NetworkCredential(Settings.ProxyUsername, Settings.ProxyPassword);
            return wp;
        }
        catch { return null; }
    }

    public static void SaveOptionValue(string key, string value, bool isReload)
    {
        // Only the stored row changes here. Settings keeps its old value unless isReload is true,
        // which reads every option again.
        ObveLin.Models.Option.Update(key, value);
        if (isReload)
            Reload();
    }
}
