/*
 * Starts the Windows Forms application: it sets rendering defaults and, on first run, creates the
 * wix working folder by copying the bundled files into it. It then loads the saved application
 * state and shows the main form until that form closes.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace RalneZa
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both rendering calls have to come before any window is created;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.SetCompatibleTextRenderingDefault(false);
            // The copy happens only when the folder is absent, so an existing folder is never
            // refreshed here.
            if (!Directory.Exists(Globals.WixFolder))
            {
                CreateWixFolder();
            }
            ApplicationManager.GetApplicationManager().Load();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Creates the wix working folder and copies the bundled wix files and bitmaps into it.
        /// </summary>
        private static void CreateWixFolder()
        {
            Directory.CreateDirectory(Globals.WixFolder);
            
            // The relative path resolves against the current working directory, not the
            // executable's folder.
            string currentFolder = "wix";
            string destFolder = Globals.WixFolder;
            // Without a wix source folder the destination stays empty. Otherwise only top-level
            // files and the Bitmaps subfolder are copied, overwriting files with the same names;
            // other subfolders are skipped.
            if (Directory.Exists(currentFolder))
            {
                string[] files = Directory.GetFiles(currentFolder);
                foreach (string file in files)
                {
                    string name = Path.GetFileName(file);
                    string dest = Path.Combine(destFolder, name);
                    File.Copy(file, dest, true);
                }
                if (Directory.Exists(currentFolder + Path.DirectorySeparatorChar + "Bitmaps"))
                {
                    Directory.CreateDirectory(Globals.WixFolder + Path.DirectorySeparatorChar + "Bitmaps");
                    string[] bmpFiles = Directory.GetFiles(currentFolder + Path.DirectorySeparatorChar + "Bitmaps");
                    foreach (string file in bmpFiles)
                    {
                        string name = Path.GetFileName(file);
                        string dest = Path.Combine(destFolder + Path.DirectorySeparatorChar + "Bitmaps", name);
                        File.Copy(file, dest, true);
                    }
                }
            }
        }
    }
}
