using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

//-----------------------------------------------------------------------------
/// <summary>
/// The local SQLite database of one customer account: the devices (tbl_device) and their logged
/// events (tbl_events). The file lives in Constants.RensaTorCommonAppDataDir and is named after
/// the customer id, so switching accounts switches files.
/// </summary>
public class clientDatabase
{
    /// <summary>
    /// tbl_events always holds columns for at least this many sensors.
    /// </summary>
    public const int minNumSensors = 4;

    /// <summary>
    /// The number of sensors tbl_events has columns for. checkNumSensors raises it.
    /// </summary>
    public int numSensors = minNumSensors;

    private string connectionString;

    //-----------------------------------------------------------------------------------------------------------
    public clientDatabase(uint customerId)
    {
        // The folder name is written with backslashes. MONO_IOMAP maps them for managed file
        // calls only, and the SQLite library opens the file itself, so the separators are
        // converted here. On Windows this changes nothing.
        string folder = Constants.RensaTorCommonAppDataDir.Replace('\\', Path.DirectorySeparatorChar);
        Directory.CreateDirectory(folder);

        SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
        builder.DataSource = Path.Combine(folder, string.Format("client{0:x4}.db", customerId));
        this.connectionString = builder.ToString();

        // tbl_events is written with INSERTs that have no column list, so the order of these
        // columns is the order of the values there. timestamp must have INTEGER affinity, because
        // the queries compare it with quoted numbers, and deviceId must be TEXT so that
        // '00001234' keeps its leading zeros.
        this.executeQuery("CREATE TABLE IF NOT EXISTS tbl_device (" +
            "deviceId TEXT PRIMARY KEY, " +
            "deviceType INTEGER, " +
            "deviceName TEXT, " +
            "serialnumber TEXT, " +
            "email TEXT, " +
            "xPosition INTEGER, " +
            "yPosition INTEGER, " +
            "lastSync INTEGER)");
        this.executeQuery("CREATE TABLE IF NOT EXISTS tbl_events (" +
            "eventId INTEGER PRIMARY KEY AUTOINCREMENT, " +
            "deviceId TEXT, " +
            "eventType INTEGER, " +
            "latitude INTEGER, " +
            "longitude INTEGER, " +
            "cps0 INTEGER, cps1 INTEGER, cps2 INTEGER, cps3 INTEGER, " +
            "nRem0 INTEGER, nRem1 INTEGER, nRem2 INTEGER, nRem3 INTEGER, " +
            "alarm INTEGER, " +
            "status0 INTEGER, status1 INTEGER, status2 INTEGER, status3 INTEGER, " +
            "battery INTEGER, " +
            "commStatus INTEGER, " +
            "miscStatus INTEGER, " +
            "timestamp INTEGER)");
        this.executeQuery("CREATE INDEX IF NOT EXISTS idx_events_device_time ON tbl_events (deviceId, timestamp)");

        // A table made earlier may already have grown past four sensors.
        DataTable dt = new DataTable();
        this.loadData("PRAGMA table_info(tbl_events)", ref dt);
        int count = 0;
        foreach (DataRow row in dt.Rows)
        {
            if (row["name"].ToString().StartsWith("cps", StringComparison.Ordinal))
            {
                count++;
            }
        }
        this.numSensors = Math.Max(count, minNumSensors);
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool executeQuery(string command, params SQLiteParameter[] parameters)
    {
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                connection.Open();
                using (SQLiteCommand sqlCommand = new SQLiteCommand(command, connection))
                {
                    sqlCommand.Parameters.AddRange(parameters);
                    sqlCommand.ExecuteNonQuery();
                }
            }
            return true;
        }
        catch (SQLiteException ex)
        {
            Console.WriteLine("clientDatabase: {0} failed: {1}", command, ex.Message);
            return false;
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool loadData(string command, ref DataTable dt, params SQLiteParameter[] parameters)
    {
        // Rows are added to what dt already holds. INTEGER columns come back as Int64.
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                connection.Open();
                using (SQLiteCommand sqlCommand = new SQLiteCommand(command, connection))
                {
                    sqlCommand.Parameters.AddRange(parameters);
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlCommand))
                    {
                        adapter.Fill(dt);
                    }
                }
            }
            return true;
        }
        catch (SQLiteException ex)
        {
            Console.WriteLine("clientDatabase: {0} failed: {1}", command, ex.Message);
            return false;
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public UInt16 checkNumSensors(UInt16 sensorsNeeded)
    {
        // Columns are only ever added at the end, in the order the INSERTs append their values:
        // alarm0..alarm3 once the table first goes past four sensors, then alarm, cps, nRem and
        // status for each further sensor. Old rows read 0 in the new columns.
        for (int i = this.numSensors; i < sensorsNeeded; i++)
        {
            if (i == minNumSensors)
            {
                for (int j = 0; j < minNumSensors; j++)
                {
                    this.executeQuery(string.Format("ALTER TABLE tbl_events ADD COLUMN alarm{0} INTEGER DEFAULT 0", j));
                }
            }
            this.executeQuery(string.Format("ALTER TABLE tbl_events ADD COLUMN alarm{0} INTEGER DEFAULT 0", i));
            this.executeQuery(string.Format("ALTER TABLE tbl_events ADD COLUMN cps{0} INTEGER DEFAULT 0", i));
            this.executeQuery(string.Format("ALTER TABLE tbl_events ADD COLUMN nRem{0} INTEGER DEFAULT 0", i));
            this.executeQuery(string.Format("ALTER TABLE tbl_events ADD COLUMN status{0} INTEGER DEFAULT 0", i));
            this.numSensors = i + 1;
        }

        return (UInt16)this.numSensors;
    }
}
