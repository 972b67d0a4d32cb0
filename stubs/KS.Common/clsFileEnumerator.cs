// Stand-in for the outside library KS.Common (not available from any package registry):
// lists the files of a folder and its subfolders that fit one of several masks.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace KS.Common
{
    public class clsFileEnumerator
    {
        public string DrivePath { get; set; }

        /// <summary>
        /// One or more masks separated by semicolons, for example "*.jpg;*.png;*.gif".
        /// </summary>
        public string FileMask { get; set; } = "*.*";

        public List<string> FileList { get; private set; } = new List<string>();

        public void Scan()
        {
            FileList = FileMask.Split(';')
                .Where(mask => mask.Trim().Length > 0)
                .SelectMany(mask => Directory.GetFiles(DrivePath, mask.Trim(), SearchOption.AllDirectories))
                .Distinct()
                .ToList();
        }
    }
}
