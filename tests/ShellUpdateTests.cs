/*
 * Runs Shell.exe under mono in a throwaway app folder prepared with an Update folder, then checks
 * how the files end up. After a successful run the update has replaced and added files, the
 * replaced ones sit in Backup, and Update is gone. After a failed run the replaced files are back,
 * no Backup is left, and Update stays. A last test starts the real Shell.exe from another working
 * directory and expects it still running after 8 s.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>The start, its first half: Shell.exe applies a pending Update folder before it starts the program.</summary>
    public class ShellUpdateTests
    {
        static string NewApp()
        {
            // Each call gets its own temp folder: a.txt at the top to be replaced, and
            // Config/c.txt only under Update, so a folder has to be made.
            string app = Path.Combine(Path.GetTempPath(), "shell-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(app, "Update", "Config"));
            File.Copy(Path.Combine(TestPaths.AppDir, "Shell.exe"), Path.Combine(app, "Shell.exe"));
            File.WriteAllText(Path.Combine(app, "a.txt"), "old");
            File.WriteAllText(Path.Combine(app, "Update", "a.txt"), "new");
            File.WriteAllText(Path.Combine(app, "Update", "Config", "c.txt"), "new c");
            return app;
        }

        static void RunShell(string app)
        {
            var psi = new ProcessStartInfo("mono", "Shell.exe") { WorkingDirectory = app, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            // MONO_IOMAP=all turns on Mono's path mapping for Windows-style paths.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // Standard error is drained before waiting so a full pipe cannot stall the child;
                // its text is dropped.
                p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
            }
        }

        [Fact]
        public void UpdateReplacesFilesKeepsBackupAndRemovesUpdateFolder()
        {
            string app = NewApp();
            RunShell(app);
            Assert.Equal("new", File.ReadAllText(Path.Combine(app, "a.txt")));
            Assert.Equal("new c", File.ReadAllText(Path.Combine(app, "Config", "c.txt")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(app, "Backup", "a.txt")));
            Assert.False(Directory.Exists(Path.Combine(app, "Update")));
        }

        [Fact]
        public void FailedUpdateRestoresReplacedFilesAndKeepsUpdateFolder()
        {
            string app = NewApp();
            // A file named Config stops the folder Config from being made; subfolders come after the top files.
            File.WriteAllText(Path.Combine(app, "Config"), "x");
            RunShell(app);
            Assert.Equal("old", File.ReadAllText(Path.Combine(app, "a.txt")));
            Assert.False(Directory.Exists(Path.Combine(app, "Backup")));
            Assert.True(Directory.Exists(Path.Combine(app, "Update")));
        }

        [Fact]
        public void TheProgramStartsFromAnotherWorkingDirectory()
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.AppDir, "Shell.exe") + "\"") { WorkingDirectory = Path.GetTempPath(), UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // Still running after its start: its welcome window is up, not a load error.
                bool ended = p.WaitForExit(8000);
                if (!ended)
                {
                    p.Kill();
                }
                // If the process ended within 8 s, its captured standard error becomes the failure
                // message.
                Assert.False(ended, p.StandardError.ReadToEnd());
            }
        }
    }

    static class TestPaths
    {
        /// <summary>
        /// Folder of the test assembly, which Shell.exe is taken from.
        /// </summary>
        public static string AppDir { get { return Path.GetDirectoryName(typeof(TestPaths).Assembly.Location); } }
    }
}
