/*
 * Gates application startup: before the Main form is shown, it checks that three folders under the
 * process's current working directory each exist and contain an expected executable. If any check
 * fails, an error box is shown and the UI never starts. Paths come from
 * Directory.GetCurrentDirectory(), so launching from another working directory fails the check
 * even when the files sit beside the program.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Biems
{
    static class Program
    {
        /// <summary>
        /// Folder names are relative to the current working directory and are joined with
        /// Path.DirectorySeparatorChar when the paths are built.
        /// </summary>
        const string MDirDataGen = "Data_Gen";
        const string MDirCecpp = "BIEMS_cecpp";
        const string MDirCalcbf = "BIEMS_calcBF";
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (CheckForFortranApps())
            {
                Application.EnableVisualStyles();
                // This must run before any window is created, so it stays inside the success
                // branch ahead of Application.Run.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Main());
            }
            else
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                // After the box closes, Main returns and the process exits without opening a form.
                MessageBox.Show("Reinstall BIEMS.", "Files missing.", buttons, icon);
            }
        }

        static bool CheckForFortranApps()
        {
            // This initial value is overwritten by the first directory check before it is read.
            bool ok=true;

            // Check for Data_Gen folder
            ok = System.IO.Directory.Exists(System.IO.Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + MDirDataGen + Path.DirectorySeparatorChar);
            // Check for genmvldata.exe
            if (ok)
            {
                ok = System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + MDirDataGen + Path.DirectorySeparatorChar + "genmvldata.exe");
                // Check for BIEMS_cecpp folder
                if (ok)
                {
                    // The checks are nested, so the first missing folder or file skips every later
                    // check.
                    ok = System.IO.Directory.Exists(System.IO.Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + MDirCecpp + Path.DirectorySeparatorChar);
                    // Check for biems_cecpp.exe
                    if (ok)
                    {
                        ok = System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + MDirCecpp + Path.DirectorySeparatorChar + "biems_cecpp.exe");
                        // Check for BIEMS_calcBF folder
                        if (ok)
                        {
                            ok = System.IO.Directory.Exists(System.IO.Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + MDirCalcbf + Path.DirectorySeparatorChar);
                            // Check for biems_calcbf.exe
                            if (ok)
                            {
                                ok = System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + MDirCalcbf + Path.DirectorySeparatorChar + "biems_calcbf.exe");
                                if (ok)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Reached whenever any of the six checks fails.
            return false;
        }
    }
}
