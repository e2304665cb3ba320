using System;
using System.IO;
using System.Windows.Forms;

public static class ErrorLogger
{
    /// <summary>
    /// The log lies beside the program's database and task file.
    /// </summary>
    public static string LogPath = Path.Combine("UserData", "error.log");

    public static void Log(string message)
    {
        // The path is relative to the working directory; AppendAllText creates the file but not
        // the UserData folder.
        File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
    }

    public static void Notice(Exception ex, string message)
    {
        Log(message + " " + ex);
        MessageBox.Show(message + Environment.NewLine + ex.Message, Constant.Text.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
