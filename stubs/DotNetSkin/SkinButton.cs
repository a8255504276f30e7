// Stand-in for SkinButton of the third-party DotNetSkin skin library, which no registry serves:
// a plain Button, so that ApplicationDirectoryControl's buttons work without the skin.
namespace DotNetSkin.SkinControls
{
    public class SkinButton : System.Windows.Forms.Button
    {
    }
}
