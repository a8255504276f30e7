using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
namespace RalneZa
{
	/// <summary>
	/// This class is used to create the xml wix file
	/// that will be used by WiX to create a msi
	/// package.
	/// </summary>
	internal class WixFileGenerator
	{
		/// <summary>
		/// The function generates the xml document 
		/// using properties in various nodes and file 
		/// and registry list added by the user.
		/// </summary>
		/// <param name="manager">The singleton object of application
		/// manager</param>
		public static void GenerateWixFile(ApplicationManager manager)
		{
			// Each call builds a fresh document and replaces the static doc, rootNode and
			// productNode fields, so nothing from an earlier run is carried over. The count field
			// is not reset here, so File and dir ids keep rising across calls in the same process.
			CreateRootElement();
			
			productNode = CreateProductNode(manager.Properties);
			rootNode.AppendChild(productNode);

			productNode.AppendChild(CreatePackageNode(manager.Properties));
			productNode.AppendChild(CreateMediaNode());
			productNode.AppendChild(CreatePropertyNode(manager.Properties));
			// The directory tree must be built before the feature node because both derive
			// component ids from the same Component.ID. A ComponentRef only resolves if AddFile
			// emitted a component with the matching "F" + ID.
			productNode.AppendChild(CreateDirectoryNode(manager.Properties, manager.ApplicationTree));
			productNode.AppendChild(CreateFeatureNode(manager.Properties, manager.ApplicationTree, manager.FeatureTree));
			productNode.AppendChild(CreateUserInterfaceRefNode(manager));
			productNode.AppendChild(CreateErrorProgressTextRefNode());
			//Create Properties file if it does not exist
			if(!File.Exists(Globals.WixFile))
			{
				// The file is created empty first so that its parent directory exists before Save
				// writes to it.
				FileInfo file = new FileInfo(Globals.WixFile);

				//Create directory if it does not exist
				if(!Directory.Exists(file.Directory.FullName))
				{
					Directory.CreateDirectory(file.Directory.FullName);
				}

				FileStream stream = File.Create(Globals.WixFile);
				stream.Close();
			}
            
			// XmlDocument.Save overwrites an existing file, so the empty file created above
			// matters only for making sure the folder exists.
			doc.Save(Globals.WixFile);
		}

		/// <summary>
		/// Create the root element of the xml document
		/// </summary>
		private static void CreateRootElement()
		{
			doc = new XmlDocument();
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);

			rootNode = doc.CreateElement("Wix");
			// DocumentElement is still null here, so InsertBefore with a null reference node puts
			// the declaration at the end of the empty document. Appending the root afterwards
			// keeps the declaration first.
			doc.InsertBefore(dec, doc.DocumentElement);

			doc.AppendChild(rootNode);
		}
		
		/// <summary>
		/// Create the Product Node of the xml document
		/// </summary>
		/// <param name="properties">Project properties.</param>
		/// <returns>Product node.</returns>
		private static XmlElement CreateProductNode(ProjectProperties properties)
		{
			XmlElement productNode = doc.CreateElement("Product");
			productNode.SetAttribute("Name", properties.ProductName);
			// A new product GUID is made on every generation, so each generated package gets a
			// different product code.
			productNode.SetAttribute("Id", Guid.NewGuid().ToString());
			productNode.SetAttribute("Language", "1033");
			productNode.SetAttribute("Codepage", "1252");
			productNode.SetAttribute("Version", properties.Version);
			productNode.SetAttribute("Manufacturer", properties.Manufacturer);

			return productNode;
		}

		/// <summary>
		/// Create Package Node of the document
		/// </summary>
		/// <param name="properties">The project properties</param>
		/// <returns>Package node</returns>
		private static XmlElement CreatePackageNode(ProjectProperties properties)
		{
			XmlElement packageNode = doc.CreateElement("Package");
			// The question-mark pattern is passed through to WiX as it stands rather than being a
			// generated GUID.
			packageNode.SetAttribute("Id", "????????-????-????-????-????????????");
			packageNode.SetAttribute("Keywords", properties.Manufacturer);
			packageNode.SetAttribute("Description", properties.Description);
			packageNode.SetAttribute("Comments", properties.Comments);
			packageNode.SetAttribute("Manufacturer", properties.Manufacturer);
			packageNode.SetAttribute("InstallerVersion", "100");
			packageNode.SetAttribute("Languages", "1033");
			packageNode.SetAttribute("Compressed", "yes");
			packageNode.SetAttribute("SummaryCodepage", "1252");
            
			return packageNode;
		}

