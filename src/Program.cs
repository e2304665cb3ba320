using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        ApplySchema();
        new Database().Initialize();
        Application.EnableVisualStyles();
        Application.Run(new MainForm());
    }

    /// <summary>
    /// Makes the tables and the seed of schema.sql, which ships beside the program, in the
    /// program's database. Run at every start; it adds only what is missing.
    /// </summary>
    public static void ApplySchema()
    {
        using (SQLiteConnection conn = new SQLiteConnection(AppConstants.DataConnect))
        {
            conn.Open();
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            cmd.ExecuteNonQuery();
        }
    }
}
