/*
 * Installer custom action that, after installation, derives a Config folder path from the install
 * target directory. If that folder does not exist yet, it creates it and writes a default
 * uci.config defining two localhost data sources. The other install and uninstall hooks only defer
 * to the base class. Any failure in the post-install step is rethrown as an InstallException
 * carrying only the original message.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Text;
using System.IO;
using System.ComponentModel;

namespace CustomAction_U2ODBC
{
    /// <summary>
    /// RunInstaller(true) lets installer tooling discover this class and run its hooks as a custom
    /// action.
    /// </summary>
    [RunInstaller(true)]
    public class CustomAction : Installer
    {
        /// <summary>
        /// Stays null unless InitializeComponent runs, and the constructor never calls it, so
        /// Dispose normally skips this field.
        /// </summary>
        private IContainer components;

        public CustomAction()
        {
        }
        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
        }
        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);
        }
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
            try
            {
                // TARGETDIR must be passed to the custom action by the setup; when it is absent,
                // the method does nothing.
                string strInstallPathStr = Context.Parameters["TARGETDIR"];
                if (strInstallPathStr != null)
                {
                    string strConfigPathStr = string.Empty;
                    // The folder name is picked by operating system bitness, not process bitness.
                    // Replace changes every occurrence, so "C:\Apps\U2ODBC_64bit\" becomes
                    // "C:\Apps\Config\". If the segment is missing, the path is unchanged and the
                    // config lands in the install folder itself.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        strConfigPathStr = strInstallPathStr.Replace("U2ODBC_64bit", "Config");
                    }
                    else
                    {
                        strConfigPathStr = strInstallPathStr.Replace("U2ODBC_32bit", "Config");
                    }
                    
                    // An existing folder is left untouched, so a config from an earlier install is
                    // never overwritten.
                    if (!System.IO.Directory.Exists(strConfigPathStr))
                    {
                        System.IO.Directory.CreateDirectory(strConfigPathStr);

                        string strFilePathStr = strConfigPathStr + "uci.config";
                        StringBuilder strConfigBuilder = new StringBuilder();
                        strConfigBuilder.Append("******************************************************************************" + Environment.NewLine);
                        strConfigBuilder.Append("*\tAllow access to local host\t" + Environment.NewLine);
                        strConfigBuilder.Append("******************************************************************************" + Environment.NewLine);
                        strConfigBuilder.Append(Environment.NewLine);
                        strConfigBuilder.Append(Environment.NewLine);
                        strConfigBuilder.Append("[ODBC DATA SOURCES]" + Environment.NewLine);
                        strConfigBuilder.Append(Environment.NewLine);
                        strConfigBuilder.Append(Environment.NewLine);
                        // Each angle-bracketed name starts a data source entry giving its DBMS
                        // type, network transport, service and host.
                        strConfigBuilder.Append("<localuv>" + Environment.NewLine);
                        strConfigBuilder.Append("DBMSTYPE = UNIVERSE"+ Environment.NewLine);
                        strConfigBuilder.Append("network = TCP/IP" + Environment.NewLine);
                        strConfigBuilder.Append("service = uvserver" + Environment.NewLine);
                        strConfigBuilder.Append("host = localhost" + Environment.NewLine);
                        strConfigBuilder.Append(Environment.NewLine + Environment.NewLine);
                        strConfigBuilder.Append(Environment.NewLine + Environment.NewLine);
                        strConfigBuilder.Append("<localud>" + Environment.NewLine);
                        strConfigBuilder.Append("DBMSTYPE = UNIDATA" + Environment.NewLine);
                        strConfigBuilder.Append("network = TCP/IP" + Environment.NewLine);
                        strConfigBuilder.Append("service = udserver" + Environment.NewLine);
                        strConfigBuilder.Append("host = localhost" + Environment.NewLine);
                        strConfigBuilder.Append(Environment.NewLine + Environment.NewLine);
                        strConfigBuilder.Append(Environment.NewLine + Environment.NewLine);
                        System.IO.File.WriteAllText(strFilePathStr, strConfigBuilder.ToString());
                    }
                    
                }

                
            }
            catch (Exception ec)
            {
                // Only the message survives the rethrow; the original exception type and stack
                // trace are dropped.
                throw new InstallException(ec.Message);
            }
        }
        protected override void OnAfterUninstall(IDictionary savedState)
        {
            base.OnAfterUninstall(savedState);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
