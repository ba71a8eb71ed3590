/*
 * Keeps the contact log in a Jet/Access database file under the user's Documents folder, in a
 * table tblcontacts whose columns mirror the public fields of VariablesQSORecord, found by
 * reflection. CreateNewAccessDatabase builds the file and table from those fields, AddRecord
 * inserts one record, and ReadLogFileIntoQSOList loads every row in key order into QSOList.QSOlist
 * under a lock. ListCallsInTempList shows the first count records of QSOListTemp.QSOlistTemp in a
 * ListView. Adding or renaming a record field therefore changes the schema, the inserts and the
 * reads together.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

namespace ZalleDor
{
    internal class MainWorker
    {
        public static string userPathSettings = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\" + Constants.DirectoryToplevel + "\\" + Constants.Directory;
        public static string userPathFile = userPathSettings + "\\" + Constants.DefaultLogFileName;

        // tblcontacts has one column per field of VariablesQSORecord, under the same name.
        static readonly FieldInfo[] QSOFields = typeof(VariablesQSORecord).GetFields();

        static string ConnectionString(string path)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0; Ole DB Services=-4; Data Source=" + path;
        }

        public static void CreateNewAccessDatabase(string path)
        {
            // The open connection is closed first so that an existing file at path can be deleted
            // and replaced.
            AccessDatabaseManager.CloseMDBConnection();
            if (ApplicationPath.FileExists(path)) ApplicationPath.DeleteFile(path);

            ADOX.Catalog cat = new ADOX.Catalog();
            cat.Create(ConnectionString(path));

            string columns = "";
            foreach (FieldInfo f in QSOFields)
            {
                // fldPrimaryKey becomes an auto-number column, double fields become DOUBLE, and
                // every other field becomes TEXT(255).
                if (f.Name == "fldPrimaryKey") columns += ", fldPrimaryKey COUNTER";
                else if (f.FieldType == typeof(double)) columns += ", " + f.Name + " DOUBLE";
                else columns += ", " + f.Name + " TEXT(255)";
            }
            // Each column was added with a leading ", ", so Substring(2) drops the first one: ", a
            // TEXT(255), b DOUBLE" becomes "a TEXT(255), b DOUBLE".
            AccessDatabaseManager.ExecuteNonQuery(ConnectionString(path), new OleDbCommand("CREATE TABLE tblcontacts (" + columns.Substring(2) + ")"), false);
        }

        // KeepConnectionOpen 1: more records follow, the caller ends with AccessDatabaseManager.CloseMDBConnection.
        public static void AddRecord(VariablesQSORecord rec, int KeepConnectionOpen)
        {
            string columns = "";
            string values = "";
            OleDbCommand cmd = new OleDbCommand();
            foreach (FieldInfo f in QSOFields)
            {
                // The key is left out because the database assigns it.
                if (f.Name == "fldPrimaryKey") continue;
                columns += ", " + f.Name;
                values += ", @" + f.Name;
                // OleDb binds parameters by position, so they are added in column order here. A
                // null field value is sent as an empty string.
                cmd.Parameters.AddWithValue("@" + f.Name, f.GetValue(rec) ?? "");
            }
            cmd.CommandText = "INSERT INTO tblcontacts (" + columns.Substring(2) + ") VALUES (" + values.Substring(2) + ")";
            AccessDatabaseManager.ExecuteNonQuery(ConnectionString(userPathFile), cmd, KeepConnectionOpen == 1);
        }

        public static void ReadLogFileIntoQSOList()
        {
            DataSet dts = AccessDatabaseManager.GetDatasetResetCounter(ConnectionString(userPathFile), "SELECT * FROM tblcontacts ORDER BY fldPrimaryKey");
            lock (QSOList.QSOlist)
            {
                QSOList.QSOlist.Clear();
                foreach (DataRow dr in dts.Tables[0].Rows)
                {
                    VariablesQSORecord rec = new VariablesQSORecord();
                    foreach (FieldInfo f in QSOFields)
                    {
                        object value = dr[f.Name];
                        // A null string column becomes "". A null non-string column leaves the
                        // record's field at its default.
                        if (f.FieldType == typeof(string)) f.SetValue(rec, value == DBNull.Value ? "" : value.ToString());
                        else if (value != DBNull.Value) f.SetValue(rec, Convert.ChangeType(value, f.FieldType));
                    }
                    QSOList.QSOlist.Add(rec);
                }
            }
        }

        public static void ListCallsInTempList(ListView l, int count)
        {
            l.BeginUpdate();
            l.Items.Clear();
            // count must not exceed the number of records in QSOlistTemp.
            for (int i = 0; i < count; i++)
            {
                VariablesQSORecord rec = QSOListTemp.QSOlistTemp[i];
                ListViewItem item = new ListViewItem(rec.fldPrimaryKey.ToString());
                item.SubItems.AddRange(new string[] { rec.fldCall, rec.fldDateStr, rec.fldTimeOnStr, rec.fldBand, rec.fldModeContest, rec.fldCountyR, rec.fldCountyS });
                l.Items.Add(item);
            }
            l.EndUpdate();
        }
    }
}
