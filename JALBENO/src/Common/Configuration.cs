/*
 * Holds two parsed XML configuration trees: a default tree read from the constructor's reader, and
 * a custom tree. The custom tree starts as a deep copy of the default and is replaced by merging a
 * custom file onto the default. Setting wrappers read and write nodes of the custom tree, and
 * Modified reports the root's Dirty flag. writeCustomConfiguration needs the path that
 * setCustomConfiguration stores, so that call comes first.
 */
using System.IO;

namespace JALBENO.Common
{
    public class Configuration
    {
        /// <summary>
        /// Base tree from the default configuration; the custom file and any template are merged
        /// onto it, and it is never written back.
        /// </summary>
        private Node fDefaultRootNode;
        /// <summary>
        /// Tree that RootSetting, CustomVersion and getSettingValue all go through;
        /// setCustomConfiguration replaces it.
        /// </summary>
        private Node fCustomRootNode;
        /// <summary>
        /// Remembered by setCustomConfiguration and reused as the target path of
        /// writeCustomConfiguration.
        /// </summary>
        private string fCustomConfigurationFile;

        public bool CaseSensitive { get; set; }

        public Setting RootSetting
        {
            // Each read wraps the custom tree's "Configuration" node again, so changes made
            // through it land directly in the custom tree.
            get { return new Setting(fCustomRootNode.getNode("Configuration")); }
        }

        public string DefaultVersion
        {
            get { return fDefaultRootNode.getNode("Configuration").getAttribute("version"); }
        }

        public string CustomVersion
        {
            get { return fCustomRootNode.getNode("Configuration").getAttribute("version"); }
        }

        public bool Modified
        {
            get
            {
                return RootSetting.Dirty;
            }
        }

        public Configuration(TextReader defaultConfigReader)
        {
            fDefaultRootNode = XmlParser.parse(defaultConfigReader);
            // Deep copy, so edits made through settings before any custom file is loaded leave the
            // default tree unchanged.
            fCustomRootNode = Tools.DeepCloneObject<Node>(fDefaultRootNode);
            CaseSensitive = false;
        }

        public void setCustomConfiguration(string customConfigurationFile)
        {
            fCustomConfigurationFile = customConfigurationFile;
            Node customConfigRootNode;
            using (TextReader customConfigReader = new StreamReader(customConfigurationFile))
                customConfigRootNode = XmlParser.parse(customConfigReader);
            // Merges with flag true, where the template merge passes false; the merged result
            // replaces the custom tree and any earlier edits.
            fCustomRootNode = XmlParser.update(fDefaultRootNode, customConfigRootNode, true);
        }

        public void writeCustomConfigurationWithTemplate(TextReader templateConfigReader, TextWriter customConfigWriter)
        {
            // With no template reader, the default tree is written unchanged.
            Node templateRootNode = fDefaultRootNode;
            if (templateConfigReader != null)
            {
                Node templateConfigRootNode = XmlParser.parse(templateConfigReader);
                templateRootNode = XmlParser.update(fDefaultRootNode, templateConfigRootNode, false);
            }
            // Writes the template-merged tree rather than the custom tree, so edits made through
            // settings are not included.
            XmlParser.save(templateRootNode, customConfigWriter); 
        }

        public void writeCustomConfiguration(bool backupExistingFile)
        {
            // Backup existing configuration if requested
            if (backupExistingFile && File.Exists(fCustomConfigurationFile))
            {
                // Example: "C:\cfg\custom.xml" is backed up as "C:\cfg\custom.xml.bak"; any old
                // backup is deleted first because File.Move throws when the target exists.
                string configBackupName = fCustomConfigurationFile + ".bak";
                if (File.Exists(configBackupName))
                {
                    File.Delete(configBackupName);
                }
                File.Move(fCustomConfigurationFile, configBackupName);
            }
            // Save current configuration
            TextWriter customConfigWriter = new StreamWriter(fCustomConfigurationFile);
            XmlParser.save(fCustomRootNode, customConfigWriter); 
            customConfigWriter.Close();
        }

        internal string getSettingValue(string name)
        {
            // The name is a dotted path below the root; for example, "ReviewerServer.Host" looks
            // up "Configuration.ReviewerServer.Host".
            return fCustomRootNode.getNodeByFullName("Configuration." + name).stringValue();
        }
    }
}
