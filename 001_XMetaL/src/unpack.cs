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
			// The shell exposes the archive as a folder, so copying all of its items extracts its
			// full contents.
			Shell32.FolderItems items = source.Items();
			// 16 - answer "Yes to All" to any dialog box (overwrite all)
			// 4 - do not show a progress dialog box
			target.CopyHere(items, 16+4);
		}
	}
}
