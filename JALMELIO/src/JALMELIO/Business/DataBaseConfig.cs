/*
 * Opens one SQLite connection to sdbs\vc.db in the startup folder on first use, then hands the
 * same open holder to every later GetInstance caller.
 */
using System.Windows.Forms;
using System.Data.SQLite;

namespace JALMELIO.Business
{
    public class DataBaseConfig
    {
        private static object _sync = new object();

        private static DataBaseConfig _instance = null;
        public SQLiteConnection Conn;

        private DataBaseConfig()
        {
            string sqliteDB = @"Data Source=" + Application.StartupPath + @"\sdbs\vc.db;Pooling=true;FailIfMissing=false";
            Conn = new SQLiteConnection(sqliteDB);
            Conn.Open();
        }

        public static DataBaseConfig GetInstance()
        {
            // Without the lock, two first callers could both see null and each open a connection.
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new DataBaseConfig();
                }
            }
            return _instance;
        }
    }
}
