/*
 * Runs SQL on the log file over OLE DB. Queries get their own connection, which is created and
 * disposed in each call. Commands share one static connection, which is opened on first use.
 */
using System.Data;
using System.Data.OleDb;

namespace ZalleDor
{
    internal class AccessDatabaseManager
    {
        // Kept open while a batch of records is added; CloseMDBConnection ends the batch.
        static OleDbConnection MDBConnection;

        public static DataSet GetDatasetResetCounter(string connectionString, string SQLCommand)
        {
            DataSet dts = new DataSet();
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(SQLCommand, conn))
            {
                // Fill opens and closes the connection itself, so no Open call is needed here.
                adapter.Fill(dts);
            }
            return dts;
        }

        public static void ExecuteNonQuery(string connectionString, OleDbCommand cmd, bool KeepConnectionOpen)
        {
            // The connectionString only counts when no connection is open; while one is open,
            // later calls reuse it whatever string they pass.
            if (MDBConnection == null)
            {
                MDBConnection = new OleDbConnection(connectionString);
                MDBConnection.Open();
            }
            cmd.Connection = MDBConnection;
            cmd.ExecuteNonQuery();
            // Passing false closes and clears the shared connection, so the next call opens a
            // fresh one.
            if (!KeepConnectionOpen) CloseMDBConnection();
        }

        public static void CloseMDBConnection()
        {
            if (MDBConnection != null)
            {
                MDBConnection.Close();
                MDBConnection = null;
            }
        }
    }
}
