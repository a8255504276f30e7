using System.Collections.Generic;
using System.ComponentModel;

namespace RalneZa
{
    public enum UIType
    {
        Complete,
        FeatureTree,
        InstallDirectory,
        Minimal
    }

    /// <summary>
    /// The product's properties, edited in the main window's property grid.
    /// </summary>
    public class ProjectProperties
    {
        public ProjectProperties()
        {
            this.ProductName = string.Empty;
            this.Manufacturer = string.Empty;
            this.Description = string.Empty;
            this.Comments = string.Empty;
            this.LicenseFile = string.Empty;
            this.OutputFile = string.Empty;
            this.Version = string.Empty;
            this.Features = new List<Feature>();
        }

        public string ProductName { get; set; }

        public string Manufacturer { get; set; }

        public string Description { get; set; }

        public string Comments { get; set; }

        public string LicenseFile { get; set; }

        public string OutputFile { get; set; }

        public string Version { get; set; }

        public UIType UserInterfaceType { get; set; }

        public bool FeatureEnabled { get; set; }

        public bool ProductNameAsFeature { get; set; }

        /// <summary>
        /// Filled when a project is opened. Kept out of the grid: the generator reads the feature
        /// tree, which an edit here would not reach.
        /// </summary>
        [Browsable(false)]
        public List<Feature> Features { get; set; }
    }
}
