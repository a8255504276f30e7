using System;
using System.IO;

namespace RalneZa
{
    /// <summary>
    /// Paths shared by the start, the generator and the compiler.
    /// </summary>
    static class Globals
    {
        /// <summary>
        /// The per-user working folder that holds the wix tools, the bitmaps and the generated
        /// source. Program seeds it once from the wix folder of the working directory.
        /// </summary>
        public static string WixFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "RalneZa" + Path.DirectorySeparatorChar + "wix");

        /// <summary>
        /// The WiX source that WixFileGenerator writes into the working folder.
        /// </summary>
        public static string WixFile
        {
            get { return Path.Combine(WixFolder, "RalneZa.wxs"); }
        }
    }
}