		/// <summary>
		/// Create Media node of the document
		/// </summary>
		/// <returns>Media Node</returns>
		private static XmlElement CreateMediaNode()
		{
			XmlElement mediaNode = doc.CreateElement("Media");
			mediaNode.SetAttribute("Id", "1");
			mediaNode.SetAttribute("Cabinet", "RalneZa.cab");
			mediaNode.SetAttribute("EmbedCab", "yes");
			mediaNode.SetAttribute("DiskPrompt", "CD-ROM #1");

			return mediaNode;
		}

		/// <summary>
		/// Create the Property Node of the document
		/// </summary>
		/// <param name="properties">Project property</param>
		/// <returns>Property Node</returns>
		private static XmlElement CreatePropertyNode(ProjectProperties properties)
		{
			XmlElement propertyNode = doc.CreateElement("Property");
			propertyNode.SetAttribute("Id", "DiskPrompt");
			propertyNode.SetAttribute("Value", properties.Description);

			return propertyNode;
		}
		
		/// <summary>
		/// Create the Directory Node(s) of the document
		/// Here it checks for hierachy in the application
		/// directory tree and adds the required node(s).
		/// </summary>
		/// <param name="properties">The project properties</param>
		/// <param name="applicationDirectory">The application directory tree</param>
		/// <returns>The created directory node</returns>
		private static XmlElement CreateDirectoryNode(ProjectProperties properties, TreeView applicationDirectory)
		{
			XmlElement directoryNode = doc.CreateElement("Directory");
			directoryNode.SetAttribute("Id", "TARGETDIR");
			directoryNode.SetAttribute("Name", "SourceDir");
			
			XmlElement progFilesDir = doc.CreateElement("Directory");
			progFilesDir.SetAttribute("Id", "ProgramFilesFolder");
			progFilesDir.SetAttribute("Name", "PFiles");
			
			XmlElement companyDir = doc.CreateElement("Directory");
			// Spaces become underscores and the name is cut to 8 characters to form the short
			// name. For example, "Acme Tools Ltd" becomes "Acme_Too". This value is also used as
			// the directory Id, so two manufacturers that share the first 8 characters give the
			// same Id.
			string companyname = properties.Manufacturer.Replace(' ', '_');

            if (companyname.Length > 8)
            {
                companyname = companyname.Remove(8, companyname.Length - 8);
            }

			companyDir.SetAttribute("Id", companyname);
			companyDir.SetAttribute("Name", companyname);
            // LongName is added whenever the short name differs from the original, so a name with
            // a space keeps it.
            if (!companyname.Equals(properties.Manufacturer)) companyDir.SetAttribute("LongName", properties.Manufacturer);
			XmlElement productDir = doc.CreateElement("Directory");
			productDir.SetAttribute("Id", "INSTALLDIR");
			string productname = properties.ProductName.Replace(' ', '_');

            if (productname.Length > 8)
            {
                productname = productname.Remove(8, productname.Length - 8);
            }

			productDir.SetAttribute("Name", productname);
            // The INSTALLDIR Id is fixed because the feature's ConfigurableDirectory refers to it
            // by name.
            if (!productname.Equals(properties.ProductName)) productDir.SetAttribute("LongName", properties.ProductName);
			//Add file and dir
			foreach(ApplicationDirectoryNode appnode in applicationDirectory.Nodes)
			{
				if(appnode.Type == ApplicationDirNodeType.Directory)
				{
					AddDirectory(appnode, productDir);
				}
				else if(appnode.Type == ApplicationDirNodeType.File)
				{
					AddFile(appnode, productDir);
				}
			}
			
			companyDir.AppendChild(productDir);
			progFilesDir.AppendChild(companyDir);
			
			//Program menu node
			XmlElement programMenuFolder = doc.CreateElement("Directory");
			programMenuFolder.SetAttribute("Id", "ProgramMenuFolder"); 
			programMenuFolder.SetAttribute("Name", "PMenu");

			XmlElement programMenuDir = doc.CreateElement("Directory");
			programMenuDir.SetAttribute("Id", "ProgramMenuDir");
			// The short name is the install folder's one, spaces replaced and cut to 8 characters.
			if(productname.Equals(properties.ProductName)) programMenuDir.SetAttribute("Name", properties.ProductName);
            else
            {
                programMenuDir.SetAttribute("Name", productname);
                programMenuDir.SetAttribute("LongName", properties.ProductName);
            }

			programMenuFolder.AppendChild(programMenuDir);

			XmlElement desktopFolder = doc.CreateElement("Directory");
			desktopFolder.SetAttribute("Id", "DesktopFolder");
			desktopFolder.SetAttribute("Name", "Desktop");
            
			directoryNode.AppendChild(progFilesDir);
			directoryNode.AppendChild(programMenuFolder);

			directoryNode.AppendChild(desktopFolder);
			
			return directoryNode;
		}
		
