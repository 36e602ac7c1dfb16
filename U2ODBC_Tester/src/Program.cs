/*
 * Finds the UniClient UCI configuration file through a path stored in the local-machine registry,
 * then scans it for data source names and their DBMSTYPE values. UciConfigFileInfo picks the
 * registry key in its constructor, and GetUciDataSourceInfo reads the file and pairs the two kinds
 * of lines into UciDataSourceInfo objects. Program starts the Windows Forms application with
 * Form1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using Microsoft.Win32;
using System.IO;

namespace U2ODBC_Tester {
    class UciConfigFileInfo {
        /// <summary>
        /// On a 64-bit operating system the constructor uses the Wow6432Node root, and otherwise
        /// the plain root.
        /// </summary>
        private const string m_strRootKey64 = @"SOFTWARE\Rocket Software";
        private const string m_strRootKey32 = @"SOFTWARE\Wow6432Node\Rocket Software";

        internal bool Is64BitOperatingSystem {
            get { return System.Environment.Is64BitOperatingSystem; }
        }

        private string m_strUniClient = @"UniClient\UCI";
        /// <summary>
        /// Set once by the constructor and read by GetUciDataSourceInfo.
        /// </summary>
        private string m_strInstalledProductsKey = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public UciConfigFileInfo() {
            // Assign the registry key based on 32- or 64-bit OS
            if (Is64BitOperatingSystem) {
                // Get the value of the registry key.
                m_strInstalledProductsKey = m_strRootKey32 + @"\" + m_strUniClient;
            }
            else {
                // Get the value of the registry key from the Registry (32-bit).
                m_strInstalledProductsKey = m_strRootKey64 + @"\" + m_strUniClient;
            }
        }

        /// <summary>
        /// Reads the UCI configuration file and returns its data sources and server types.
        /// </summary>
        internal List<UciDataSourceInfo> GetUciDataSourceInfo() {
            List<UciDataSourceInfo> lstUciDataSourceInfo = new List<UciDataSourceInfo>();
            List<string> lstItemsAll = new List<string>();
            List<string> lstServerTypeAll = new List<string>();

            try {
                string strUciCfgFile = string.Empty;
                // If the key is absent, the path stays empty, no file is read, and the result is
                // an empty list.
                using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(m_strInstalledProductsKey)) {
                    if (localKey != null) {
                        strUciCfgFile = (string)localKey.GetValue("UciCfgFile");
                    }
                }

                if (!string.IsNullOrEmpty(strUciCfgFile)) {
                    if (File.Exists(strUciCfgFile)) {
                        var lines = File.ReadLines(strUciCfgFile);
                        foreach (String sLine in lines) {
                            string strReturnLine = sLine; // do this because a foreach loop and a modified collection may generate an exception
                            // If the Key (Entry Name) is embedded in <>, then extract line
                            if (strReturnLine.Contains("<")) {
                                strReturnLine = strReturnLine.Replace("<", "");
                                strReturnLine = strReturnLine.Replace(">", "");
                                lstItemsAll.Add(strReturnLine);
                            }
                            else if (strReturnLine.Contains("DBMSTYPE")) {
                                // For example, "DBMSTYPE = UNIDATA" splits into "DBMSTYPE " and "
                                // UNIDATA", giving "UNIDATA". A line with more than one "=" is
                                // skipped.
                                string[] strDbmsTypeLines = strReturnLine.Split('=');
                                if (strDbmsTypeLines != null && strDbmsTypeLines.Length == 2) {
                                    string strDbmsType = strDbmsTypeLines[1];
                                    strDbmsType = strDbmsType.Replace(" ", string.Empty);
                                    lstServerTypeAll.Add(strDbmsType);
                                }
                            }
                        }
                    }
                }
                
                // Names and types are matched only by position: the first name gets the first
                // type, and so on. If the counts differ, nothing is paired and the list stays
                // empty.
                if (lstItemsAll.Count == lstServerTypeAll.Count) {
                    int iIndex = 0;
                    foreach (String sLine in lstItemsAll) {
                        UciDataSourceInfo uciDataSourceInfo = new UciDataSourceInfo();
                        uciDataSourceInfo.m_DataSourceName = sLine;
                        uciDataSourceInfo.m_ServerType = lstServerTypeAll[iIndex++];
                        lstUciDataSourceInfo.Add(uciDataSourceInfo);
                    }
                }
            }
            catch (Exception) {
            }
            return lstUciDataSourceInfo;


        }
    }

    /// <summary>
    /// A plain holder for one data source name and its server type.
    /// </summary>
    class UciDataSourceInfo {
        private string m_strDataSourceName;
        private string m_strServerType;

        public string m_DataSourceName {
            get { return m_strDataSourceName; }
            set { m_strDataSourceName = value; }
        }

        public string m_ServerType {
            get { return m_strServerType; }
            set { m_strServerType = value; }
        }

    }

    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            // Both settings must come before any window is created;
            // SetCompatibleTextRenderingDefault throws if called later. Run blocks until Form1
            // closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
