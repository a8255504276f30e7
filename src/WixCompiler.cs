using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace RalneZa
{
    /// <summary>
    /// Runs the WiX compiler and linker of the working folder on the generated source.
    /// </summary>
    public class WixCompiler
    {
        public static void Compile()
        {
            ProjectProperties properties = ApplicationManager.GetApplicationManager().Properties;
            string objectFile = Path.ChangeExtension(Globals.WixFile, ".wixobj");

            Logger.AddOutputMessage("WiX source written to " + Globals.WixFile, LogType.Information);
            if (!RunTool(Path.Combine(Globals.WixFolder, "candle.exe"),
                         "-nologo \"" + Globals.WixFile + "\" -out \"" + objectFile + "\"")) return;

            // The WixUI dialogs show the licence from License.rtf in the working folder.
            File.Copy(properties.LicenseFile, Path.Combine(Globals.WixFolder, "License.rtf"), true);
            if (!RunTool(Path.Combine(Globals.WixFolder, "light.exe"),
                         "-nologo \"" + objectFile + "\" -out \"" + properties.OutputFile + "\"")) return;

            Logger.AddOutputMessage("Package created: " + Path.Combine(Globals.WixFolder, properties.OutputFile),
                                    LogType.Information);
        }

        /// <summary>
        /// Runs a program in the working folder and waits for it. Every line it prints goes to the
        /// output; a program that can't be started or exits non-zero is an error.
        /// </summary>
        public static bool RunTool(string fileName, string arguments)
        {
            List<string> lines = new List<string>();
            Process process = new Process();
            process.StartInfo.FileName = fileName;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.WorkingDirectory = Globals.WixFolder;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            DataReceivedEventHandler collect = delegate(object sender, DataReceivedEventArgs e)
            {
                if (e.Data != null) lock (lines) lines.Add(e.Data);
            };
            process.OutputDataReceived += collect;
            process.ErrorDataReceived += collect;

            try
            {
                process.Start();
            }
            catch (Exception ex)
            {
                Logger.AddOutputMessage(fileName + " could not be started: " + ex.Message, LogType.Error);
                return false;
            }
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            process.WaitForExit();

            foreach (string line in lines)
            {
                Logger.AddOutputMessage(line, LogType.Information);
            }
            if (process.ExitCode != 0)
            {
                Logger.AddOutputMessage(Path.GetFileName(fileName) + " failed with exit code " + process.ExitCode, LogType.Error);
                return false;
            }
            return true;
        }
    }
}