		/// <summary>
		/// Adds the file element in the nodes
		/// </summary>
		/// <param name="node">The application file node</param>
		/// <param name="productDir">The parent directory element</param>
		private static void AddFile(ApplicationDirectoryNode node, XmlElement productDir)
		{
			Component component = (Component)node.Content;
			XmlElement compNode = doc.CreateElement("Component");
			// The component Id is "F" plus the component ID with dashes turned into underscores.
			// AddComponentRef builds the same string, so the two formats must stay identical.
			compNode.SetAttribute("Id", "F"+component.ID.Replace('-', '_'));
			compNode.SetAttribute("Guid", Guid.NewGuid().ToString());

			// The long name is the file's own; only the short name has its spaces replaced.
			string actualName = node.Text;
			string name = actualName.Replace(' ', '_');
			string stem = Path.GetFileNameWithoutExtension(name);
			string extension = Path.GetExtension(name);

            if (stem.Length > 8 || extension.Length > 4 || stem.Contains("."))
            {
                // An 8.3 name: up to three letters of the extension stay, and the stem ends in "~"
                // and the node's place among its siblings, which no other file there shares.
                string place = "~" + node.Index;
                name = stem.Replace('.', '_').Substring(0, Math.Min(stem.Length, 8 - place.Length)) + place + extension.Substring(0, Math.Min(extension.Length, 4));
            }

			XmlElement fileNode = doc.CreateElement("File");
			// The post-increment consumes a value of count. The shortcut Ids below then read count
			// after that increment, so File3 is paired with menu4 and desk4.
			fileNode.SetAttribute("Id", "File"+count++);
			fileNode.SetAttribute("Name", name);
			fileNode.SetAttribute("LongName", actualName);
			fileNode.SetAttribute("DiskId", "1");
			fileNode.SetAttribute("Source", component.Source);
			fileNode.SetAttribute("Vital", "yes");

			XmlElement shortcut;

			if(component.CreateDesktopShortcut)
			{
				shortcut = doc.CreateElement("Shortcut");
				shortcut.SetAttribute("Id", "menu"+count);
				shortcut.SetAttribute("Directory", "DesktopFolder");
                
				shortcut.SetAttribute("Name", name);
				shortcut.SetAttribute("LongName", actualName);

				fileNode.AppendChild(shortcut);
			}

			if(component.CreateMenuShortcut)
			{
				shortcut = doc.CreateElement("Shortcut");
				shortcut.SetAttribute("Id", "desk"+count);
				shortcut.SetAttribute("Directory", "ProgramMenuDir");
                
				shortcut.SetAttribute("Name", name);
				shortcut.SetAttribute("LongName", actualName);

				fileNode.AppendChild(shortcut);
			}			

			compNode.AppendChild(fileNode);
			productDir.AppendChild(compNode);
		}

