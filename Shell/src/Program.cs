using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Shell
{
    static class Program
    {
        private static string AppPath = Application.StartupPath + @"\";
        private static string BackupPath = Application.StartupPath + @"\Backup\";
        private static string UpdatePath = Application.StartupPath + @"\Update\";

        [System.STAThread()]
        static void Main()
        {
            try
            {
                Update();
            }
            catch
            {
                // Restore runs without its own try/catch, so a failure here ends the launcher
                // before the main library starts.
                Restore();
            }
            StartApp();
        }

        /// <summary>
        /// This function manipulates the Update folder.
        /// Move files from the Update folder to AppPath while creating a Backup of files replaced.
        /// If an error occurs in this process, copy files from Backup to AppPath.
        /// </summary>
        private static void Update()
        {
            System.IO.DirectoryInfo UpdateDirectory = new System.IO.DirectoryInfo(UpdatePath);
            if (!UpdateDirectory.Exists)
                return;
            System.IO.DirectoryInfo BackupDirectory = new System.IO.DirectoryInfo(BackupPath);
            // Backup is cleared first so Restore only puts back files replaced by this run, not
            // those left from an earlier update.
            if (BackupDirectory.Exists)
                BackupDirectory.Delete(true);
            BackupDirectory.Create();
            BackupDirectory.Refresh(); // Mono keeps the state read before Create and refuses the attributes otherwise
            BackupDirectory.Attributes = FileAttributes.Hidden;
            foreach (System.IO.FileInfo oUpdateFile in UpdateDirectory.GetFiles())
            {
                System.IO.FileInfo oAppFile = new System.IO.FileInfo(AppPath + oUpdateFile.Name);
                if (oAppFile.Exists)
                    oAppFile.CopyTo(BackupPath + oUpdateFile.Name);
                oUpdateFile.CopyTo(AppPath + oUpdateFile.Name, true);
            }
            // Only one level of subfolders is copied; folders nested deeper inside Update are
            // skipped.
            foreach (DirectoryInfo oUpdateDirectory in UpdateDirectory.GetDirectories())
            {
                System.IO.DirectoryInfo oAppDirectory = new System.IO.DirectoryInfo(AppPath + oUpdateDirectory.Name);
                if (!oAppDirectory.Exists)
                    oAppDirectory.Create();
                foreach (System.IO.FileInfo oUpdateFile in oUpdateDirectory.GetFiles())
                {
                    System.IO.FileInfo oAppFile = new System.IO.FileInfo(AppPath + oUpdateDirectory.Name + "\\" + oUpdateFile.Name);
                    if (oAppFile.Exists)
                    {
                        if (!Directory.Exists(BackupPath + oUpdateDirectory.Name))
                            Directory.CreateDirectory(BackupPath + oUpdateDirectory.Name);
                        oAppFile.CopyTo(BackupPath + oUpdateDirectory.Name + "\\" + oUpdateFile.Name);
                    }
                    oUpdateFile.CopyTo(AppPath + oUpdateDirectory.Name + "\\" + oUpdateFile.Name, true);
                }
            }
            // The Update folder is removed only after every copy succeeds; on failure it remains,
            // so the next start tries the update again.
            UpdateDirectory.Delete(true);
        }

        /// <summary>
        /// This function is the fail safe plan that works in conjunction with Update().
        /// Put all files stored in the Backup folder back to AppPath without Try / Catch.
        /// </summary>
        private static void Restore()
        {
            System.IO.DirectoryInfo BackupDirectory = new System.IO.DirectoryInfo(BackupPath);
            if (!BackupDirectory.Exists)
                return;
            // Files that exist only in the update and had no earlier copy are not removed here;
            // they stay in AppPath after a restore.
            foreach (System.IO.FileInfo oBackupFile in BackupDirectory.GetFiles())
                oBackupFile.CopyTo(AppPath + oBackupFile.Name, true);
            foreach (DirectoryInfo oBackupDirectory in BackupDirectory.GetDirectories())
            {
                System.IO.DirectoryInfo oAppDirectory = new System.IO.DirectoryInfo(AppPath + oBackupDirectory.Name);
                if (!oAppDirectory.Exists)
                    oAppDirectory.Create();
                foreach (System.IO.FileInfo oBackupFile in oBackupDirectory.GetFiles())
                    oBackupFile.CopyTo(AppPath + oBackupDirectory.Name + "\\" + oBackupFile.Name, true);
            }
            BackupDirectory.Delete(true);
        }

        /// <summary>
        /// Start the compiled program through late binding: "JALMELIO.UserInterface.dll"
        /// </summary>
        private static void StartApp()
        {
            // The library is taken from the launcher's own folder, whatever the working directory.
            Assembly MainRoutine = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "JALMELIO.UserInterface.dll"));
            Type oAppType = MainRoutine.GetType("Valneno.UserInterface.Program");
            MethodInfo oAppMain = oAppType.GetMethod("Main");
            // An instance is created even if Main is static; Invoke ignores the target for static
            // methods.
            object oAppInstance = Activator.CreateInstance(oAppType);
            oAppMain.Invoke(oAppInstance, null);
            GC.Collect();
            // Exit code is always 0, whatever the main program did, unless an exception escapes
            // first.
            Environment.Exit(0);
        }
    }
}
