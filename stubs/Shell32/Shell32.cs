// Replacement for the Windows shell's COM interop (Shell32), which does not exist off Windows.
// Only the members unpack.exe uses: a folder is a directory or a zip archive, and CopyHere
// extracts the archive's entries (subfolders included, overwriting) with System.IO.Compression.
using System.IO;
using System.IO.Compression;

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
            return new Folder((string)dir);
        }
    }

    public class FolderItems
    {
        internal readonly string Source;

        internal FolderItems(string source)
        {
            Source = source;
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
