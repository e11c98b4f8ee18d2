using System;
using System.IO;
using System.Windows.Forms;

namespace Valneno.Log
{
    /// <summary>
    /// Writes the program's log (Log.txt beside the program) and shows errors and notes to the user.
    /// </summary>
    public static class LogUtil
    {
        private static object _sync = new object();

        /// <summary>
        /// Appends one line, with the time, to the log file.
        /// </summary>
        public static void SysLog(string info)
        {
            lock (_sync)
            {
                try
                {
                    File.AppendAllText(Path.Combine(Application.StartupPath, "Log.txt"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + info + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Logs the error and shows it in a message box.
        /// </summary>
        public static void ShowError(string info)
        {
            SysLog(info);
            MessageBox.Show(info, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a note in a message box.
        /// </summary>
        public static void ShowInfo(string info)
        {
            MessageBox.Show(info, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
