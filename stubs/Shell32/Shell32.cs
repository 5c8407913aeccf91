// Replacement for the Windows shell's COM interop (Shell32), which does not exist off Windows.
// Only the members unpack.exe uses: a folder is a directory or a zip archive (NameSpace gives
// null for anything else), CopyHere extracts the archive's entries (subfolders included,
// overwriting) with System.IO.Compression, and Count is the number of top-level items.
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Shell32
{
    public interface Shell
    {
        Folder NameSpace(object dir);
    }

    public class ShellClass : Shell
    {
        public Folder NameSpace(object dir)
        {
            string path = (string)dir;
            return Directory.Exists(path) || File.Exists(path) ? new Folder(path) : null;
        }
    }

    public class FolderItems
    {
        internal readonly string Source;

        internal FolderItems(string source)
        {
            Source = source;
        }

        public int Count
        {
            get
            {
                if (Directory.Exists(Source))
                    return Directory.GetFileSystemEntries(Source).Length;
                using (ZipArchive archive = ZipFile.OpenRead(Source))
                    return archive.Entries.Select(e => e.FullName.Replace('\\', '/').Split('/')[0]).Distinct().Count();
            }
        }
    }

    public class Folder
    {
        private readonly string path;

        internal Folder(string path)
        {
            this.path = path;
        }

        public FolderItems Items()
        {
            return new FolderItems(path);
        }

        public void CopyHere(object items, object options)
        {
            string source = ((FolderItems)items).Source;
            using (ZipArchive archive = ZipFile.OpenRead(source))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = System.IO.Path.Combine(path, entry.FullName.Replace('\\', '/'));
                    if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
