using System.Windows.Forms;

namespace RalneZa
{
    /// <summary>
    /// The one shared state of the open project: its properties, its application directory tree
    /// and its feature tree.
    /// </summary>
    public class ApplicationManager
    {
        private static ApplicationManager applicationManager = new ApplicationManager();

        private ApplicationManager()
        {
        }

        public static ApplicationManager GetApplicationManager()
        {
            return applicationManager;
        }

        public ProjectProperties Properties { get; set; }

        public TreeView ApplicationTree { get; set; }

        public TreeView FeatureTree { get; set; }

        /// <summary>
        /// Sets up a new project: fresh properties and empty trees.
        /// </summary>
        public void Load()
        {
            this.Properties = new ProjectProperties();
            this.ApplicationTree = new TreeView();
            this.FeatureTree = new TreeView();
        }
    }
}
