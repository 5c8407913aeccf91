using System;
// requires reference to Shell32
using Shell32;

namespace XMetaL
{
	class Unpack
	{
		/// <summary>
		/// The Shell32 COM objects need a single-threaded apartment; without this attribute the
		/// shell calls can fail.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			/* unpack.exe 
			  Parameters:
			  0: path to .jar file
			  1: path to target directory
			 */
			if (args.Length != 2)
			{
				System.Console.WriteLine("Error: Invalid number of arguments.");
				return;
			}
            Shell32.Shell shell = new Shell32.ShellClass();
			Shell32.Folder source = shell.NameSpace(args[0]);
			Shell32.Folder target = shell.NameSpace(args[1]);
			// NameSpace gives null for a path that is not a full path to a folder or an archive.
			if (source == null || target == null)
			{
				System.Console.WriteLine("Error: Cannot open the archive or the target directory.");
				return;
			}
			// The shell exposes the archive as a folder, so copying all of its items extracts its
			// full contents.
			Shell32.FolderItems items = source.Items();
			// 16 - answer "Yes to All" to any dialog box (overwrite all)
			// 4 - do not show a progress dialog box
			target.CopyHere(items, 16+4);
			// CopyHere returns before the copy is done, and it stops when the process exits:
			// wait until every item stands in the target.
			int count = items.Count;
			while (target.Items().Count < count)
				System.Threading.Thread.Sleep(100);
		}
	}
}
