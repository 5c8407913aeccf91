/*
 * Shared helpers for file handling, hashing, time conversion, path comparison and running an
 * external unpacker, plus XmlConvertor, which rewrites one attribute across an XML file in place.
 * The Tools methods are static and keep no state between calls. Unpack builds its command line
 * through QuoteArgument so that paths with spaces, quotes or trailing backslashes reach the
 * unpacker as single arguments.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using JALBENO.Connector;

namespace JALBENO.Common
{
    public static class Tools
    {
        /// <summary>
        /// Copies by round-tripping the whole object graph through in-memory binary serialization,
        /// so every type reachable from obj must be serializable or Serialize throws.
        /// </summary>
        public static T DeepCloneObject<T>(T obj)
        {
            using (Stream stream = new MemoryStream())
            {
                System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, obj);
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }

        public static string ComputeFileChecksum(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {

                SHA256Managed sha = new SHA256Managed();
                byte[] checksum = sha.ComputeHash(fs);

                // BitConverter gives dash-separated uppercase hex pairs; removing the dashes
                // leaves a 64-character string for the 32-byte SHA-256 hash.
                return BitConverter.ToString(checksum)
                    .Replace("-", String.Empty);
            }

        }


        /// <summary>
        /// Treats timestamp as milliseconds since the Unix epoch; the base value has unspecified
        /// kind, which ToLocalTime reads as UTC before shifting to local time.
        /// </summary>
        public static DateTime convertTimestampToDateTime(long timestamp)
        {
            DateTime result = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            result = result.AddMilliseconds(timestamp);
            return result.ToLocalTime();
        }

        public static void CreateFolder(string folderName)
        {
            if (!System.IO.Directory.Exists(folderName))
            {
                System.IO.Directory.CreateDirectory(folderName);
            }
        }
        public static void DeleteFile(string fileName)
        {
            if (System.IO.File.Exists(fileName))
            {
                System.IO.File.Delete(fileName);
            }
        }

        /// <summary>
        /// Returns the deepest folder both paths share, compared character by character ignoring
        /// case under the current culture, or null when either path is empty or they share no
        /// backslash. Appending a trailing backslash first lets a whole last component count:
        /// C:\a\b and C:\a\c become C:\a\b\ and C:\a\c\, share C:\a\, and yield C:\a.
        /// </summary>
        public static string LongestCommonPath(string path1, string path2)
        {
            if (string.IsNullOrEmpty(path1) || string.IsNullOrEmpty(path2))
            {
                return null;
            }
            if (!path1.EndsWith("\\"))
            {
                path1 = path1 + "\\";
            }
            if (!path2.EndsWith("\\"))
            {
                path2 = path2 + "\\";
            }
            string commonPrefix = string.Empty;
            int i = 0;
            while (path1.Length > i && path2.Length > i &&
                (path1.Substring(i,1).Equals(path2.Substring(i,1), System.StringComparison.CurrentCultureIgnoreCase)))
            {
                commonPrefix = commonPrefix + path1[i++];
            }
            if (string.IsNullOrEmpty(commonPrefix) || !commonPrefix.Contains("\\"))
            {
                return null;
            }
            // Cutting at the last backslash drops a partly matched name: C:\a and C:\ab share
            // C:\a, which is cut back to C:.
            int lastSlash = commonPrefix.LastIndexOf('\\');
            return commonPrefix.Substring(0, lastSlash);

        }

        public static void Unpack(string unpackPath, string srcFullName, string dstFolder)
        {
            ProcessStartInfo procInfo = new ProcessStartInfo(unpackPath + "\\unpack.exe");
            procInfo.CreateNoWindow = true;
            procInfo.Arguments = QuoteArgument(srcFullName) + " " + QuoteArgument(dstFolder);
            procInfo.WindowStyle = ProcessWindowStyle.Hidden;


            // Polls in 100 ms steps until the unpacker exits, so the call blocks until extraction
            // finishes.
            Process proc = Process.Start(procInfo);

            bool exited = false;
            while (!exited)
            {
                exited = proc.WaitForExit(100);
            }
            proc.Dispose();


        }

        /// <summary>
        /// Wraps value in double quotes for a Windows command line: a run of backslashes is kept as
        /// is before ordinary characters, doubled plus one before a quote, and doubled at the end
        /// so the closing quote is not escaped. For C:\dir\ the result is "C:\dir\\"; null gives an
        /// empty quoted string.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                quoted.Append(c);
                backslashes = 0;
            }
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }
    }

    /// <summary>
    /// Utility Class, it converts the href value in reader.xml 
    /// to "Reader/filename.ext" which reflects what the unpacker actually does.
    /// </summary>
    class XmlConvertor
    {
        /// <summary>
        /// Rewrites attributeName on every elementName element and saves the file in place. When
        /// oldAttributeValuePrefix is empty, every such attribute is changed. Otherwise an
        /// attribute is changed only if its starting with that prefix matches
        /// oldAttributeValueStartsWithPrefix. The new value is newAttributeValue, placed in front of
        /// the old value when newAttributeValueIsPrefix is true. It returns false and logs the
        /// error on any failure.
        /// </summary>
        public static bool prefixAttributeValue(
            string xmlFile, 
            string elementName, 
            string attributeName,
            string newAttributeValue, 
            bool newAttributeValueIsPrefix,
            string oldAttributeValuePrefix, 
            bool oldAttributeValueStartsWithPrefix
            )
        {
            using (Log log = new Log("Converting href values..."))
            {
                try
                {
                    XmlReaderSettings xmlSettings = new XmlReaderSettings();
                    xmlSettings.ProhibitDtd = false;
                    xmlSettings.ValidationType = ValidationType.None;
                    xmlSettings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.None;
                    xmlSettings.XmlResolver = null; // Needed to ignore dtd load

                    XmlDocument xmlDoc = new XmlDocument();
                    using (XmlReader xmlReader = XmlReader.Create(xmlFile, xmlSettings))
                        xmlDoc.Load(xmlReader);

                    // The "//" prefix matches elementName at any depth of the document.
                    XmlNodeList nodeList = xmlDoc.SelectNodes("//" + elementName);

                    foreach (XmlNode node in nodeList)
                    {
                        if (node.Attributes[attributeName] != null)
                        {
                            // The flag selects which side of the prefix test is changed: with
                            // oldAttributeValuePrefix Reader/, the flag false and
                            // newAttributeValue Reader/ used as a prefix, img.png becomes
                            // Reader/img.png while Reader/x.png is left alone.
                            if (string.IsNullOrEmpty (oldAttributeValuePrefix) || 
                                node.Attributes[attributeName].Value.StartsWith (oldAttributeValuePrefix) == oldAttributeValueStartsWithPrefix)
                            { 
                                node.Attributes[attributeName].Value = newAttributeValue + 
                                    (newAttributeValueIsPrefix ? node.Attributes[attributeName].Value : string.Empty);
                            }
                        } 
                    }

                    xmlDoc.PreserveWhitespace = true;
                    // Writes over the file it loaded from; the reader was disposed above, so the
                    // file is no longer held open.
                    XmlTextWriter xmlResultFileWriter = new XmlTextWriter(
                        xmlFile, 
                        System.Text.Encoding.UTF8);

                    xmlDoc.WriteTo(xmlResultFileWriter);
                    xmlResultFileWriter.Close();

                    return true;

                }
                catch (Exception ex)
                {
                    // After logging, control falls through to return false.
                    log.add(ex);
                }
                return false;
            }
        }
    }
}