		/// <summary>
		/// Adds the directory in the document xml
		/// </summary>
		/// <param name="node">The application directory node</param>
		/// <param name="productDir">The parent directory element</param>
		private static void AddDirectory(ApplicationDirectoryNode node, XmlElement productDir)
		{			
			XmlElement dirElement = doc.CreateElement("Directory");
			// Directories share the count counter with files, so the dir and File numbers
			// interleave and never repeat within one run.
			dirElement.SetAttribute("Id", "dir"+count++);
            // LongName is set from the raw text even when the name is 8 characters or shorter,
            // unlike in AddFile, where LongName is always set too.
            dirElement.SetAttribute("LongName", node.Text);
			
			string actualName = node.Text.Replace(' ', '_');
			string name = actualName;
            
            if (name.Length > 8)
            {
                name = name.Remove(8, name.Length - 8);
            }

			dirElement.SetAttribute("Name", name);

			productDir.AppendChild(dirElement);

			foreach(ApplicationDirectoryNode appnode in node.Nodes)
			{
				if(appnode.Type == ApplicationDirNodeType.Directory)
				{
					AddDirectory(appnode, dirElement);
				}
				else if(appnode.Type == ApplicationDirNodeType.File)
				{
					AddFile(appnode, dirElement);
				}
			}
		}
		
		/// <summary>
		/// Create Feature node based on the feature tree
		/// </summary>
		/// <param name="properties">The project properties</param>
		/// <param name="applicationDirectory">The application directory tree</param>
		/// <param name="featureTree">The feature tree</param>
		/// <returns>Feature node</returns>
		private static XmlElement CreateFeatureNode(ProjectProperties properties,
			TreeView applicationDirectory, TreeView featureTree)
		{			
			XmlElement featuresNode = doc.CreateElement("Feature");
			// A feature Id holds at most 38 characters: "Fea" and a GUID's 32 digits.
			featuresNode.SetAttribute("Id", "Fea"+Guid.NewGuid().ToString("N"));
			featuresNode.SetAttribute("Title", properties.ProductName);
			featuresNode.SetAttribute("Description", properties.Description);
			featuresNode.SetAttribute("Display", "expand");
			featuresNode.SetAttribute("Level", "1");
			featuresNode.SetAttribute("ConfigurableDirectory", "INSTALLDIR");

			// Each top-level node of the feature tree becomes a child Feature, and its nested nodes
			// Features inside it.
			AddChildFeatures(featureTree.Nodes, featuresNode, applicationDirectory);
			
			return featuresNode;
		}

		/// <summary>
		/// Adds a Feature for each feature node, and for its nested nodes to any depth, with the
		/// ComponentRefs of the files that name it
		/// </summary>
		private static void AddChildFeatures(TreeNodeCollection featureNodes, XmlElement parentFeature, TreeView applicationDirectory)
		{
			for(int i=0; i<featureNodes.Count; i++)
			{
				TreeNode featureNode = featureNodes[i];
				XmlElement mainFeature = doc.CreateElement("Feature");
				// A new GUID keeps the Id unique even when two features share the same text.
				mainFeature.SetAttribute("Id", "Fea"+Guid.NewGuid().ToString("N"));
				mainFeature.SetAttribute("Title", featureNode.Text);
				mainFeature.SetAttribute("Level", "1");

				//Add ComponentRef to main Root node
				foreach(ApplicationDirectoryNode node in  applicationDirectory.Nodes)
				{
					if(node.Type == ApplicationDirNodeType.Directory)
					{
						DirectoryFiles(node, mainFeature);
					}

					if(node.Type == ApplicationDirNodeType.File)
					{
						AddComponentRef(node, mainFeature);
					}
				}

				AddChildFeatures(featureNode.Nodes, mainFeature, applicationDirectory);
				parentFeature.AppendChild(mainFeature);
			}
		}

