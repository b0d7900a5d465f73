/*
 * Creates, clears and deletes files and folders, saves pictures and streams, reads files into
 * memory, checks size and locks, hashes files, copies folders with name filters, and finds the
 * highest numbered file in a folder. Most methods catch exceptions, log them through
 * Utility.PrintInfo and return false or null, so callers test the result instead of catching.
 * CreateDir, IsFileSizeTooBig, GetMD5Base64StringFromFile and FindMaxNumFile let exceptions
 * through. MaxUploadFileSize is the only shared value, used by IsFileSizeTooBig.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// File and folder helpers. The "Safety" savers write a copy, create the folder and never throw.
    /// </summary>
    public static partial class FileHelper
    {
        /// <summary>Upload limit of a resource file: 10 MB.</summary>
        public const long MaxUploadFileSize = 10 * 1024 * 1024;

        public static DirectoryInfo CreateDir(string path)
        {
            // Returns the existing folder when it is already there; unlike most helpers here,
            // errors reach the caller.
            return Directory.CreateDirectory(path);
        }

        public static void AddSecurityControll2Folder(string path)
        {
            Utility.AddpathAccess(path, "Everyone", FileSystemRights.FullControl);
        }

        public static bool DeleteFile(string path)
        {
            try
            {
                // An empty path or a missing file counts as success, so callers such as
                // UploadAgoraLog's finally block can delete without checking first.
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    File.Delete(path);
                return true;
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("DeleteFile " + path + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>Deletes what the folder holds, and the folder itself when deleteSelf.</summary>
        public static bool DeleteDir(string path, bool deleteSelf)
        {
            try
            {
                if (!Directory.Exists(path))
                    return true;
                if (deleteSelf)
                {
                    Directory.Delete(path, true);
                    return true;
                }
                // Without deleteSelf, the files go first and then each subfolder recursively, so
                // the folder stays in place, empty.
                foreach (string f in Directory.GetFiles(path))
                    File.Delete(f);
                foreach (string d in Directory.GetDirectories(path))
                    Directory.Delete(d, true);
                return true;
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("DeleteDir " + path + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>Saves a copy of img; the format follows the extension (PNG when unknown). False when the file exists and overwrite is false.</summary>
        public static bool SafetySaveImg(Image img, string path, bool overwrite = false)
        {
            if (img == null || string.IsNullOrEmpty(path))
                return false;
            try
            {
                if (File.Exists(path) && !overwrite)
                    return false;
                // GetFullPath comes first because a bare name like "a.png" has an empty directory
                // name, which CreateDirectory rejects.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                // The picture is encoded into memory before the file is written, so a failed
                // encode leaves an existing file untouched.
                using (Bitmap copy = new Bitmap(img))
                using (MemoryStream ms = new MemoryStream())
                {
                    copy.Save(ms, FormatOf(path));
                    File.WriteAllBytes(path, ms.ToArray());
                }
                return true;
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("SafetySaveImg " + path + ": " + ex.Message);
                return false;
            }
        }

        static ImageFormat FormatOf(string path)
        {
            // For example "Scan.JPG" gives ".jpg", which is Jpeg, while ".tif" falls to Png.
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                default: return ImageFormat.Png;
            }
        }

        /// <summary>Writes the whole stream to path (the stream is left at position 0). False when the file exists and overwrite is false.</summary>
        public static bool SafetySaveFile(Stream stream, string path, bool overwrite = false)
        {
            if (stream == null || string.IsNullOrEmpty(path))
                return false;
            try
            {
                if (File.Exists(path) && !overwrite)
                    return false;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                // Rewinding lets a stream that has already been read to its end still be written
                // whole; rewinding again hands it back ready for reuse. A stream that can't seek
                // is copied from where it stands.
                if (stream.CanSeek)
                    stream.Position = 0;
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                    stream.CopyTo(fs);
                if (stream.CanSeek)
                    stream.Position = 0;
                return true;
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("SafetySaveFile " + path + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>The picture of a file, read into memory so the file stays free; null when missing or not a picture.</summary>
        public static Image GetImageFromLocalFile(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    return null;
                // Image.FromStream needs its stream for the image's whole life, so the image is
                // copied into a new Bitmap, which lets both the stream and the file be released.
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
                using (Image img = Image.FromStream(ms))
                    return new Bitmap(img);
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("GetImageFromLocalFile " + path + ": " + ex.Message);
                return null;
            }
        }

        /// <summary>The file's bytes in a MemoryStream at position 0; null when missing.</summary>
        public static MemoryStream ReadTargetFileToStream(string path)
        {
            try
            {
                return string.IsNullOrEmpty(path) || !File.Exists(path) ? null : new MemoryStream(File.ReadAllBytes(path));
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("ReadTargetFileToStream " + path + ": " + ex.Message);
                return null;
            }
        }

        public static bool IsFileSizeTooBig(string path)
        {
            // A missing file is not too big, and a file of exactly 10485760 bytes still passes.
            return File.Exists(path) && new FileInfo(path).Length > MaxUploadFileSize;
        }

        public static bool IsFileInUse(string path)
        {
            try
            {
                // Exclusive access fails with an IOException while another handle holds the file;
                // other exceptions, such as access denied, reach the caller.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        public static int CompareFileItemByName(FileInfo a, FileInfo b)
        {
            // Ordinal comparison for List.Sort: "B.png" sorts before "a.png", and "10.png" before
            // "9.png".
            return string.CompareOrdinal(a.Name, b.Name);
        }

        public static List<string> GetAllFilesInDir(string dir, bool recursive)
        {
            if (!Directory.Exists(dir))
                return new List<string>();
            // A missing folder gives an empty list rather than an exception.
            return Directory.GetFiles(dir, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).ToList();
        }

        public static string GetMD5Base64StringFromFile(string path)
        {
            // The hash is read from the stream without loading the whole file; the 16-byte MD5
            // digest becomes 24 Base64 characters.
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(path))
                return Convert.ToBase64String(md5.ComputeHash(fs));
        }

        /// <summary>
        /// Copies the files of src (and its subfolders) to dst. With include the names must end in
        /// one of the patterns (extensions); without, names holding one of them are left out.
        /// </summary>
        public static bool CopyToNewFolder(string src, string dst, bool include, List<string> patterns)
        {
            try
            {
                patterns = patterns ?? new List<string>();
                foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
                {
                    string name = Path.GetFileName(f);
                    // Include mode matches name endings, so ".png" copies "a.PNG"; exclude mode
                    // matches anywhere in the name, so "tmp" skips "my_tmp.log".
                    bool hit = include ? patterns.Any(p => name.EndsWith(p, StringComparison.OrdinalIgnoreCase))
                                       : patterns.Any(p => name.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0);
                    // A file is copied when its match state equals include. With no patterns,
                    // include copies nothing and exclude copies everything.
                    if (hit != include)
                        continue;
                    // The path relative to src keeps the subfolder layout: src "C:\s" and file
                    // "C:\s\sub\a.png" give "sub\a.png" under dst; existing targets are
                    // overwritten.
                    string target = Path.Combine(dst, f.Substring(src.Length).TrimStart(Path.DirectorySeparatorChar, '/', '\\'));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(f, target, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("CopyToNewFolder " + src + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The highest number in the names of the files of dir with extension ext whose name holds
        /// middle (e.g. "board_BG3.png" → 3); -1 when there is none.
        /// </summary>
        public static int FindMaxNumFile(string dir, string ext, string middle)
        {
            int max = -1;
            if (!Directory.Exists(dir))
                return max;
            // ext is expected without its dot, as the "*." prefix supplies it.
            foreach (string f in Directory.GetFiles(dir, "*." + ext))
            {
                string name = Path.GetFileNameWithoutExtension(f);
                if (name.IndexOf(middle, StringComparison.Ordinal) < 0)
                    continue;
                // Replacing middle with a space keeps digits inside middle out of the match; the
                // first run of digits counts. "board_BG3" with middle "board_BG" becomes " 3",
                // giving 3.
                Match m = Regex.Match(name.Replace(middle, " "), @"\d+");
                int n;
                // TryParse skips runs of digits too long for an int instead of throwing.
                if (m.Success && int.TryParse(m.Value, out n) && n > max)
                    max = n;
            }
            return max;
        }
    }
}
