// Stand-in for the Jet OLE DB engine (Microsoft.Jet.OLEDB.4.0, Access .mdb files) and ADOX's
// Catalog.Create, which this machine does not have. It holds only the members of System.Data.OleDb
// that ZalleDor calls and hands the work on to SQLite through Mono.Data.Sqlite: the log file is a
// SQLite file under the .mdb name. Jet's COUNTER column type becomes SQLite's INTEGER PRIMARY KEY.
// These source types win over System.Data's own (warning CS0436, expected).
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            Sqlite = new SqliteConnection("Data Source=" + DataSource(connectionString));
        }

        // The Data Source of a Jet connection string, with "/" for "\": MONO_IOMAP does not reach native code.
        internal static string DataSource(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            return m.Groups[1].Value.Trim().Replace('\\', '/');
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class OleDbCommand
    {
        readonly SqliteCommand Sqlite = new SqliteCommand();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText)
        {
            CommandText = commandText;
        }

        public string CommandText
        {
            get { return Sqlite.CommandText; }
            set { Sqlite.CommandText = Regex.Replace(value, @"\bCOUNTER\b", "INTEGER PRIMARY KEY", RegexOptions.IgnoreCase); }
        }

        public OleDbConnection Connection
        {
            set { Sqlite.Connection = value.Sqlite; }
        }

        public SqliteParameterCollection Parameters
        {
            get { return Sqlite.Parameters; }
        }

        public int ExecuteNonQuery()
        {
            return Sqlite.ExecuteNonQuery();
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        readonly SqliteDataAdapter Sqlite;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            Sqlite = new SqliteDataAdapter(selectCommandText, selectConnection.Sqlite);
        }

        public int Fill(DataSet dataSet)
        {
            return Sqlite.Fill(dataSet);
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }
}

namespace ADOX
{
    public class Catalog
    {
        // Creates a new, empty log file.
        public object Create(string ConnectString)
        {
            SqliteConnection.CreateFile(System.Data.OleDb.OleDbConnection.DataSource(ConnectString));
            return null;
        }
    }
}
