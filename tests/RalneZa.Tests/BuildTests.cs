/*
 * Runs the whole build through WixManager.Compile on a small project in the shared
 * ApplicationManager. It checks the output log, the generated source in Globals.WixFile and the
 * package. Each test starts from the same project, with one file under a bin folder, then breaks
 * or extends one part of it. The changes probe validation, 8.3 naming, feature nesting and how a
 * tool that fails stops the build.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RalneZa.Tests
{
    public class BuildTests
    {
        /// <summary>
        /// A project with one file under a folder, its feature defined, licence and output set.
        /// </summary>
        static string NewBuildableProject(out string source)
        {
            string temp = TestSupport.NewProject();
            ApplicationManager manager = ApplicationManager.GetApplicationManager();
            ProjectProperties properties = manager.Properties;
            properties.ProductName = "Example App";
            properties.Version = "1.0.2";
            // The licence holds the text "licence" so that the test can recognise the copy the
            // build places in the working folder as License.rtf.
            properties.LicenseFile = Path.Combine(temp, "license.rtf");
            properties.OutputFile = Path.Combine(temp, "out", "Example.msi");
            File.WriteAllText(properties.LicenseFile, "licence");
            Directory.CreateDirectory(Path.Combine(temp, "out"));
            source = Path.Combine(temp, "app.exe");
            File.WriteAllText(source, "app");

            ApplicationDirectoryNode bin = new ApplicationDirectoryNode(ApplicationDirNodeType.Directory, "bin");
            ApplicationDirectoryNode file = new ApplicationDirectoryNode(ApplicationDirNodeType.File, source);
            ((Component)file.Content).Feature = "Main";
            bin.Nodes.Add(file);
            manager.ApplicationTree.Nodes.Add(bin);
            // Main is named in three places: the component, the feature tree and
            // Properties.Features. Clearing only the last of these provokes the missing-feature
            // error in the validation test.
            manager.FeatureTree.Nodes.Add("Main");
            properties.Features.Add(new Feature("Main"));
            return temp;
        }

        [Fact]
        public void BuildWritesTheSourceAndThePackage()
        {
            string source;
            NewBuildableProject(out source);
            ProjectProperties properties = ApplicationManager.GetApplicationManager().Properties;

            WixManager.Compile();

            // Manufacturer is left empty, which is expected to give only a warning that does not
            // stop the build.
            Assert.Contains("Warning: Manufacturer name is not available.", TestSupport.Log);
            string wxs = File.ReadAllText(Globals.WixFile);
            Assert.Contains("Source=\"" + source + "\"", wxs);
            Assert.Contains("<ComponentRef Id=\"F", wxs);
            // UserInterfaceType stays at its default, Complete, and for that type the source is
            // expected to reference the WixUI_Mondo dialog set.
            Assert.Contains("<UIRef Id=\"WixUI_Mondo\" />", wxs);
            Assert.Equal("licence", File.ReadAllText(Path.Combine(Globals.WixFolder, "License.rtf")));
            Assert.Contains(source, File.ReadAllText(properties.OutputFile));
            // WixCompiler logs Path.Combine(WixFolder, OutputFile). OutputFile is absolute here,
            // so Combine returns it unchanged and the line shows the plain path.
            Assert.Contains("Information: Package created: " + properties.OutputFile, TestSupport.Log);
        }

        [Fact]
        public void SourceHasShortNamesLongNamesAndFeatureIdsThatWixTakes()
        {
            string temp = NewBuildableProject(out _);
            ApplicationManager manager = ApplicationManager.GetApplicationManager();
            manager.Properties.Manufacturer = "Acme Co";
            manager.FeatureTree.Nodes[0].Nodes.Add("Extras");
            manager.Properties.Features.Add(new Feature("Extras"));
            TreeNode bin = manager.ApplicationTree.Nodes[0];
            // "My Tool.exe" contains a space, and documentation1.txt and documentation2.txt share
            // their first eight characters. So neither the long name nor a plain truncation can
            // serve as the short name.
            foreach (string name in new[] { "My Tool.exe", "documentation1.txt", "documentation2.txt" })
            {
                File.WriteAllText(Path.Combine(temp, name), name);
                ApplicationDirectoryNode file = new ApplicationDirectoryNode(ApplicationDirNodeType.File, Path.Combine(temp, name));
                ((Component)file.Content).Feature = "Extras";
                bin.Nodes.Add(file);
            }

            WixManager.Compile();

            XmlDocument wxs = new XmlDocument();
            wxs.Load(Globals.WixFile);
            foreach (XmlElement named in wxs.SelectNodes("//Directory[@Id!='TARGETDIR'] | //File | //Shortcut"))
            {
                // An 8.3 name is one to eight characters with no space or dot, optionally followed
                // by a dot and one to three more.
                Assert.Matches(@"^[^ .]{1,8}(\.[^ .]{1,3})?$", named.GetAttribute("Name"));
            }
            string[] shortNames = wxs.SelectNodes("//Directory[@LongName='bin']/Component/File/@Name").Cast<XmlNode>().Select(n => n.Value).ToArray();
            // app.exe plus the three added files make four files in bin, and each must get its own
            // short name.
            Assert.Equal(4, shortNames.Distinct().Count());
            Assert.NotNull(wxs.SelectSingleNode("//File[@LongName='My Tool.exe']"));
            Assert.All(wxs.SelectNodes("//Feature/@Id").Cast<XmlNode>(), id => Assert.InRange(id.Value.Length, 1, 38));
            // Extras was added under Main in the feature tree, so its Feature element is expected
            // inside Main's and should hold the three files given Extras.
            Assert.Equal(3, wxs.SelectNodes("//Feature[@Title='Main']/Feature[@Title='Extras']/ComponentRef").Count);
        }

        [Fact]
        public void BuildFailsAtTheLinkerWhenASourceIsGone()
        {
            string source;
            NewBuildableProject(out source);
            // The source is deleted after the tree is built, so the failure is expected at the
            // linker, in an error line that names the missing path.
            File.Delete(source);

            WixManager.Compile();

            Assert.Contains(TestSupport.Log, line => line.Contains("light: error") && line.Contains(source));
            Assert.Contains("Error: light.exe failed with exit code 1", TestSupport.Log);
            Assert.False(File.Exists(ApplicationManager.GetApplicationManager().Properties.OutputFile));
        }

        [Fact]
        public void BuildStopsWhenAToolCannotStart()
        {
            NewBuildableProject(out _);
            // Without candle.exe in the working folder, RunTool cannot start it and Compile
            // returns before copying the licence, so no License.rtf is expected.
            File.Delete(Path.Combine(Globals.WixFolder, "candle.exe"));

            WixManager.Compile();

            Assert.Contains(TestSupport.Log, line => line.StartsWith("Error: ") && line.Contains("could not be started"));
            Assert.False(File.Exists(Path.Combine(Globals.WixFolder, "License.rtf")));
        }

        [Fact]
        public void ValidationErrorsBlockTheBuild()
        {
            NewBuildableProject(out _);
            ApplicationManager manager = ApplicationManager.GetApplicationManager();
            manager.Properties.ProductName = "";
            manager.Properties.Version = "1.a";
            manager.Properties.LicenseFile = "missing.rtf";
            manager.Properties.Features.Clear();
            ApplicationDirectoryNode nested = new ApplicationDirectoryNode(ApplicationDirNodeType.Directory, "docs");
            manager.ApplicationTree.Nodes[0].Nodes.Add(nested);
            nested.Nodes.Add(new ApplicationDirectoryNode(ApplicationDirNodeType.File, "readme.txt"));

            WixManager.Compile();

            Assert.Contains("Error: Product name is not available.", TestSupport.Log);
            // Each broken input gives its own error in a single run. The inputs are an empty
            // product name, version "1.a", a licence file that doesn't exist and no features. The
            // last is readme.txt, whose Feature is still the empty string a new Component starts
            // with.
            Assert.Contains("Error: Given version number is not in valid format.Version number is expected in 'n.[n].[n].[n]' format.", TestSupport.Log);
            Assert.Contains("Error: License file not found.", TestSupport.Log);
            Assert.Contains("Error: Selected user interface type requires atleast one feature to be defined.", TestSupport.Log);
            Assert.Contains(TestSupport.Log, line => line.StartsWith("Error: bin") && line.EndsWith("readme.txt feature value is not valid"));
            // Validation errors stop the build before any source is written.
            Assert.False(File.Exists(Globals.WixFile));
        }
    }
}
