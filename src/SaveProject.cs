/*
 * Writes the current project, taken from the application manager singleton, to an XML file with a
 * Directories root. Save first builds the five section elements and keeps them in fields, so the
 * helper methods can append into them. The project properties become one child element per value,
 * the application tree becomes nested Directory and File elements, and the feature tree becomes
 * nested Feature elements named by node text. The ProgramMenuDirectories and Registries sections
 * are written but left empty here. Every element comes from the one XmlDocument the instance
 * holds.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
namespace RalneZa
{
	/// <summary>
	/// Summary description for SaveProject.
	/// </summary>
	internal class SaveProject
	{
		public SaveProject()
		{
		}
		
		public void Save(string filename)
		{
			// The document has no element yet, so DocumentElement is null and InsertBefore places
			// the declaration as the first node, ahead of the root appended next.
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
			doc.InsertBefore(dec, doc.DocumentElement);
			
			root = doc.CreateElement("Directories");
			doc.AppendChild(root);

			// The sections are attached to the root before any filling, so the output lists them
			// in this fixed order whatever the helpers add.
			projectProperty = doc.CreateElement("ProjectProperties");
			approot = doc.CreateElement("AppDirectories");
			featureRoot = doc.CreateElement("Features");
			programMenuDir = doc.CreateElement("ProgramMenuDirectories");
			registry = doc.CreateElement("Registries");
			
			root.AppendChild(projectProperty);
			root.AppendChild(approot);
			root.AppendChild(featureRoot);
			root.AppendChild(programMenuDir);
			root.AppendChild(registry);

			// These calls need the section fields set above, because each helper appends into one
			// of them.
			CreateProjectPropertyDoc(ApplicationManager.GetApplicationManager().Properties);
			CreateAppDocument(ApplicationManager.GetApplicationManager().ApplicationTree);
			CreateFeatureDocument(ApplicationManager.GetApplicationManager().FeatureTree);
			
			doc.Save(filename);
		}

		private void CreateProjectPropertyDoc(ProjectProperties projectProperties)
		{
			XmlElement productName = doc.CreateElement("ProductName");
			productName.InnerText = projectProperties.ProductName;
			projectProperty.AppendChild(productName);
			
			XmlElement manufacturer = doc.CreateElement("Manufacturer");
			manufacturer.InnerText = projectProperties.Manufacturer;
			projectProperty.AppendChild(manufacturer);
			
			XmlElement description = doc.CreateElement("Description");
			description.InnerText = projectProperties.Description;
			projectProperty.AppendChild(description);
			
			XmlElement comments = doc.CreateElement("Comments");
			comments.InnerText = projectProperties.Comments;
			projectProperty.AppendChild(comments);
			
			XmlElement licensefile = doc.CreateElement("LicenseFile");
			licensefile.InnerText = projectProperties.LicenseFile;
			projectProperty.AppendChild(licensefile);
			
			XmlElement outputfile = doc.CreateElement("OutputFile");
			outputfile.InnerText = projectProperties.OutputFile;
			projectProperty.AppendChild(outputfile);
			
			XmlElement version = doc.CreateElement("Version");
			version.InnerText=  projectProperties.Version;
			projectProperty.AppendChild(version);
			
			XmlElement userInterfaceType = doc.CreateElement("UserInterfaceType");
            // Enum and bool values are stored through ToString, so they appear as their names, for
            // example True or False.
            userInterfaceType.InnerText = projectProperties.UserInterfaceType.ToString();
			projectProperty.AppendChild(userInterfaceType);
			XmlElement featureEnabled = doc.CreateElement("FeatureEnabled");
			featureEnabled.InnerText = projectProperties.FeatureEnabled.ToString();
			projectProperty.AppendChild(featureEnabled);
			XmlElement productNameAsFeature = doc.CreateElement("ProductNameAsFeature");
			productNameAsFeature.InnerText = projectProperties.ProductNameAsFeature.ToString();
			projectProperty.AppendChild(productNameAsFeature);
		}

		private void CreateAppDocument(TreeView treeView)
		{
			// With no tree, the AppDirectories section stays empty and the file is still saved.
			if(treeView == null || treeView.Nodes == null)
				return;

			// Top-level nodes go straight under AppDirectories, and AppendAppChildNode handles
			// their descendants. For a directory "bin" holding "a.exe", the output is a Directory
			// named bin with a File element inside.
			foreach(ApplicationDirectoryNode appNode in treeView.Nodes)
			{
				XmlElement element= null;

				if(appNode.Type == ApplicationDirNodeType.Directory)
				{
					element = doc.CreateElement("Directory");
			
					element.SetAttribute("name", appNode.Text);

				}
				else if(appNode.Type == ApplicationDirNodeType.File)
				{
					element = doc.CreateElement("File");
					
					// The file node's component supplies the ID, shortcut flags, feature name and
					// source path, and the node text gives the name.
					Component component = appNode.Content as Component;

					element.SetAttribute("ID", component.ID);
					element.SetAttribute("name", appNode.Text);
					element.SetAttribute("desktop", component.CreateDesktopShortcut.ToString());
					element.SetAttribute("menu", component.CreateMenuShortcut.ToString());
					element.SetAttribute("feature", component.Feature);
					element.SetAttribute("src", component.Source);
					
				}

				approot.AppendChild(element);
				
				foreach(ApplicationDirectoryNode childNode in appNode.Nodes)
				{
					AppendAppChildNode(childNode, element);
				}

			}
		}
		
		/// <summary>
		/// Builds the same element shape as the top level, but appends it under the parent's
		/// element and recurses, so the nesting matches the tree to any depth.
		/// </summary>
		private void AppendAppChildNode(ApplicationDirectoryNode childNode, XmlElement rootNode)
		{
			XmlElement node=null;

			if(childNode.Type == ApplicationDirNodeType.Directory)
			{
				node = doc.CreateElement("Directory");
				node.SetAttribute("name",childNode.Text);
				
			}
			else if(childNode.Type == ApplicationDirNodeType.File)
			{
				node = doc.CreateElement("File");
					
				Component component = childNode.Content as Component;

				node.SetAttribute("ID", component.ID);
				node.SetAttribute("name", childNode.Text);
				node.SetAttribute("desktop", component.CreateDesktopShortcut.ToString());
				node.SetAttribute("menu", component.CreateMenuShortcut.ToString());
				node.SetAttribute("feature", component.Feature);
				node.SetAttribute("src", component.Source);
			}
			// The element is attached before recursing because its children are appended to it.
			rootNode.AppendChild(node);
			
			if(childNode.Nodes.Count > 0)
			{
				foreach(ApplicationDirectoryNode appNode in childNode.Nodes)
				{
					AppendAppChildNode(appNode, node);
				}
			}
		}
		
		private void CreateFeatureDocument(TreeView treeView)
		{
			if(treeView == null || treeView.Nodes == null)
				return;

			// The feature hierarchy is saved by name only, nested to any depth.
			foreach(TreeNode featureNode in treeView.Nodes)
			{
				XmlElement node = doc.CreateElement("Feature");
				node.SetAttribute("name", featureNode.Text);
				featureRoot.AppendChild(node);

				foreach(TreeNode childNode in featureNode.Nodes)
				{
					AppendFeatureChildNode(childNode, node);
				}
			}
		}

		/// <summary>
		/// Recursive counterpart of the loop in CreateFeatureDocument: each call appends one
		/// Feature and then places its child nodes beneath it.
		/// </summary>
		private void AppendFeatureChildNode(TreeNode childNode, XmlElement rootNode)
		{
			XmlElement node = doc.CreateElement("Feature");
			node.SetAttribute("name",childNode.Text);
			rootNode.AppendChild(node);
			
			if(childNode.Nodes.Count > 0)
			{
				foreach(TreeNode featureNode in childNode.Nodes)
				{
					AppendFeatureChildNode(featureNode, node);
				}
			}
		}

		/// <summary>
		/// Created once per instance, and Save appends its declaration and root to this same
		/// document.
		/// </summary>
		private XmlDocument doc = new XmlDocument();
		/// <summary>
		/// Section elements set by Save and read by the helpers. They are null until Save runs, so
		/// the helpers only work when called from it.
		/// </summary>
		private XmlElement root;
		private XmlElement approot;
		private XmlElement featureRoot;
		private XmlElement programMenuDir;
		private XmlElement projectProperty;
		private XmlElement registry;
	}
}
