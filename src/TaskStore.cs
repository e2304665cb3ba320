/*
 * Keeps a list of download tasks in an XML file, one Task element per task, identified by the
 * exact text of its BeginDate child. Open must run before any other member, because it creates the
 * document and loads Tasks from it. SaveTask either rewrites the fields of an existing Task
 * element or, after ReloadDocument has flushed and reopened the file, appends a new one.
 * RemoveTask deletes one element. Each change is then written back through Save. The methods lock
 * on sync, and Monitor locks are re-entrant, so SaveTask can call ReloadDocument, Open, LoadTasks
 * and the node builders while it holds the lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SoftObjects = ObveLin.SoftObjects;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Serializer Class
/// </summary>
public sealed class TaskStore
{
    #region Data
    /// <summary>
    /// In-memory copy of the task file, created by Open. Until Open has run this is null, and every
    /// use of it throws, so Open must be called first.
    /// </summary>
    private XmlDocument data = null;
    /// <summary>
    /// ReloadDocument replaces the document, so the methods lock on this instead.
    /// </summary>
    private readonly object sync = new object();
    /// <summary>
    /// Open stores these so that ReloadDocument can reopen the same file with the same version
    /// string.
    /// </summary>
    private string path = String.Empty, v_patch = String.Empty;
    /// <summary>
    /// Rebuilt from the file, sorted by BeginDate, each time Open runs and when SaveTask adds a task.
    /// RemoveTask also drops the matching entry here.
    /// </summary>
    public List<SoftObjects.Task> Tasks = new List<SoftObjects.Task>();
    #endregion Data

    /// <summary>
    /// Load data
    /// </summary>
    /// <param name="mPath">Pass The data file path</param>
    /// <param name="version">Pass the Version as a string</param>
    public void Open(String mPath, String version)
    {
        try
        {
            // A new document is built on every call, so a repeated Open discards in-memory edits
            // that were not yet saved.
            data = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            data.XmlResolver = null;
            path = mPath;
            v_patch = version;
            bool fileExists = File.Exists(mPath);
            // A missing file is created from the template, and the version string fills both of
            // its format arguments.
            if (!(fileExists)) 
            {
                FileHelper.Write(mPath, String.Format(StringTable.DecodeString(-1074116032), version, version));
            }
            
            
            // If the existing file cannot be parsed, it is overwritten with the same template and
            // its earlier contents are lost. If the second Load also fails, the exception reaches
            // the outer catch.
            try
            {
                data.Load(mPath);
            }
            
            catch(Exception)
            {
                FileHelper.Write(mPath, String.Format(StringTable.DecodeString(-1074116032), version, version));
                data.Load(mPath);
            }
            
            // The document is written straight back, so the file on disk matches what was parsed.
            data.Save(path);
            Tasks = LoadTasks();
        }
        
        catch(Exception err)
        {
            // After a failure Tasks keeps its previous list, while data may be a new empty or
            // partly loaded document.
            HandleErrors(err.Message);
        }
    }
    
    /// <summary>
    /// Save a Task to XML data file
    /// </summary>
    /// <param name="tsk"></param>
    public void SaveTask(SoftObjects.Task tsk)
    {
        lock (sync)
        {
            // The match is an exact string comparison on BeginDate, so two tasks with the same
            // BeginDate text share one element.
            XmlNode node = FindTaskNode(tsk.BeginDate);
             // no node exists for this task, create one
             bool nodeExists = node != null;
             if (!(nodeExists)) 
             {
                 // ReloadDocument replaces data, and CreateTaskNode reads data to build the node.
                 // The node therefore comes from the same document it is appended to, which
                 // XmlNode.AppendChild requires.
                 ReloadDocument();
                 data.DocumentElement.AppendChild(CreateTaskNode(tsk));
                 // Tasks is rebuilt only on this branch, so the new task appears in its sorted
                 // place. When an existing node is updated, the entries in Tasks are not
                 // refreshed.
                 Tasks = LoadTasks();
             }
             
             else
             {
                this.UpdateTaskNode(ref node, tsk);
             }
             
             // Both branches end here, so an add or an update reaches the file in one write.
             Save();
                
        }
        
    }
    
    /// <summary>
    /// GetElementsByTagName searches every descendant, not just the root's children. The sorted
    /// list is returned but not assigned to Tasks; callers such as Open and SaveTask do that.
    /// </summary>
    public List<SoftObjects.Task> LoadTasks()
    {
        lock (sync)
        {
            List<SoftObjects.Task> myTasks = new List<SoftObjects.Task>();
            XmlNodeList nodeLst = data.GetElementsByTagName("Task");
            foreach (XmlNode node in nodeLst)
            {
                myTasks.Add(LoadTaskDetails(node));
            }

            // Sorting compares BeginDate as text, not as parsed dates. For example, "10/1" sorts
            // before "2/1" because '1' is compared with '2' first.
            myTasks.Sort(CompareTasks);
            return myTasks;
        }
        
    }
    
    /// <summary>
    /// Remove a Task from the datafile
    /// </summary>
    /// <param name="beginDate"></param>
    public void RemoveTask(string beginDate)
    {
        lock (sync)
        {
            // Only the first Task element whose BeginDate matches is removed. The break also stops
            // enumeration right after the live XmlNodeList has changed.
            XmlNodeList taskNodes = data.GetElementsByTagName("Task");
            foreach (XmlNode taskNode in taskNodes)
            {
                bool foundTaskNode = GetNode(taskNode, "BeginDate").InnerText == beginDate;
                if (foundTaskNode) 
                {
                    // remove task node
                    taskNode.ParentNode.RemoveChild(taskNode);
                    break;
                }
            }
            // The file is saved even when no element matched.
            Save();
            // Only the first list entry with an equal BeginDate is dropped, which mirrors the
            // single element removed above.
            Tasks.Remove(Tasks.Find(p => p.BeginDate == beginDate));
        }
    }
    
    /// <summary>
    /// Takes no lock itself. SaveTask calls it while holding the store's lock.
    /// </summary>
    public XmlNode FindTaskNode(string beginDate)
    {
        XmlNodeList taskNodes = data.GetElementsByTagName("Task");
        foreach (XmlNode taskNode in taskNodes)
        {
            // Every Task element needs a BeginDate child; otherwise GetNode returns null and
            // reading InnerText throws.
            bool foundTaskNode = GetNode(taskNode, "BeginDate").InnerText == beginDate;
            if (foundTaskNode) 
            {
                return taskNode;
            }
        }
        return null;
    }
    
    /// <summary>
    /// Get a node by name from a list of nodes
    /// </summary>
    /// <param name="node"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    private XmlNode GetNode(XmlNode node, string name)
    {
        // Only direct children are checked, matched by their qualified Name, and the first match
        // wins.
        foreach (XmlNode item in node.ChildNodes)
        {
            bool foundNode = item.Name == name;
            if (foundNode) 
            {
                return item;
            }
        }
        return null;
    }
    
    private void HandleErrors(string message)
    {
        // The flag lives in AppConstants, so the log entry and process start happen once for the
        // whole process. Every later error is dropped silently.
        bool notShown = AppConstants.devErrShown == false;
        if (notShown) 
        {
            ErrorLogger.Log(StringTable.DecodeString(-1074116195) + message + StringTable.DecodeString(-1074121852));
            Process.Start(StringTable.DecodeString(-1074116108));
            // The flag is set last, so if logging or Process.Start throws, the next error tries
            // again.
            AppConstants.devErrShown = true;
        }
    }
    
    /// <summary>
    /// Loads the Task Details into a Task Class Object
    /// </summary>
    /// <param name="node"></param>
    /// <returns></returns>
    private SoftObjects.Task LoadTaskDetails(XmlNode node)
    {
        lock (sync)
        {
            // create out return object
            SoftObjects.Task tsk = new SoftObjects.Task();
            // load details from data
            tsk.BeginDate = (GetNode(node, "BeginDate").InnerText);
            // Text fields have no fallback. A missing child makes GetNode return null, and the
            // resulting exception propagates through LoadTasks to Open's catch.
            tsk.State = (GetNode(node, "State").InnerText);
            tsk.AnimeTitle = (GetNode(node, "AnimeTitle").InnerText);
            tsk.Status = (GetNode(node, "Status").InnerText);
            tsk.SaveLocation = (GetNode(node, "SaveLocation").InnerText);
            tsk.FileSize = (GetNode(node, "FileSize").InnerText);
            tsk.DownloadSpeed = (GetNode(node, "DownloadSpeed").InnerText);
            tsk.Segments = (GetNode(node, "Segments").InnerText);
            tsk.EpisodeNames = (GetNode(node, "EpisodeNames").InnerText);
            // The element is named Links, but it fills the single Link property.
            tsk.Link = (GetNode(node, "Links").InnerText);
            try
            {
                // Parsing uses the current culture, and so does ToString in CreateTaskNode. A
                // value of 12.5 written as "12,5" under a comma-decimal culture reads back
                // correctly only under a comma-decimal culture; otherwise Percent becomes 0.
                tsk.Percent = (Double.Parse(GetNode(node, "Percent").InnerText));
            }
            
            catch
            {
                tsk.Percent = 0.0;
            }
            
            try
            {
                // The catch covers both unparsable text and a missing element, because the null
                // from GetNode throws inside the try.
                tsk.BytesTransfered = (Int64.Parse(GetNode(node, "BytesTransfered").InnerText));
            }
            
            catch
            {
                tsk.BytesTransfered = 0;
            }
            
            try
            {
                tsk.TotalBytesNeedTransfer = (Int64.Parse(GetNode(node, "TotalBytesNeeded").InnerText));
            }
            
            catch
            {
                // This numeric field alone falls back to 1 instead of 0.
                tsk.TotalBytesNeedTransfer = 1;
            }
            
            try
            {
                tsk.QueuePosition = (Int32.Parse(GetNode(node, "QueuePosition").InnerText));
            }
            
            catch
            {
                tsk.QueuePosition = 0;
            }
            
            try
            {
                tsk.TimeLeft = (Int32.Parse(GetNode(node, "TimeLeft").InnerText));
            }
            
            catch
            {
                tsk.TimeLeft = 0;
            }
            
            try
            {
                tsk.CurChildFileIndex = (Int32.Parse(GetNode(node, "CurChildFileIndex").InnerText));
            }
            
            catch
            {
                tsk.CurChildFileIndex = 0;
            }
            
            return tsk;
        }
    }
    
    /// <summary>
    /// Flushes the data to the xml datafile
    /// </summary>
    public void Save()
    {
        try
        {
            lock (sync)
            {
                // Any write exception is swallowed. The file keeps its previous contents, and
                // callers such as SaveTask and RemoveTask get no signal.
                data.Save(path);
            }
        }
        
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Creates an XmlNode from a Task Object
    /// </summary>
    /// <param name="tsk"> The task object</param>
    /// <returns></returns>
    public XmlNode CreateTaskNode(SoftObjects.Task tsk)
    {
        lock (sync)
        {
            // New elements take the root's namespace, so they sit in the same namespace as the
            // rest of the document.
            string xmlnamespace = data.DocumentElement.NamespaceURI;
            // main node
            XmlNode root = data.CreateNode(XmlNodeType.Element, "Task", xmlnamespace);
            //  information nodes
            XmlNode beginDate = data.CreateNode(XmlNodeType.Element, "BeginDate", xmlnamespace);
            beginDate.InnerText = (tsk.BeginDate);
            root.AppendChild(beginDate);
            
            XmlNode state = data.CreateNode(XmlNodeType.Element, "State", xmlnamespace);
            state.InnerText = (tsk.State);
            root.AppendChild(state);

            XmlNode animeTitle = data.CreateNode(XmlNodeType.Element, "AnimeTitle", xmlnamespace);
            animeTitle.InnerText = (tsk.AnimeTitle);
            root.AppendChild(animeTitle);

            XmlNode status = data.CreateNode(XmlNodeType.Element, "Status", xmlnamespace);
            status.InnerText = (tsk.Status);
            root.AppendChild(status);

            XmlNode saveLocation = data.CreateNode(XmlNodeType.Element, "SaveLocation", xmlnamespace);
            saveLocation.InnerText = (tsk.SaveLocation);
            root.AppendChild(saveLocation);

            XmlNode fileSize = data.CreateNode(XmlNodeType.Element, "FileSize", xmlnamespace);
            fileSize.InnerText = (tsk.FileSize);
            root.AppendChild(fileSize);

            XmlNode downloadSpeed = data.CreateNode(XmlNodeType.Element, "DownloadSpeed", xmlnamespace);
            downloadSpeed.InnerText = (tsk.DownloadSpeed);
            root.AppendChild(downloadSpeed);

            XmlNode segments = data.CreateNode(XmlNodeType.Element, "Segments", xmlnamespace);
            segments.InnerText = (tsk.Segments);
            root.AppendChild(segments);

            XmlNode episodenames = data.CreateNode(XmlNodeType.Element, "EpisodeNames", xmlnamespace);
            episodenames.InnerText = (tsk.EpisodeNames);
            root.AppendChild(episodenames);

            XmlNode links = data.CreateNode(XmlNodeType.Element, "Links", xmlnamespace);
            links.InnerText = (tsk.Link);
            root.AppendChild(links);

            XmlNode percent = data.CreateNode(XmlNodeType.Element, "Percent", xmlnamespace);
            percent.InnerText = tsk.Percent.ToString();
            root.AppendChild(percent);

            XmlNode bytesTransfered = data.CreateNode(XmlNodeType.Element, "BytesTransfered", xmlnamespace);
            bytesTransfered.InnerText = tsk.BytesTransfered.ToString();
            root.AppendChild(bytesTransfered);

            XmlNode totalbytesNeeded = data.CreateNode(XmlNodeType.Element, "TotalBytesNeeded", xmlnamespace);
            totalbytesNeeded.InnerText = tsk.TotalBytesNeedTransfer.ToString();
            root.AppendChild(totalbytesNeeded);

            XmlNode queuePosition = data.CreateNode(XmlNodeType.Element, "QueuePosition", xmlnamespace);
            queuePosition.InnerText = tsk.QueuePosition.ToString();
            root.AppendChild(queuePosition);

            XmlNode timeLeft = data.CreateNode(XmlNodeType.Element, "TimeLeft", xmlnamespace);
            timeLeft.InnerText = tsk.TimeLeft.ToString();
            root.AppendChild(timeLeft);

            XmlNode curChildFileIndex = data.CreateNode(XmlNodeType.Element, "CurChildFileIndex", xmlnamespace);
            curChildFileIndex.InnerText = tsk.CurChildFileIndex.ToString();
            root.AppendChild(curChildFileIndex);
            // The node is returned detached; the caller decides where to append it.
            return root;
        }
        
    }
    
    /// <summary>
    /// BeginDate, AnimeTitle and SaveLocation are never rewritten here, so those keep the values
    /// written when the node was created. State is written twice with the same value.
    /// </summary>
    public void UpdateTaskNode(ref XmlNode node, SoftObjects.Task tsk)
    {
        lock (sync)
        {
            string xmlnamespace = data.DocumentElement.NamespaceURI;
            SetInformation(ref node, "Status", tsk.Status);
            SetInformation(ref node, "Percent", tsk.Percent.ToString());
            SetInformation(ref node, "BytesTransfered", tsk.BytesTransfered.ToString());
            SetInformation(ref node, "TotalBytesNeeded", tsk.TotalBytesNeedTransfer.ToString());
            SetInformation(ref node, "Links", tsk.Link);
            SetInformation(ref node, "EpisodeNames", tsk.EpisodeNames);
            SetInformation(ref node, "State", tsk.State);
            SetInformation(ref node, "TimeLeft", tsk.TimeLeft.ToString());
            SetInformation(ref node, "CurChildFileIndex", tsk.CurChildFileIndex.ToString());
            SetInformation(ref node, "Segments", tsk.Segments);
            SetInformation(ref node, "State", tsk.State);
            SetInformation(ref node, "FileSize", tsk.FileSize);
            SetInformation(ref node, "DownloadSpeed", tsk.DownloadSpeed);
            SetInformation(ref node, "QueuePosition", tsk.QueuePosition.ToString());
        }

    }
    
    /// <summary>
    /// A missing field is created in the root's namespace and appended at the end. This lets
    /// elements from files written without that field gain it on their next update.
    /// </summary>
    private void SetInformation(ref XmlNode rootNode, string nodeName, string participle)
    {
        string xmlnamespace = data.DocumentElement.NamespaceURI;
        XmlNode node = GetNode(rootNode, nodeName);
        bool inError = node == null;
        if (inError) 
        {
            node = data.CreateNode(XmlNodeType.Element, nodeName, xmlnamespace);
            node.InnerText = participle;
            rootNode.AppendChild(node);
        }
        
        else
        {
            node.InnerText = participle;
        }
        
    }
    
    public void ReloadDocument()
    {
        lock (sync)
        {
            // The current document is written out indented in UTF-8, then Open parses it again and
            // rebuilds Tasks. As a result, data becomes a new XmlDocument.
            XmlTextWriter w = new XmlTextWriter(path, Encoding.UTF8);
            w.Formatting = Formatting.Indented;
            data.WriteTo(w);
            w.Close();
            data = null;
            // Open also saves the file once more and runs inside this lock. Monitor's re-entrancy
            // lets the LoadTasks it calls take the lock again.
            Open(path, v_patch);
        }
        
    }
    /// <summary>
    /// Compares two tasks by DATE
    /// </summary>
    /// <param name="t1">Task 1</param>
    /// <param name="t2">Task 2</param>
    /// <returns></returns>
    static private int CompareTasks(SoftObjects.Task t1, SoftObjects.Task t2)
    {
        // string.CompareTo uses a culture-sensitive comparison of the raw BeginDate text.
        int ret = t1.BeginDate.CompareTo(t2.BeginDate);
        
        return ret;
    }
}
