/*
 * Checks the loaded project and, only when the checks pass, writes the WiX source from the
 * application manager's state and compiles it. Each check logs its own warnings and errors through
 * Logger and returns false for a blocking problem; warnings never block. The directory check walks
 * the application tree recursively and matches every file node's feature name against the
 * project's feature list, which LoadProject fills from the saved file.
 */
using System;


namespace RalneZa
{
    public class WixManager
    {
        public static void Compile()
        {
            if (!Validate()) return;
            WixFileGenerator.GenerateWixFile(ApplicationManager.GetApplicationManager());
            WixCompiler.Compile();
        }

        private static bool Validate()
        {
            // Every check runs before the results are combined, so one compile attempt logs all
            // problems instead of stopping at the first.
            bool properties = ValidateProjectProperties();
            bool application = ValidateApplicationDir();
            bool menu = ValidateProjectMenu();
            bool registry = ValidateRegistry();
            bool other = ValidateOtherOptions();
            
            // Of the five checks, only the properties and application-directory ones can return
            // false, so those two decide the result.
            if (!(properties && menu && application && registry)) return false;
            return other;
        }

        /// <summary>
        /// A missing comment, description or manufacturer only produces a warning. Other missing or
        /// invalid values set the result to false, but checking continues so every problem gets
        /// logged.
        /// </summary>
        private static bool ValidateProjectProperties()
        {
            bool valid = true;
            ProjectProperties properties = ApplicationManager.GetApplicationManager().Properties;
            if (string.IsNullOrEmpty(properties.Comments))
            {
                Logger.AddOutputMessage("No comment is provided by the user.", LogType.Warning);
            }

            if (string.IsNullOrEmpty(properties.Description))
            {
                Logger.AddOutputMessage("No description is provided by the user.", LogType.Warning);
            }

            if (string.IsNullOrEmpty(properties.LicenseFile))
            {
                Logger.AddOutputMessage("No License file selected.", LogType.Error);
                valid = false;
            }

            // This check runs only for a non-empty path, so a blank licence gets the "No License
            // file selected" error and not this one as well.
            if (!string.IsNullOrEmpty(properties.LicenseFile) && !System.IO.File.Exists(properties.LicenseFile))
            {
                Logger.AddOutputMessage("License file not found.", LogType.Error);
                valid = false;
            }

            if (string.IsNullOrEmpty(properties.Manufacturer))
            {
                Logger.AddOutputMessage("Manufacturer name is not available.", LogType.Warning);
            }

            if (string.IsNullOrEmpty(properties.OutputFile))
            {
                Logger.AddOutputMessage("Output file location is not available.", LogType.Error);
                valid = false;
            }

            if (string.IsNullOrEmpty(properties.ProductName))
            {
                Logger.AddOutputMessage("Product name is not available.", LogType.Error);
                valid = false;
            }

            if (string.IsNullOrEmpty(properties.Version))
            {
                Logger.AddOutputMessage("Invalid version number.", LogType.Error);
                valid = false;
            }

            // An empty version passes this null check, so it also logs a format error: splitting
            // "" yields one empty part, which fails to parse.
            if (properties.Version != null)
            {
                string[] versions = properties.Version.Split(".".ToCharArray());
                if (versions.Length == 0)
                {
                    Logger.AddOutputMessage("Invalid version number.", LogType.Error);
                    valid = false;
                }

                // Each dot-separated part must parse as an int: "1.2.3" passes, "1..2" fails on
                // its empty middle part, and "1.a.b" logs the format message twice, once per bad
                // part. int.TryParse also accepts a sign and surrounding spaces.
                foreach (string version in versions)
                {
                    int number;
                    if (!int.TryParse(version, out number))
                    {
                        Logger.AddOutputMessage("Given version number is not in valid format." +
                                                "Version number is expected in 'n.[n].[n].[n]' format.",
                                                LogType.Error);
                        valid = false;
                    }
                }
            }

            // Only the Complete and FeatureTree interface types need a feature; the other types
            // pass with an empty list.
            if (properties.UserInterfaceType == UIType.Complete ||
                properties.UserInterfaceType == UIType.FeatureTree)
            {
                if (properties.Features.Count == 0)
                {
                    Logger.AddOutputMessage("Selected user interface type requires atleast one feature to be defined.", LogType.Error);
                    valid = false;
                }
            }
            return valid;
        }

        private static bool ValidateApplicationDir()
        {
            return ValidateFeatures();
        }

        private static bool ValidateFeatures()
        {
            bool valid = true;
            System.Windows.Forms.TreeView appTree = ApplicationManager.GetApplicationManager().ApplicationTree;
            ProjectProperties projectProperties = ApplicationManager.GetApplicationManager().Properties;
            
            foreach (System.Windows.Forms.TreeNode node in appTree.Nodes)
            {
                // Every node in the application tree is cast to ApplicationDirectoryNode, the type
                // LoadProject creates for it.
                if (!FeatureExists((ApplicationDirectoryNode)node, projectProperties))
                {
                    Logger.AddOutputMessage(node.FullPath + " feature value is not valid", LogType.Error);
                    valid = false;
                }
                if (node.Nodes.Count != 0)
                {
                    foreach (System.Windows.Forms.TreeNode childNode in node.Nodes)
                    {
                        // The recursive call sits before the && so it still runs after an earlier
                        // failure; writing valid first would short-circuit and skip logging for
                        // later nodes.
                        valid = ValidateChildNodeFeature(childNode, projectProperties) && valid;
                    }
                }
            }

            return valid;
        }

        private static bool ValidateChildNodeFeature(System.Windows.Forms.TreeNode childNode, ProjectProperties properties)
        {
            bool valid = true;
            if (!FeatureExists((ApplicationDirectoryNode)childNode, properties))
            {
                Logger.AddOutputMessage(childNode.FullPath + " feature value is not valid", LogType.Error);
                valid = false;
            }
            if (childNode.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode node in childNode.Nodes)
                {
                    valid = ValidateChildNodeFeature(node, properties) && valid;
                }
            }
            return valid;
        }

        /// <summary>
        /// Directories always pass. A file passes only if some feature's name exactly equals its
        /// Component.Feature, including letter case, so with an empty feature list every file
        /// fails.
        /// </summary>
        private static bool FeatureExists(ApplicationDirectoryNode appNode, ProjectProperties properties)
        {
            if (appNode.Type == ApplicationDirNodeType.File)
            {
                foreach (Feature feature in properties.Features)
                {
                    if (feature.Name.Equals(((Component) appNode.Content).Feature)) return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        private static bool ValidateProjectMenu()
        {
            return true;
        }

        private static bool ValidateRegistry()
        {
            return true;
        }

        private static bool ValidateOtherOptions()
        {
            // These are the two images that CreateWixFolder copies into the Bitmaps subfolder.
            // Their absence is logged as an error, but this method still returns true, so a
            // missing image does not stop compilation.
            if (!System.IO.File.Exists(Globals.WixFolder + System.IO.Path.DirectorySeparatorChar + "Bitmaps"
                                       + System.IO.Path.DirectorySeparatorChar + "bannrbmp.bmp")
                || !System.IO.File.Exists(Globals.WixFolder + System.IO.Path.DirectorySeparatorChar + "Bitmaps"
                                       + System.IO.Path.DirectorySeparatorChar + "dlgbmp.bmp"))
            {
                Logger.AddOutputMessage("Dialog images are missing. Please reconfigure dialog images or reinstall this application", LogType.Error);
            }
            return true;
        }
    }
}
