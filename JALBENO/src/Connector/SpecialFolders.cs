/*
 * Builds the folder paths the connector uses. Some lie under the module folder set through Module,
 * some under the per-user application data folders, and some under the system temp folder. Module
 * must be set before ModuleResources, ModuleLib or ConfigTemplate are read, because its getter
 * throws while it is empty. SystemFolders is built on the first read and then cached, mapping each
 * special-folder enum name to its path on this machine.
 */
using System;
using System.Collections.Generic;

namespace JALBENO.Connector
{
    internal class SpecialFolders
    {
        /// <summary>
        /// Stored without a trailing backslash, so the suffixes below, such as "\lib", join with
        /// exactly one separator.
        /// </summary>
        private String fModule;
        private Dictionary<String, String> fSystemFolders;

        internal String Module
        {
            get
            {
                // Both null and "" count as not set and raise ConnectorException -7000.
                if (String.IsNullOrEmpty(fModule))
                {
                    throw new Common.ConnectorException(-7000, 
                        "App path is not set");
                }
                return fModule; 
            }
            set
            {
                // Only one trailing backslash is removed: "C:\App\" becomes "C:\App".
                fModule = value.EndsWith("\\") ? 
                    value.Substring(0, value.LastIndexOf('\\')) : value;
            }
        }

        internal Dictionary<String, String> SystemFolders
        {
            get
            {
                if (fSystemFolders != null)
                {
                    return fSystemFolders;
                }

                fSystemFolders = new Dictionary<String, String>();
                // The enum has aliases that share a value, such as Personal and MyDocuments.
                // ToString gives both the same name, so the ContainsKey check below keeps the
                // second one from being added.
                Array specialFolders = Enum.GetValues(typeof(Environment.SpecialFolder));
                String folderName, folderPath;

                foreach (Environment.SpecialFolder specialFolder in specialFolders)
                {
                    folderName = specialFolder.ToString();
                    // Folders that do not exist on this machine come back as empty strings and are
                    // skipped.
                    folderPath = Environment.GetFolderPath(specialFolder);

                    if (!String.IsNullOrEmpty(folderName)
                        && !String.IsNullOrEmpty(folderPath)
                        && !fSystemFolders.ContainsKey(folderName))
                    {
                        fSystemFolders.Add(folderName, folderPath);
                    }
                }

                return fSystemFolders;
            }
        }

        internal String ModuleResources
        {
            get { return Module + @"\resources"; }
        }

        internal String ModuleLib
        {
            get { return Module + @"\lib"; }
        }

        internal String UserData
        {
            // Per-user roaming application data with a fixed subpath; Config is built on top of
            // it.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SoftQuad\XMetaL\6.0\Reviewer"; }
        }

        internal String LocalUserData
        {
            // Same subpath as UserData, but under the local, non-roaming application data folder.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\SoftQuad\XMetaL\6.0\Reviewer"; }
        }

        internal String Temp
        {
            // GetTempPath ends with a backslash, which is why ProjectsTemp and Log append their
            // subpaths without a leading one.
            get { return System.IO.Path.GetTempPath();  }
        }

        internal String ProjectsTemp
        {
            get { return Temp + @"XMetaL\6.0\Reviewer\Projects"; }
        }

        internal String Config
        {
            get { return UserData + @"\Config"; }
        }

        internal string ProjectsDefault
        {
            // Personal is the user's documents folder.
            get { return Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\XMetaL\Projects"; }
        }

        internal string ConfigTemplate
        {
            get { return Module + @"\resources"; }
        }

        internal string Log
        {
            get { return Temp + @"XMetaL\6.0\Reviewer\Log"; }
        }
    }
}
