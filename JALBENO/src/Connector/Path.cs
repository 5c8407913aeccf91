namespace JALBENO.Connector
{
    /// <summary>
    /// A folder path in two forms: local (backslashes, no trailing separator) and generic (a
    /// file:/// URL with forward slashes).
    /// </summary>
    public class Path
    {
        private string fLocal;

        public Path(string path)
        {
            fLocal = convertToLocal(path);
        }

        public string ToLocal
        {
            get { return fLocal; }
        }

        public string ToGeneric
        {
            get { return convertToGeneric(fLocal); }
        }

        /// <summary>
        /// "file:///C:/a/b/" and "C:/a/b" both give "C:\a\b". Throws -8000 for an empty path or a
        /// URL of another scheme.
        /// </summary>
        public static string convertToLocal(string path)
        {
            if (string.IsNullOrEmpty(path) || (path.Contains("://") && !path.StartsWith("file:")))
            {
                throw new JALBENO.Common.ConnectorException(-8000, "Cannot convert to a local path: '" + path + "'");
            }
            if (path.StartsWith("file:"))
            {
                path = path.Remove(0, "file:".Length);
            }
            if (path.StartsWith("///"))
            {
                path = path.Remove(0, "///".Length);
            }
            path = path.Replace('/', '\\');
            return (path.Length > 1 && path.EndsWith(@"\")) ? path.Substring(0, path.Length - 1) : path;
        }

        /// <summary>
        /// "C:\a\b\" gives "file:///C:/a/b/"; a trailing separator is kept, so a file name can be
        /// appended.
        /// </summary>
        public static string convertToGeneric(string path)
        {
            path = (path ?? string.Empty).Replace('\\', '/');
            return path.StartsWith("file:") ? path : "file:///" + path;
        }
    }
}
