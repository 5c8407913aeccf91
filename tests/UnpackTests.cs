/*
 * Tests unpacking a zip package into a folder, once in-process through Tools.Unpack and once by
 * running unpack.exe under mono with too few arguments.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using JALBENO.Common;
using JALBENO.Operations;
using Xunit;

namespace JALBENO.Tests
{
    public class UnpackTests
    {
        private static readonly string Lib = Fixture.Module + "/lib";

        [Fact]
        public void ExtractsFilesAndSubfolders()
        {
            string src = Fixture.NewFolder(), dst = Fixture.NewFolder();
            File.WriteAllText(Path.Combine(src, "a.xml"), "<a/>");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "b");
            string zip = Path.Combine(Fixture.NewFolder(), "package.zip");
            // CreateFromDirectory leaves out the source folder itself, so a.xml sits at the root
            // of the zip and lands directly in dst.
            ZipFile.CreateFromDirectory(src, zip);

            Tools.Unpack(App.Folders.ModuleLib, zip, dst);

            Assert.Equal("<a/>", File.ReadAllText(Path.Combine(dst, "a.xml")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(dst, "sub", "b.txt")));
        }

        [Fact]
        public void WrongArgumentCountPrintsErrorAndExtractsNothing()
        {
            string dst = Fixture.NewFolder();
            // Only the destination is passed and the zip path is left out; standard output can
            // only be redirected with UseShellExecute off.
            var info = new ProcessStartInfo("mono", "\"" + Lib + "/unpack.exe\" \"" + dst + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process proc = Process.Start(info))
            {
                // Reading all output before waiting keeps the child from blocking on a full pipe.
                string output = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                Assert.Contains("Error: Invalid number of arguments.", output);
            }
            // On the argument error nothing is written to the destination.
            Assert.Empty(Directory.GetFileSystemEntries(dst));
        }
    }
}
