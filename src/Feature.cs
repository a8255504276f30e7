/*
 * A named installer feature; the apply dialog lists features by Name.
 */
namespace RalneZa
{
    public class Feature
    {
        public Feature(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; }
    }
}