		/// <summary>
		/// Adds the required files to the feature
		/// </summary>
		/// <param name="appNode">The application directory node</param>
		/// <param name="feature">The feature element</param>
		private static void DirectoryFiles(ApplicationDirectoryNode appNode, XmlElement feature)
		{
			foreach(ApplicationDirectoryNode node in appNode.Nodes)
			{
				if(node.Type == ApplicationDirNodeType.Directory)
				{
					DirectoryFiles(node, feature);
				}

				if(node.Type == ApplicationDirNodeType.File)
				{
					AddComponentRef(node, feature);
				}
			}
		}

		/// <summary>
		/// Add the component Reference in feature nodes
		/// </summary>
		/// <param name="appNode">The application file node</param>
		/// <param name="feature">The feature element</param>
		private static void AddComponentRef(ApplicationDirectoryNode appNode, XmlElement feature)
		{
			XmlElement compRef = doc.CreateElement("ComponentRef");
			
			string title = feature.Attributes["Title"].Value;
			Component component = appNode.Content as Component;

			// This is an ordinal, case-sensitive match against the feature text. A component whose
			// Feature matches no feature title gets no ComponentRef.
			if(component.Feature.Equals(title))
			{
				compRef.SetAttribute("Id", "F"+component.ID.Replace('-', '_'));
				feature.AppendChild(compRef);
			}
		}

		/// <summary>
		/// Generate the UIRef node of the chosen user interface type.
		/// </summary>
		public static XmlElement CreateUserInterfaceRefNode(ApplicationManager manager)
		{
			XmlElement uiRefNode = doc.CreateElement("UIRef");

			// A UserInterfaceType outside these four cases leaves the UIRef element without an Id.
			switch (manager.Properties.UserInterfaceType)
			{
				case UIType.Complete: uiRefNode.SetAttribute("Id","WixUI_Mondo");
					break;

				case UIType.FeatureTree: uiRefNode.SetAttribute("Id","WixUI_FeatureTree");
					break;

				case UIType.InstallDirectory: uiRefNode.SetAttribute("Id","WixUI_InstallDir");
					break;
                case UIType.Minimal: uiRefNode.SetAttribute("Id", "WixUI_Minimal");
                    break;
			}
			
			return uiRefNode;
		}

		/// <summary>
		/// Generate the UIRef node of the error and progress texts.
		/// </summary>
		public static XmlElement CreateErrorProgressTextRefNode()
		{
			XmlElement uiRefNode = doc.CreateElement("UIRef");
			uiRefNode.SetAttribute("Id","WixUI_ErrorProgressText");
			
			return uiRefNode;
		}

		/// <summary>
		/// Generate the feature node manually when the feature tree
		/// is disabled.
		/// </summary>
		/// <param name="productName">The product name</param>
		/// <param name="description">The product description</param>
		/// <param name="doc">The document used to create the nodes</param>
		/// <returns>Feature node</returns>
		public static XmlElement GetFeaturesNode(string productName, string description, XmlDocument doc)
		{
			XmlElement featuresNode = doc.CreateElement("Feature");
			featuresNode.SetAttribute("Id","featureMain");
			featuresNode.SetAttribute("Title", productName);
			featuresNode.SetAttribute("Description", description);
			featuresNode.SetAttribute("Display", "expand");
			featuresNode.SetAttribute("Level", "1");
			featuresNode.SetAttribute("ConfigurableDirectory", "INSTALLDIR");
			
			// This loop emits "comp0" to "comp(count-1)". These Ids do not match the "F"-prefixed
			// component Ids that AddFile produces.
			for(int i=0; i<count; i++)
			{
				XmlElement componentRef = doc.CreateElement("ComponentRef");
				componentRef.SetAttribute("Id", "comp"+i.ToString());
				featuresNode.AppendChild(componentRef);
			}
			
			return featuresNode;
		}
		
		/// <summary>
		/// The document and its nodes are static, so generation is not reentrant. Two overlapping
		/// calls would share and overwrite the same document.
		/// </summary>
		private static XmlDocument doc;
		private static XmlElement rootNode;
		private static XmlElement productNode;

		//counters used for managing ids of file and directories
		static int count = 0;
	}
}
