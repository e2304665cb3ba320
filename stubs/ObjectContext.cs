// Stand-in for the Entity Framework 4 object layer (System.Data.Objects, its DataClasses and
// System.Data.EntityClient), with only the members that ModelEF.Context.cs, Filter.cs and
// AnimeRepository call. Mono's System.Data.Entity ships without its schema resources and no EF4
// provider for SQLite loads here, so this keeps the entities in SQLite through System.Data.SQLite:
// one table per entity set, one column per scalar property, the key from EntityKeyProperty.
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace System.Data.Objects
{
    public class ObjectContext : IDisposable
    {
        private enum EntryState { Unchanged, Added, Deleted }

        private sealed class Entry
        {
            public EntityObject Entity;
            public string Set;
            public EntryState State;
            public object[] Original;
        }

        private readonly SQLiteConnection connection;
        private readonly List<Entry> entries = new List<Entry>();

        /// <summary>
        /// "name=X" takes the connection string X of the configuration file; anything else is the
        /// SQLite connection string itself.
        /// </summary>
        public ObjectContext(string connectionString, string defaultContainerName)
        {
            // In this stub a named connection string is opened as a SQLite connection string, and
            // defaultContainerName is ignored. Entity Framework instead expects an entity
            // connection string naming metadata and provider, and uses the container name to
            // resolve unqualified entity set names.
            if (connectionString.StartsWith("name=", StringComparison.OrdinalIgnoreCase))
                connectionString = ConfigurationManager.ConnectionStrings[connectionString.Substring(5)].ConnectionString;
            connection = new SQLiteConnection(connectionString);
        }

        /// <summary>
        /// The store connection is taken over and defaultContainerName is ignored, unlike Entity
        /// Framework, which keeps it as the default container.
        /// </summary>
        public ObjectContext(EntityConnection connection, string defaultContainerName)
        {
            this.connection = connection.StoreConnection;
        }

        public DbConnection Connection
        {
            get { return connection; }
        }

        /// <summary>
        /// queryString is the entity set in brackets, as "[MetaAnime]". The table is read each time
        /// the query is enumerated; rows this context already tracks come back as the same objects.
        /// </summary>
        public ObjectQuery<T> CreateQuery<T>(string queryString) where T : EntityObject, new()
        {
            // Entity Framework parses the query string as Entity SQL. Here only the surrounding
            // brackets are trimmed, and the rest is used as a table name.
            return new ObjectQuery<T>(Read<T>(queryString.Trim('[', ']')));
        }

        private IEnumerable<T> Read<T>(string set) where T : EntityObject, new()
        {
            PropertyInfo[] properties = ScalarProperties(typeof(T));
            List<T> rows = new List<T>();
            using (SQLiteCommand cmd = Command("SELECT " + string.Join(", ", properties.Select(p => Quote(p.Name))) + " FROM " + Quote(set)))
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    T entity = new T();
                    for (int i = 0; i < properties.Length; i++)
                        properties[i].SetValue(entity, FromColumn(reader.GetValue(i), properties[i].PropertyType));
                    rows.Add((T)Attach(entity, set));
                }
            }
            foreach (T row in rows)
                yield return row;
        }

        private EntityObject Attach(EntityObject entity, string set)
        {
            Entry tracked = Find(set, entity);
            if (tracked != null)
                return tracked.Entity;
            entity.EntityKey = new EntityKey(set);
            entries.Add(new Entry { Entity = entity, Set = set, State = EntryState.Unchanged, Original = Values(entity) });
            return entity;
        }

        public void AddObject(string entitySetName, object entity)
        {
            EntityObject added = (EntityObject)entity;
            added.EntityKey = new EntityKey(entitySetName);
            entries.Add(new Entry { Entity = added, Set = entitySetName, State = EntryState.Added });
        }

        public void DeleteObject(object entity)
        {
            Entry entry = entries.First(e => ReferenceEquals(e.Entity, entity));
            if (entry.State == EntryState.Added)
                entries.Remove(entry);
            else
                entry.State = EntryState.Deleted;
        }

        /// <summary>
        /// Copies the scalar values of a detached object onto the tracked entity with its key.
        /// </summary>
        public void ApplyPropertyChanges(string entitySetName, object changed)
        {
            Entry entry = Find(entitySetName, (EntityObject)changed);
            if (entry == null)
                throw new InvalidOperationException("No tracked entity of " + entitySetName + " has this key.");
            foreach (PropertyInfo property in ScalarProperties(changed.GetType()))
                property.SetValue(entry.Entity, property.GetValue(changed));
        }

        /// <summary>
        /// Writes the added, deleted and changed entities in one transaction and returns how many
        /// it wrote. An entity whose values equal the stored ones is not written.
        /// </summary>
        public int SaveChanges()
        {
            int written = 0;
            using (SQLiteCommand begin = Command("BEGIN"))
                begin.ExecuteNonQuery();
            try
            {
                foreach (Entry entry in entries.ToList())
                {
                    PropertyInfo[] properties = ScalarProperties(entry.Entity.GetType());
                    object[] values = Values(entry.Entity);
                    List<int> columns = new List<int>();
                    string sql;
                    if (entry.State == EntryState.Added)
                    {
                        sql = "INSERT INTO " + Quote(entry.Set) + " (" + string.Join(", ", properties.Select(p => Quote(p.Name))) + ") VALUES (" + string.Join(", ", properties.Select((p, i) => "@v" + i)) + ")";
                    }
                    else
                    {
                        string where = " WHERE " + string.Join(" AND ", properties.Select((p, i) => IsKey(p) ? Quote(p.Name) + " = @o" + i : null).Where(s => s != null));
                        if (entry.State == EntryState.Deleted)
                        {
                            sql = "DELETE FROM " + Quote(entry.Set) + where;
                        }
                        else
                        {
                            for (int i = 0; i < values.Length; i++)
                                if (!Equals(values[i], entry.Original[i]))
                                    columns.Add(i);
                            if (columns.Count == 0)
                                continue;
                            sql = "UPDATE " + Quote(entry.Set) + " SET " + string.Join(", ", columns.Select(i => Quote(properties[i].Name) + " = @v" + i)) + where;
                        }
                    }
                    using (SQLiteCommand cmd = Command(sql))
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            cmd.Parameters.AddWithValue("@v" + i, ToColumn(values[i]));
                            if (entry.Original != null)
                                cmd.Parameters.AddWithValue("@o" + i, ToColumn(entry.Original[i]));
                        }
                        cmd.ExecuteNonQuery();
                    }
                    written++;
                    if (entry.State == EntryState.Deleted)
                        entries.Remove(entry);
                    entry.State = EntryState.Unchanged;
                    entry.Original = values;
                }
                using (SQLiteCommand commit = Command("COMMIT"))
                    commit.ExecuteNonQuery();
            }
            catch
            {
                using (SQLiteCommand rollback = Command("ROLLBACK"))
                    rollback.ExecuteNonQuery();
                throw;
            }
            return written;
        }

        public void Dispose()
        {
            // This always disposes the store connection, even one passed in through an
            // EntityConnection. Entity Framework disposes only a connection that the context
            // created itself.
            connection.Dispose();
        }

        private SQLiteCommand Command(string sql)
        {
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            SQLiteCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            return cmd;
        }

        private Entry Find(string set, EntityObject entity)
        {
            PropertyInfo[] properties = ScalarProperties(entity.GetType());
            foreach (Entry entry in entries)
            {
                if (entry.Set == set && entry.Entity.GetType() == entity.GetType()
                    && properties.Where(IsKey).All(p => Equals(p.GetValue(entry.Entity), p.GetValue(entity))))
                    return entry;
            }
            return null;
        }

        private static PropertyInfo[] ScalarProperties(Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), true)).ToArray();
        }

        private static bool IsKey(PropertyInfo property)
        {
            return ((EdmScalarPropertyAttribute)property.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), true)[0]).EntityKeyProperty;
        }

        private static object[] Values(EntityObject entity)
        {
            return ScalarProperties(entity.GetType()).Select(p => p.GetValue(entity)).ToArray();
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static object ToColumn(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Guid)
                return ((Guid)value).ToString("D");
            if (value is bool)
                return (bool)value ? 1L : 0L;
            return value;
        }

        private static object FromColumn(object value, Type type)
        {
            if (value == null || value is DBNull)
                return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(Guid))
                return value is byte[] ? new Guid((byte[])value) : Guid.Parse(value.ToString());
            if (type == typeof(bool))
                return Convert.ToInt64(value) != 0;
            return Convert.ChangeType(value, type, Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// LINQ operators on this query run in memory over the rows already read, through LINQ to
    /// Objects, rather than being translated to SQL by a provider as in Entity Framework.
    /// </summary>
    public class ObjectQuery<T> : IOrderedQueryable<T>
    {
        private readonly IQueryable<T> source;

        internal ObjectQuery(IEnumerable<T> rows)
        {
            source = rows.AsQueryable();
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            get { return source.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return source.Provider; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return source.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace System.Data.Objects.DataClasses
{
    [Serializable]
    public abstract class StructuralObject
    {
        /// <summary>
        /// Changes are found by comparing with the values read, so nothing is recorded here.
        /// </summary>
        protected void ReportPropertyChanging(string property)
        {
        }

        protected void ReportPropertyChanged(string property)
        {
        }

        /// <summary>
        /// A non-nullable property refuses null.
        /// </summary>
        public static string SetValidValue(string value, bool isNullable)
        {
            if (value == null && !isNullable)
                throw new ConstraintException("This property cannot be set to a null value.");
            return value;
        }

        public static double SetValidValue(double value)
        {
            return value;
        }

        public static bool SetValidValue(bool value)
        {
            return value;
        }

        public static int SetValidValue(int value)
        {
            return value;
        }

        public static Guid SetValidValue(Guid value)
        {
            return value;
        }
    }

    [Serializable]
    public abstract class EntityObject : StructuralObject
    {
        public EntityKey EntityKey { get; set; }
    }

    [Serializable]
    public sealed class EntityKey
    {
        /// <summary>
        /// This key keeps only the entity set name and no key values, unlike the Entity Framework
        /// EntityKey, which carries EntityKeyValues. Tracked entities are matched by their key
        /// properties instead.
        /// </summary>
        public EntityKey(string entitySetName)
        {
            EntitySetName = entitySetName;
        }

        public string EntitySetName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EdmEntityTypeAttribute : Attribute
    {
        public string NamespaceName { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EdmScalarPropertyAttribute : Attribute
    {
        public bool EntityKeyProperty { get; set; }
        public bool IsNullable { get; set; }
    }
}

namespace System.Data.EntityClient
{
    public sealed class EntityConnection
    {
        /// <summary>
        /// The whole string goes to SQLiteConnection. The Entity Framework EntityConnection parses
        /// an entity connection string with metadata, provider and provider connection string.
        /// </summary>
        public EntityConnection(string connectionString)
        {
            StoreConnection = new SQLiteConnection(connectionString);
        }

        public SQLiteConnection StoreConnection { get; private set; }
    }
}
