/*
 * Saves and loads one object per table in a SQLite database, mapping each public property by
 * reflection to a column of the same name. AddObject replaces a table's contents inside one
 * transaction. GetObject reads the lowest-rowid row back into a new T. Each call opens and closes
 * its own connection, so nothing is kept between calls. Neither method creates tables or columns,
 * so they must already exist.
 */
using System;
using System.Data.SQLite;
using System.Reflection;

/// <summary>
/// Keeps one object in the table named after its type (the licence in SoftLicense), one column
/// per public property.
/// </summary>
public sealed class LicenseStorage
{
    private string connectionString;

    public LicenseStorage(string connectionString)
    {
        this.connectionString = connectionString;
    }

    /// <summary>
    /// The first stored row as a T, or null when the table is empty.
    /// </summary>
    public T GetObject<T>() where T : class, new()
    {
        using (SQLiteConnection conn = new SQLiteConnection(connectionString))
        {
            conn.Open();
            SQLiteCommand cmd = conn.CreateCommand();
            // The table is the type's short name in double quotes. ORDER BY rowid with LIMIT 1
            // takes the earliest remaining row, which after AddObject is the only one.
            cmd.CommandText = "SELECT * FROM \"" + typeof(T).Name + "\" ORDER BY rowid LIMIT 1";
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                // An empty table gives null, not a default-constructed T.
                if (!reader.Read())
                    return null;
                T value = new T();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Columns are matched to properties by exact name. A column with no such
                    // property, or holding NULL, is skipped and leaves the property at its
                    // constructor value. ChangeType turns, for example, SQLite's Int64 into an
                    // Int32 property.
                    PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                    if (property != null && !reader.IsDBNull(i))
                        property.SetValue(value, Convert.ChangeType(reader.GetValue(i), property.PropertyType));
                }
                return value;
            }
        }
    }

    /// <summary>
    /// Stores value in place of whatever its table held.
    /// </summary>
    public void AddObject(object value)
    {
        string table = "\"" + value.GetType().Name + "\"";
        PropertyInfo[] properties = value.GetType().GetProperties();
        using (SQLiteConnection conn = new SQLiteConnection(connectionString))
        {
            conn.Open();
            using (SQLiteTransaction transaction = conn.BeginTransaction())
            {
                // The delete and the insert share one transaction, so if the insert throws,
                // nothing is committed and the old row stays.
                SQLiteCommand delete = conn.CreateCommand();
                delete.CommandText = "DELETE FROM " + table;
                delete.ExecuteNonQuery();
                SQLiteCommand insert = conn.CreateCommand();
                string[] columns = new string[properties.Length];
                string[] names = new string[properties.Length];
                for (int i = 0; i < properties.Length; i++)
                {
                    columns[i] = properties[i].Name;
                    names[i] = "@p" + i;
                    // A null property is written as an empty string rather than NULL, so GetObject
                    // will not skip it when reading back.
                    insert.Parameters.AddWithValue(names[i], properties[i].GetValue(value) ?? string.Empty);
                }
                // Column names and placeholders are built in the same order. For example,
                // properties A and B give (A, B) VALUES (@p0, @p1).
                insert.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", names) + ")";
                insert.ExecuteNonQuery();
                transaction.Commit();
            }
        }
    }
}
