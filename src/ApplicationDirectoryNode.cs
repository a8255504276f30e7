using System;
using System.IO;
using System.Windows.Forms;

namespace RalneZa
{
    public enum ApplicationDirNodeType
    {
        Directory,
        File
    }

    /// <summary>
    /// A folder or a file of the application directory tree.
    /// </summary>
    public class ApplicationDirectoryNode : TreeNode
    {
        /// <summary>
        /// A file node shows the file's name; its content is a new component with the given path
        /// as its source.
        /// </summary>
        public ApplicationDirectoryNode(ApplicationDirNodeType type, string text)
        {
            this.Type = type;
            this.Text = text;

            if (type == ApplicationDirNodeType.File)
            {
                this.Text = Path.GetFileName(text);
                Component component = new Component();
                component.Source = text;
                component.ID = Guid.NewGuid().ToString();
                this.Content = component;
            }
        }

        public ApplicationDirNodeType Type { get; set; }

        public object Content { get; set; }
    }
}
