using System;
using System.Windows.Forms;

namespace RalneZa
{
    /// <summary>
    /// Lets the user choose one of the project's features. OK is given only with a feature
    /// chosen.
    /// </summary>
    public partial class ApplyFeature : Form
    {
        public ApplyFeature()
        {
            InitializeComponent();
            this.listBoxFeatures.DisplayMember = "Name";
            this.listBoxFeatures.DataSource = ApplicationManager.GetApplicationManager().Properties.Features;
        }

        public Feature SelectedFeature
        {
            get { return (Feature)this.listBoxFeatures.SelectedItem; }
        }

        private void listBoxFeatures_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonOK.Enabled = this.listBoxFeatures.SelectedItem != null;
        }
    }
}
