/*
 * Reads a saved project XML file back into the shared application manager: project properties
 * first, then a newly built feature tree, then the application directory tree rebuilt in place.
 * Load is the entry point. It replaces the document field, and the three private builders then
 * read from it, each using the first element with its tag name. Nesting in the XML is mirrored by
 * recursion into child elements. Every feature name found at any depth is also recorded in the
 * properties' feature list, which later checks compare file nodes against.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace RalneZa
{
    class LoadProject
    {
        private XmlDocument doc = new XmlDocument();

        public void Load(string filename)
        {
            doc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // while it is parsed.
            doc.XmlResolver = null;
            doc.Load(filename);
            // Properties and the application tree are updated on objects the manager already
            // holds, whereas the feature tree is replaced by a new TreeView instance.
            CreateProjectProperty(ApplicationManager.GetApplicationManager().Properties);
            ApplicationManager.GetApplicationManager().FeatureTree = CreateFeatureTree();
            CreateAppTree(ApplicationManager.GetApplicationManager().ApplicationTree);
        }

        /// <summary>
        /// Copies each recognised child of the first ProjectProperties element onto the given
        /// object; other element names are ignored, and a setting absent from the file keeps
        /// whatever value the object already had.
        /// </summary>
        private void CreateProjectProperty(ProjectProperties projectProperties)
        {
            XmlNodeList properties = doc.GetElementsByTagName("ProjectProperties");
            foreach (XmlElement element in properties[0].ChildNodes)
            {
                switch (element.Name)
                {
                    case "ProductName":
                        projectProperties.ProductName = element.InnerText;
                        break;
                    case "Manufacturer":
                        projectProperties.Manufacturer = element.InnerText;
                        break;
                    case "Description":
                        projectProperties.Description = element.InnerText;
                        break;
                    case "Comments":
                        projectProperties.Comments = element.InnerText;
                        break;
                    case "LicenseFile":
                        projectProperties.LicenseFile = element.InnerText;
                        break;
                    case "OutputFile":
                        projectProperties.OutputFile = element.InnerText;
                        break;
                    case "Version":
                        projectProperties.Version = element.InnerText;
                        break;
                    case "UserInterfaceType":
                        // Matching is exact and case-sensitive: "minimal" or any unknown text
                        // matches no branch and leaves UserInterfaceType as it was.
                        if (element.InnerText.Equals("Complete"))
                        {
                            projectProperties.UserInterfaceType = UIType.Complete;
                        }
                        else if (element.InnerText.Equals("FeatureTree"))
                        {
                            projectProperties.UserInterfaceType = UIType.FeatureTree;
                        }
                        else if (element.InnerText.Equals("InstallDirectory"))
                        {
                            projectProperties.UserInterfaceType = UIType.InstallDirectory;
                        }
                        else if (element.InnerText.Equals("Minimal"))
                        {
                            projectProperties.UserInterfaceType = UIType.Minimal;
                        }
                        break;
                    case "FeatureEnabled":
                        // "true" in any case sets the flag, so the "True" that SaveProject writes
                        // reads back; anything else clears it.
                        if (element.InnerText.Equals("true", StringComparison.OrdinalIgnoreCase)) projectProperties.FeatureEnabled = true;
                        else projectProperties.FeatureEnabled = false;
                        break;
                    case "ProductNameAsFeature":
                        if (element.InnerText.Equals("true", StringComparison.OrdinalIgnoreCase)) projectProperties.ProductNameAsFeature = true;
                        else projectProperties.ProductNameAsFeature = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the given view and rebuilds it from the first AppDirectories element: each
        /// top-level Directory or File element becomes a root node, and its children go to
        /// CreateAppNodes, which applies the same mapping one level down.
        /// </summary>
        private void CreateAppTree(TreeView treeView)
        {
            treeView.Nodes.Clear();
            XmlNodeList appNodes = doc.GetElementsByTagName("AppDirectories");
            foreach (XmlElement node in appNodes[0].ChildNodes)
            {
                ApplicationDirectoryNode appDirectory = null;
                if (node.Name.Equals("Directory"))
                {
                    appDirectory = new ApplicationDirectoryNode(ApplicationDirNodeType.Directory, node.Attributes["name"].Value);
                }
                else if(node.Name.Equals("File"))
                {
                    appDirectory = new ApplicationDirectoryNode(ApplicationDirNodeType.File, node.Attributes["name"].Value);
                    Component component = new Component();
                    // A File element must carry name, desktop, menu, feature, src and ID
                    // attributes; desktop and menu go through Convert.ToBoolean, which accepts
                    // True or False in any letter case but throws a FormatException for text such
                    // as "yes" or "1".
                    component.CreateDesktopShortcut = Convert.ToBoolean(node.Attributes["desktop"].Value);
                    component.CreateMenuShortcut = Convert.ToBoolean(node.Attributes["menu"].Value);
                    // The feature name is stored as plain text here; WixManager later checks it
                    // against the loaded feature list.
                    component.Feature = node.Attributes["feature"].Value;
                    component.Source = node.Attributes["src"].Value;
                    component.ID = node.Attributes["ID"].Value;
                    appDirectory.Content = component;
                    // Image index 1 marks file nodes in the view; directory nodes keep the default
                    // index.
                    appDirectory.ImageIndex = 1;
                }
                // The build is depth-first: a root's whole subtree is complete before the next
                // top-level element is read.
                treeView.Nodes.Add(appDirectory);
                foreach (XmlElement childElement in node.ChildNodes)
                {
                    CreateAppNodes(appDirectory, childElement);   
                }
            }
        }

        /// <summary>
        /// Maps one XML element to a node under the given parent, using the same Directory and File
        /// rules as the top level, then recurses so the XML nesting is reproduced; for example,
        /// Directory bin holding File app.exe becomes node bin with one child, app.exe.
        /// </summary>
        private void CreateAppNodes(TreeNode node, XmlElement xmlElement)
        {
            ApplicationDirectoryNode appDirectory = null;
            if (xmlElement.Name.Equals("Directory"))
            {
                appDirectory = new ApplicationDirectoryNode(ApplicationDirNodeType.Directory, xmlElement.Attributes["name"].Value);
            }
            else if (xmlElement.Name.Equals("File"))
            {
                appDirectory = new ApplicationDirectoryNode(ApplicationDirNodeType.File, xmlElement.Attributes["name"].Value);
                Component component = new Component();
                component.CreateDesktopShortcut = Convert.ToBoolean(xmlElement.Attributes["desktop"].Value);
                component.CreateMenuShortcut = Convert.ToBoolean(xmlElement.Attributes["menu"].Value);
                component.Feature = xmlElement.Attributes["feature"].Value;
                component.Source = xmlElement.Attributes["src"].Value;
                component.ID = xmlElement.Attributes["ID"].Value;
                appDirectory.Content = component;
                appDirectory.ImageIndex = 1;
            }
            node.Nodes.Add(appDirectory);
            if (xmlElement.ChildNodes.Count > 0)
            {
                foreach (XmlElement childElement in xmlElement.ChildNodes)
                {
                    CreateAppNodes(appDirectory, childElement);   
                }
            }
        }

        /// <summary>
        /// Every feature, nested ones too, is added to the properties' feature list, so files may
        /// name any of them.
        /// </summary>
        private TreeView CreateFeatureTree()
        {
            TreeView featureTree = new TreeView();
            XmlNodeList features = doc.GetElementsByTagName("Features");
            // The list is emptied first so a load replaces the previous project's features.
            ApplicationManager.GetApplicationManager().Properties.Features.Clear();
            // The list fills in depth-first order: Features holding A (with children B and C) and
            // then D yields A, B, C, D, the tree's pre-order.
            foreach (XmlElement element in features[0].ChildNodes)
            {
                // Each feature element needs a name attribute, used both as the node text and as
                // the Feature name.
                string name = element.Attributes["name"].Value;
                TreeNode treeNode = new TreeNode(name);
                featureTree.Nodes.Add(treeNode);
                // Names are added as read, and this code does not check for duplicates before
                // adding.
                ApplicationManager.GetApplicationManager().Properties.Features.Add(new Feature(name));
                foreach (XmlElement childElement in element.ChildNodes)
                {
                    CreateFeatureNodes(treeNode, childElement);
                }
            }
            return featureTree;
        }

        /// <summary>
        /// Nested features are added to the tree and to the properties' feature list.
        /// </summary>
        private void CreateFeatureNodes(TreeNode node, XmlElement xmlElement)
        {
            TreeNode featureNode = new TreeNode(xmlElement.Attributes["name"].Value);
            node.Nodes.Add(featureNode);
            ApplicationManager.GetApplicationManager().Properties.Features.Add(new Feature(featureNode.Text));
            if (xmlElement.ChildNodes.Count > 0)
            {
                foreach (XmlElement childElement in xmlElement.ChildNodes)
                {
                    CreateFeatureNodes(featureNode, childElement);
                }
            }
        }
    }
}
