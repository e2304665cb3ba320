/*
 * Main window. It shows the DefaultDownloader catalogue on the left and the saved download tasks
 * on the right, and turns button and menu clicks into DownloadQueue calls that take the shared
 * jobs list and a task's BeginDate. Each task loaded from TaskStore gets a DownloadJob and a list
 * row whose Tag holds that job, and the row is found again through that Tag whenever the job
 * reports a change. Job callbacks save the task to the store and redraw its row. A finished job
 * lets further queued jobs start, up to the configured count. Window size, position and column
 * widths come from FormState defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ObveLin.Models;
using ObveLin.SoftObjects;
using Task = ObveLin.SoftObjects.Task;

/// <summary>
/// The catalogue on the left, the download tasks on the right. Every dialog and the download parts
/// hang from here.
/// </summary>
public sealed class MainForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.MenuStrip menu;
    private System.Windows.Forms.ToolStripMenuItem menuLicence;
    private System.Windows.Forms.ToolStripMenuItem menuFilters;
    private System.Windows.Forms.ToolStripMenuItem menuProxies;
    private System.Windows.Forms.ToolStripMenuItem menuAbout;
    private System.Windows.Forms.SplitContainer split;
    private System.Windows.Forms.ListBox listAnimes;
    private System.Windows.Forms.ListView listTasks;
    private System.Windows.Forms.FlowLayoutPanel panelButtons;
    private System.Windows.Forms.Button btStart;
    private System.Windows.Forms.Button btPause;
    private System.Windows.Forms.Button btRemove;
    private System.Windows.Forms.Button btFront;
    private System.Windows.Forms.Button btEnd;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The task file lies beside the program's database.
    /// </summary>
    public static string TaskFile = Path.Combine("UserData", "Tasks.xml");
    private readonly DefaultDownloader downloader = new DefaultDownloader();
    private readonly TaskStore store = new TaskStore();
    /// <summary>
    /// Holds every job that has a row in listTasks, and is the list DownloadQueue works on. Add and
    /// remove entries together with their rows.
    /// </summary>
    private readonly List<DownloadJob> jobs = new List<DownloadJob>();
    /// <summary>
    /// Holds the last options the filter dialog reported, and is passed back to that dialog when it
    /// opens again.
    /// </summary>
    private FilterOptions filter = new FilterOptions();

    /// <summary>
    /// Queued tasks are first set stopped, so the ones the program was downloading when it closed
    /// start again, from their saved segments, up to the number the options allow.
    /// </summary>
    public MainForm()
    {
        // This must run first, because the split, the lists and the ten task columns used below
        // are created here.
        this.InitializeComponent();
        FormState state = new FormState();
        state.InitDefaultValues();
        this.Size = new System.Drawing.Size(state.Width, state.Height);
        this.Location = new System.Drawing.Point(state.LocationX, state.LocationY);
        this.split.SplitterDistance = state.AnimeListWidth;
        // Saved widths are applied by index to the columns created in InitializeComponent.
        for (int i = 0; i < state.ColumnsTaskWidth.Count; i++)
            this.listTasks.Columns[i].Width = state.ColumnsTaskWidth[i];
        this.listAnimes.DisplayMember = "Title";
        this.listAnimes.DataSource = downloader.Animes;
        // This is set before the tasks are loaded, so queue changes during start-up already save
        // their tasks and redraw their rows.
        DownloadQueue.StateChanged = JobChanged;
        store.Open(TaskFile, AppConstants.version);
        foreach (Task task in store.Tasks)
            AddJob(task);
        foreach (DownloadJob job in DownloadQueue.GetQueuedJobs(jobs))
            DownloadQueue.PauseDownload(jobs, job.GetTask().BeginDate);
        DownloadQueue.StartQueuedJobs(jobs, OptionsLoader.Settings.NumTasksRunInQueue);
    }

    private DownloadJob AddJob(Task task)
    {
        DownloadJob job = new DownloadJob(task);
        job.UpdateHandler = JobChanged;
        job.FinishedHandler = JobFinished;
        jobs.Add(job);
        // Ten empty cells, one per column, so ShowTask can write SubItems 0 to 9 directly.
        ListViewItem row = new ListViewItem(new string[10]);
        row.Tag = job;
        listTasks.Items.Add(row);
        // The row exists and is filled before Prepare, so any change Prepare reports through
        // UpdateHandler finds its row by Tag.
        ShowTask(job);
        job.Prepare();
        return job;
    }

    /// <summary>
    /// A new task from the details window goes to the end of the queue; moving it there saves it
    /// through DownloadQueue.StateChanged.
    /// </summary>
    public void AddNewTask(Task task)
    {
        AddJob(task);
        DownloadQueue.MoveToQueueEnd(jobs, task.BeginDate);
        DownloadQueue.StartQueuedJobs(jobs, OptionsLoader.Settings.NumTasksRunInQueue);
    }

    /// <summary>
    /// Called from the download threads too: the task is saved there, its row is shown on the UI
    /// thread.
    /// </summary>
    private void JobChanged(DownloadJob job)
    {
        // The save happens on the calling thread. Only the row redraw is marshalled.
        store.SaveTask(job.GetTask());
        RunOnUiThread(delegate { ShowTask(job); });
    }

    private void JobFinished(DownloadJob job)
    {
        // Further queued jobs are started on the UI thread, the same thread the buttons use for
        // queue calls.
        RunOnUiThread(delegate { DownloadQueue.StartQueuedJobs(jobs, OptionsLoader.Settings.NumTasksRunInQueue); });
    }

    private void RunOnUiThread(MethodInvoker action)
    {
        try
        {
            // BeginInvoke queues the action without waiting, so a download thread is not held up
            // by the UI. The InvalidOperationException BeginInvoke throws once the window handle
            // is gone, for example during closing, is swallowed and that update is dropped.
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
        catch (InvalidOperationException)
        {
        }
    }

    private void ShowTask(DownloadJob job)
    {
        // This is a linear search by Tag. A job whose row was removed changes nothing here.
        foreach (ListViewItem row in listTasks.Items)
        {
            if (row.Tag != job)
                continue;
            Task task = job.GetTask();
            // Only the first line of a multi-line title is shown.
            row.SubItems[0].Text = task.AnimeTitle.Split('\n')[0];
            // The format is fixed, so 42.37 shows as "42.4 %" whatever the user's culture.
            row.SubItems[1].Text = task.Percent.ToString("0.0", CultureInfo.InvariantCulture) + " %";
            row.SubItems[2].Text = task.QueuePosition.ToString(CultureInfo.InvariantCulture);
            row.SubItems[3].Text = task.Status;
            row.SubItems[4].Text = task.FileSize;
            row.SubItems[5].Text = task.DownloadSpeed;
            // Negative time left is clamped to zero, so -5 seconds shows as a zero duration.
            row.SubItems[6].Text = TextUtils.FormatDuration(TimeSpan.FromSeconds(Math.Max(0, task.TimeLeft)));
            row.SubItems[7].Text = task.State;
            row.SubItems[8].Text = task.SaveLocation;
            row.SubItems[9].Text = task.BeginDate;
        }
    }

    private DownloadJob SelectedJob()
    {
        // MultiSelect is off, so at most one row can be selected. Returns null when none is
        // selected.
        return listTasks.SelectedItems.Count == 0 ? null : (DownloadJob)listTasks.SelectedItems[0].Tag;
    }

    private void btStart_Click(object sender, EventArgs e)
    {
        DownloadJob job = SelectedJob();
        if (job != null)
            DownloadQueue.StartDownload(jobs, job.GetTask().BeginDate);
    }

    private void btPause_Click(object sender, EventArgs e)
    {
        DownloadJob job = SelectedJob();
        if (job != null)
            DownloadQueue.PauseDownload(jobs, job.GetTask().BeginDate);
    }

    /// <summary>
    /// Stops the task, deletes its part file and drops it from the task file.
    /// </summary>
    private void btRemove_Click(object sender, EventArgs e)
    {
        DownloadJob job = SelectedJob();
        if (job == null)
            return;
        job.BeginDownload(true);
        // The store entry is removed by BeginDate, the same key DownloadQueue is given.
        store.RemoveTask(job.GetTask().BeginDate);
        // Once the job leaves both the list and the view, DownloadQueue no longer sees it and
        // ShowTask finds no row for it.
        jobs.Remove(job);
        listTasks.Items.Remove(listTasks.SelectedItems[0]);
    }

    private void btFront_Click(object sender, EventArgs e)
    {
        DownloadJob job = SelectedJob();
        if (job != null)
            DownloadQueue.MoveToQueueFront(jobs, job.GetTask().BeginDate);
    }

    private void btEnd_Click(object sender, EventArgs e)
    {
        DownloadJob job = SelectedJob();
        if (job != null)
            DownloadQueue.MoveToQueueEnd(jobs, job.GetTask().BeginDate);
    }

    private void listAnimes_DoubleClick(object sender, EventArgs e)
    {
        MetaAnime anime = listAnimes.SelectedItem as MetaAnime;
        if (anime == null)
            return;
        // The details window is modeless, and the task it completes comes back through AddNewTask.
        AnimeDetailsForm details = new AnimeDetailsForm(downloader, anime);
        details.OnTaskCompleted = AddNewTask;
        details.Show(this);
    }

    /// <summary>
    /// The name and the serial go into the current licence, which is saved and checked again.
    /// </summary>
    private void menuLicence_Click(object sender, EventArgs e)
    {
        InputDialog name = new InputDialog("Licence: your name", LicenseGuard.CurrentLicense.CustomerName);
        // Only DialogResult.Yes counts, so cancelling either prompt leaves the licence unchanged.
        if (name.ShowDialog(this) != DialogResult.Yes)
            return;
        InputDialog serial = new InputDialog("Licence: serial", LicenseGuard.CurrentLicense.Serial);
        if (serial.ShowDialog(this) != DialogResult.Yes)
            return;
        // Both fields are assigned only after both prompts succeed, so a half-entered licence is
        // never saved.
        LicenseGuard.CurrentLicense.CustomerName = name.EnteredText;
        LicenseGuard.CurrentLicense.Serial = serial.EnteredText;
        LicenseGuard.SaveAndRefresh();
        // The purchase prompt is shown only when the refreshed licence still fails the check.
        if (!LicenseGuard.IsLicensed)
            LicenseGuard.PromptPurchase();
    }

    private void menuFilters_Click(object sender, EventArgs e)
    {
        FilterSettingsForm form = new FilterSettingsForm(filter);
        // The filter is replaced only if the dialog reports a change through this callback.
        form.OnFilterChanged = delegate (FilterOptions changed) { filter = changed; };
        form.ShowDialog(this);
    }

    private void menuProxies_Click(object sender, EventArgs e)
    {
        new SelectionForm().ShowDialog(this);
    }

    private void menuAbout_Click(object sender, EventArgs e)
    {
        new AboutForm().ShowDialog(this);
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing is not cancelled. When unlicensed, the countdown dialog is shown modally before
        // the window goes away.
        if (!LicenseGuard.IsLicensed)
            new CountdownForm().ShowDialog(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. The ten listTasks columns added here are the ones ShowTask and the
    /// saved widths address by position.
    /// </summary>
    private void InitializeComponent()
    {
        this.menu = new System.Windows.Forms.MenuStrip();
        this.menuLicence = new System.Windows.Forms.ToolStripMenuItem();
        this.menuFilters = new System.Windows.Forms.ToolStripMenuItem();
        this.menuProxies = new System.Windows.Forms.ToolStripMenuItem();
        this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
        this.split = new System.Windows.Forms.SplitContainer();
        this.listAnimes = new System.Windows.Forms.ListBox();
        this.listTasks = new System.Windows.Forms.ListView();
        this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
        this.btStart = new System.Windows.Forms.Button();
        this.btPause = new System.Windows.Forms.Button();
        this.btRemove = new System.Windows.Forms.Button();
        this.btFront = new System.Windows.Forms.Button();
        this.btEnd = new System.Windows.Forms.Button();
        this.menu.SuspendLayout();
        this.split.Panel1.SuspendLayout();
        this.split.Panel2.SuspendLayout();
        this.split.SuspendLayout();
        this.panelButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // menu
        // 
        this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuLicence, this.menuFilters, this.menuProxies, this.menuAbout });
        this.menu.Name = "menu";
        this.menuLicence.Text = "Licence...";
        this.menuLicence.Click += new System.EventHandler(this.menuLicence_Click);
        this.menuFilters.Text = "Filters...";
        this.menuFilters.Click += new System.EventHandler(this.menuFilters_Click);
        this.menuProxies.Text = "Proxies...";
        this.menuProxies.Click += new System.EventHandler(this.menuProxies_Click);
        this.menuAbout.Text = "About";
        this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
        // 
        // split
        // 
        this.split.Dock = System.Windows.Forms.DockStyle.Fill;
        this.split.Name = "split";
        this.split.Panel1.Controls.Add(this.listAnimes);
        this.split.Panel2.Controls.Add(this.listTasks);
        this.split.Panel2.Controls.Add(this.panelButtons);
        // 
        // listAnimes
        // 
        this.listAnimes.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listAnimes.Name = "listAnimes";
        this.listAnimes.DoubleClick += new System.EventHandler(this.listAnimes_DoubleClick);
        // 
        // listTasks
        // 
        this.listTasks.Columns.Add("Title");
        this.listTasks.Columns.Add("%");
        this.listTasks.Columns.Add("Queue");
        this.listTasks.Columns.Add("Status");
        this.listTasks.Columns.Add("Size");
        this.listTasks.Columns.Add("Speed");
        this.listTasks.Columns.Add("Time left");
        this.listTasks.Columns.Add("State");
        this.listTasks.Columns.Add("Folder");
        this.listTasks.Columns.Add("Begin date");
        this.listTasks.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listTasks.FullRowSelect = true;
        this.listTasks.HideSelection = false;
        this.listTasks.MultiSelect = false;
        this.listTasks.Name = "listTasks";
        this.listTasks.View = System.Windows.Forms.View.Details;
        // 
        // panelButtons
        // 
        this.panelButtons.Controls.Add(this.btStart);
        this.panelButtons.Controls.Add(this.btPause);
        this.panelButtons.Controls.Add(this.btRemove);
        this.panelButtons.Controls.Add(this.btFront);
        this.panelButtons.Controls.Add(this.btEnd);
        this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelButtons.Name = "panelButtons";
        this.panelButtons.Size = new System.Drawing.Size(600, 32);
        this.btStart.Text = "Start";
        this.btStart.Click += new System.EventHandler(this.btStart_Click);
        this.btPause.Text = "Pause";
        this.btPause.Click += new System.EventHandler(this.btPause_Click);
        this.btRemove.Text = "Remove";
        this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
        this.btFront.Text = "To front";
        this.btFront.Click += new System.EventHandler(this.btFront_Click);
        this.btEnd.Text = "To end";
        this.btEnd.Click += new System.EventHandler(this.btEnd_Click);
        // 
        // MainForm
        // 
        this.Controls.Add(this.split);
        this.Controls.Add(this.menu);
        this.MainMenuStrip = this.menu;
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Anime Downloader";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.menu.ResumeLayout(false);
        this.split.Panel1.ResumeLayout(false);
        this.split.Panel2.ResumeLayout(false);
        this.split.ResumeLayout(false);
        this.panelButtons.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
