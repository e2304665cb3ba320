/*
 * Sets up the SQLite database named by the "ConnectSQLite" connection string. Initialize opens one
 * connection and keeps it in a field that the private helpers share, so they work only while
 * Initialize has it open. It creates the SoftLicense table when missing, then inserts an empty
 * license row unless the existence check finds a match. It closes the connection at the end, and
 * errors at every step are swallowed.
 */
using System.Configuration;
using System.Data;
using System.Data.SQLite;

public sealed class Database
{
    /// <summary>
    /// Opened in Initialize and closed at its end; CreateTables and the IfRowExit helpers use it in
    /// between.
    /// </summary>
    SQLiteConnection myconn = null;
    public Database()
    {

    }
    public void Initialize()
    {
        try
        {
            myconn = new SQLiteConnection();
            // A missing "ConnectSQLite" entry throws here, and the empty catch below absorbs it.
            myconn.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectSQLite"].ConnectionString;
            myconn.Open();
            // The table must exist before the seeding step queries it.
            CreateTables();
            InitializedDatabase();
        }
        catch
        {

        }
        finally 
        { 
            // Runs on success and failure alike, so the file is not left open once Initialize
            // returns.
            myconn.Close(); 
        }
    }
    private void CreateTables()
    {
        try
        {                
            SQLiteCommand cmd = myconn.CreateCommand();
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS SoftLicense(";
            cmd.CommandText += "CustomerName VARCHAR(255)NOT NULL,"; 
            cmd.CommandText += "Serial VARCHAR(255)NOT NULL)";  
            cmd.CommandText += StringTable.Get(-1074121536);
            cmd.ExecuteNonQuery();
        }
        catch { }
    }        
    private void InitializedDatabase()
    {
        try
        {
            // Passing "Serial" checks whether any returned row's second column reads Serial,
            // ignoring case; only when none does is a row with empty name and serial inserted.
            bool value = IfRowExit("SoftLicense", "Serial");
            if (!value)
            {
                SQLiteCommand cmdDS = myconn.CreateCommand();
                cmdDS.CommandText = "INSERT INTO SoftLicense (CustomerName, Serial) VALUES ('', '');";
                cmdDS.ExecuteNonQuery();
            }
        }
        catch { }
    }
    /// <summary>
    /// True when the table has at least one row; any query error, such as a missing table, yields
    /// false.
    /// </summary>
    private bool IfRowExit(string table)
    {
        SQLiteDataReader SQLdr = null;
        try
        {
            SQLiteCommand cmd = myconn.CreateCommand();
            cmd.CommandText = "SELECT * FROM " + table + " LIMIT 1";
            SQLdr = cmd.ExecuteReader();
            return SQLdr.HasRows;
        }
        catch
        {
            return false;
        }
        finally
        {
            if (SQLdr != null)
                SQLdr.Close();
        }
    }
    /// <summary>
    /// Walks the returned rows and stops at the first whose second column equals ColumnExist,
    /// ignoring case; errors and no match both give false.
    /// </summary>
    private bool IfRowExit(string table, string ColumnExist)
    {
        SQLiteDataReader SQLdr = null;
        try
        {
            SQLiteCommand cmd = myconn.CreateCommand();
            cmd.CommandText = "SELECT * FROM " + table + StringTable.Get(-1074121852);
            SQLdr = cmd.ExecuteReader();
            while (SQLdr.Read())
            {
                if (string.Compare(ColumnExist, SQLdr.GetString(1), true) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        catch
        {
            return false;
        }
        finally
        {
            // Closing the reader in every path lets Initialize close the connection afterwards.
            if (SQLdr != null)
                SQLdr.Close();
        }
    }
}
