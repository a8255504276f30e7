/*
 * Drives the Run toolbar button on a shown MainForm through reflection. It checks the log lines
 * produced when msiexec, found first on PATH among the stubs, either installs the configured
 * output file or fails.
 */
using System;
using System.IO;
using Xunit;

namespace RalneZa.Tests
{
    public class RunTests
    {
        static void ClickRun()
        {
            MainForm form = new MainForm();
            form.Show();
            try
            {
                TestSupport.Invoke(typeof(MainForm), form, "toolStripButtonRun_Click", form, EventArgs.Empty);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void RunInstallsTheBuiltPackage()
        {
            string temp = TestSupport.NewProject();
            string package = Path.Combine(temp, "Example.msi");
            // Writing a file makes the package exist, the case the stub installs; the other test
            // leaves it missing and expects exit code 1.
            File.WriteAllText(package, "package");
            ApplicationManager.GetApplicationManager().Properties.OutputFile = package;

            ClickRun();

            Assert.Contains("Information: msiexec: installing " + package, TestSupport.Log);
        }

        [Fact]
        public void RunBeforeBuildLogsTheFailure()
        {
            string temp = TestSupport.NewProject();
            ApplicationManager.GetApplicationManager().Properties.OutputFile = Path.Combine(temp, "Example.msi");

            ClickRun();

            Assert.Contains("Error: msiexec failed with exit code 1", TestSupport.Log);
        }
    }
}
