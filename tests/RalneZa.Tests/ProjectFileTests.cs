/*
 * Round-trips a project through SaveProject and LoadProject. The test fills the shared
 * ApplicationManager's properties, application tree and feature tree, then saves them to XML in a
 * fresh temp folder. It resets the manager, loads the file twice and checks each value read back,
 * including the file component's ID, source and shortcut flags.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RalneZa.Tests
{
    public class ProjectFileTests
    {
        [Fact]
        public void SavedProjectOpensTheSame()
        {
            string temp = TestSupport.NewProject();
            ApplicationManager manager = ApplicationManager.GetApplicationManager();
            ProjectProperties properties = manager.Properties;
            properties.ProductName = "Example App";
            properties.Version = "1.2.3";
            properties.UserInterfaceType = UIType.InstallDirectory;
            properties.FeatureEnabled = true;
            properties.ProductNameAsFeature = true;
            ApplicationDirectoryNode bin = new ApplicationDirectoryNode(ApplicationDirNodeType.Directory, "bin");
            ApplicationDirectoryNode docs = new ApplicationDirectoryNode(ApplicationDirNodeType.Directory, "docs");
            ApplicationDirectoryNode file = new ApplicationDirectoryNode(ApplicationDirNodeType.File, "/opt/app/readme.txt");
            // The file node's Content is a Component; its ID is kept so the loaded component can
            // be checked for the same one.
            Component component = (Component)file.Content;
            component.Feature = "Docs";
            component.CreateMenuShortcut = true;
            docs.Nodes.Add(file);
            bin.Nodes.Add(docs);
            manager.ApplicationTree.Nodes.Add(bin);
            // Nodes.Add(string) returns the new node, so Extras is nested under Docs, as the
            // feature-tree assert later expects.
            manager.FeatureTree.Nodes.Add("Docs").Nodes.Add("Extras");
            string project = Path.Combine(temp, "project.xml");

            new SaveProject().Save(project);
            manager.Load();
            new LoadProject().Load(project);
            // Loading a second time must not duplicate anything: the feature list still has to be
            // exactly Docs, Extras.
            new LoadProject().Load(project);

            properties = manager.Properties;
            Assert.Equal("Example App", properties.ProductName);
            Assert.Equal("1.2.3", properties.Version);
            Assert.Equal(UIType.InstallDirectory, properties.UserInterfaceType);
            Assert.True(properties.FeatureEnabled);
            Assert.True(properties.ProductNameAsFeature);
            Assert.Equal(new[] { "Docs", "Extras" }, properties.Features.ConvertAll(f => f.Name));
            Assert.Equal("Extras", manager.FeatureTree.Nodes[0].Nodes[0].Text);
            TreeNode loaded = manager.ApplicationTree.Nodes[0].Nodes[0].Nodes[0];
            // FullPath joins node labels with the tree's separator, a backslash by default, hence
            // the replace; the file node is labelled only readme.txt while its full source path
            // comes back in Source.
            Assert.Equal("bin/docs/readme.txt", loaded.FullPath.Replace('\\', '/'));
            Component read = (Component)((ApplicationDirectoryNode)loaded).Content;
            Assert.Equal(component.ID, read.ID);
            Assert.Equal("/opt/app/readme.txt", read.Source);
            Assert.Equal("Docs", read.Feature);
            Assert.True(read.CreateMenuShortcut);
            Assert.False(read.CreateDesktopShortcut);
        }
    }
}
