// Stand-in for the Jet OLE DB engine (System.Data.OleDb), which Mono does not implement.
// It hands every call on to SQLite through Mono.Data.Sqlite, on the file that the connection
// string's Data source names (the last one wins, "\" read as "/"), for the database and for the
// Excel files alike, and translates the Jet SQL the program sends. Only the members the program
// calls are here.
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner = new SqliteConnection();
        private string connectionString;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; Inner.ConnectionString = SqliteString(value); }
        }

        internal static string SqliteString(string oleDbString)
        {
            Match m = Regex.Matches(oleDbString, @"data\s+source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Cast<Match>().Last();
            return "Data Source=" + m.Groups[1].Value.Trim().Replace('\\', '/');
        }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable();
            new SqliteDataAdapter("SELECT name AS TABLE_NAME FROM sqlite_master WHERE type='table'", Inner).Fill(table);
            return table;
        }
    }

    public class OleDbParameterCollection
    {
        private SqliteParameterCollection inner;

        internal OleDbParameterCollection(SqliteParameterCollection inner) { this.inner = inner; }

        // Jet binds "?" in the order the parameters are added, whatever their names.
        public void AddWithValue(string name, object value) { inner.Add(new SqliteParameter { Value = value }); }

        public void Clear() { inner.Clear(); }
    }

    public class OleDbCommand : IDisposable
    {
        internal SqliteCommand Inner = new SqliteCommand();
        private OleDbConnection connection;

        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection(Inner.Parameters);
        }

        public OleDbCommand(string sql, OleDbConnection conn) : this()
        {
            CommandText = sql;
            Connection = conn;
        }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; Inner.Connection = value.Inner; }
        }

        public int ExecuteNonQuery()
        {
            int rows = 0;
            foreach (string sql in Jet.Translate(CommandText))
            {
                Inner.CommandText = sql;
                rows += Inner.ExecuteNonQuery();
            }
            return rows;
        }

        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbDataAdapter
    {
        internal SqliteDataAdapter Inner;

        public OleDbDataAdapter() { Inner = new SqliteDataAdapter(); }

        public OleDbDataAdapter(string sql, string connectionString)
        {
            Inner = new SqliteDataAdapter(Jet.Translate(sql)[0], OleDbConnection.SqliteString(connectionString));
        }

        public OleDbCommand SelectCommand
        {
            set
            {
                value.Inner.CommandText = Jet.Translate(value.CommandText)[0];
                Inner.SelectCommand = value.Inner;
            }
        }

        public int Fill(DataSet dataSet) { return Inner.Fill(dataSet); }

        public int Fill(DataTable dataTable) { return Inner.Fill(dataTable); }

        public int Update(DataTable dataTable) { return Inner.Update(dataTable); }
    }

    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            new SqliteCommandBuilder(adapter.Inner);
            // SQLite's builder leaves an AUTOINCREMENT ID out of its INSERT. The program's rows carry
            // the IDs it means to keep (DataUpdate sets them), so the ID goes back in; NULL takes the next one.
            adapter.Inner.RowUpdating += (sender, e) =>
            {
                if (e.StatementType != StatementType.Insert || !e.Row.Table.Columns.Contains("ID") || e.Command.CommandText.Contains("[ID]")) return;
                e.Command.CommandText = Regex.Replace(e.Command.CommandText, @"\((.*)\) VALUES \(", "([ID], $1) VALUES (@ID, ");
                e.Command.Parameters.Add(new SqliteParameter("@ID", e.Row["ID"]));
            };
        }
    }

    // Jet SQL that SQLite reads otherwise: ALTER COLUMN (SQLite keeps any type, so nothing to do),
    // several columns in one ADD, IDENTITY (1,1), SELECT … INTO and SELECT [DISTINCT] TOP n.
    internal static class Jet
    {
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        internal static string[] Translate(string sql)
        {
            string s = sql.Trim();
            if (Regex.IsMatch(s, @"^alter\s+table\s+\S+\s+alter\s+column\s", Options))
                return new string[0];
            Match m = Regex.Match(s, @"^(alter\s+table\s+\S+\s+add\s+)(.*)$", Options);
            if (m.Success)
                return m.Groups[2].Value.Split(',').Select(c => m.Groups[1].Value + c.Trim()).ToArray();
            s = Regex.Replace(s, @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)", "INTEGER", Options);
            m = Regex.Match(s, @"^select\s+(.*?)\s+into\s+(\S+)\s+(from\s.*)$", Options);
            if (m.Success)
                s = "CREATE TABLE " + m.Groups[2].Value + " AS SELECT " + m.Groups[1].Value + " " + m.Groups[3].Value;
            m = Regex.Match(s, @"^select\s+(distinct\s+)?top\s+(\d+)\s+(.*)$", Options);
            if (m.Success)
                s = "SELECT " + m.Groups[1].Value + m.Groups[3].Value + " LIMIT " + m.Groups[2].Value;
            return new string[] { s };
        }
    }
}
