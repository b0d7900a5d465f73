using System.IO;
using Ionic.Zip;

namespace BralaRio.UtilityHelper
{
    /// <summary>Zip archives over DotNetZip.</summary>
    public static class Compress
    {
        /// <summary>Zips the files (each at the archive's root) into zipPath.</summary>
        public static void ZipFiles(string[] files, string zipPath)
        {
            using (ZipFile zip = new ZipFile(System.Text.Encoding.UTF8))
            {
                foreach (string f in files)
                    if (File.Exists(f))
                        zip.AddFile(f, "");
                zip.Save(zipPath);
            }
        }

        /// <summary>Zips the folder's content (with its subfolders) into zipPath.</summary>
        public static void ZipFiles(string folder, string zipPath)
        {
            using (ZipFile zip = new ZipFile(System.Text.Encoding.UTF8))
            {
                zip.AddDirectory(folder, "");
                zip.Save(zipPath);
            }
        }
    }
}
