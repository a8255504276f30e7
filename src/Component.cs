namespace RalneZa
{
    /// <summary>
    /// The installer settings of one file, edited in the directory control's property grid.
    /// </summary>
    public class Component
    {
        public Component()
        {
            this.Feature = string.Empty;
        }

        public string ID { get; set; }

        public string Source { get; set; }

        public string Feature { get; set; }

        public bool CreateDesktopShortcut { get; set; }

        public bool CreateMenuShortcut { get; set; }
    }
}
