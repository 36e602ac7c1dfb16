/*
 * Runs the install example against a fresh random temp folder and checks the uci.config written to
 * a Config folder that sits beside the install folder, including the cases where nothing is
 * written or the install fails.
 */
using System;
using System.Configuration.Install;
using System.IO;
using CustomAction_U2ODBC;
using Xunit;

public class CustomActionTests {
    /// <summary>
    /// Each test gets its own folder, because xUnit makes a new instance per test.
    /// </summary>
    private string m_strTemp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";

    [Fact]
    public void WritesUciConfigInConfigFolderBesideInstallFolder() {
        // With m_strTemp = T/, TARGETDIR T/U2ODBC_64bit/ leads to T/Config/uci.config.
        InstallExample.Install(m_strTemp + "U2ODBC_64bit/");
        string strConfig = File.ReadAllText(m_strTemp + "Config/uci.config");
        Assert.Contains("<localuv>" + Environment.NewLine + "DBMSTYPE = UNIVERSE", strConfig);
        Assert.Contains("<localud>" + Environment.NewLine + "DBMSTYPE = UNIDATA", strConfig);
    }

    [Fact]
    public void LeavesExistingFolderAndMissingTargetDirAloneAndReportsFailure() {
        // A Config folder that already exists means no config file is written.
        Directory.CreateDirectory(m_strTemp + "Config");
        InstallExample.Install(m_strTemp + "U2ODBC_64bit/");
        Assert.False(File.Exists(m_strTemp + "Config/uci.config"));

        // A null TARGETDIR returns without throwing.
        InstallExample.Install(null);

        Directory.Delete(m_strTemp + "Config");
        // A file named Config, where the folder would go, makes the install throw
        // InstallException.
        File.WriteAllText(m_strTemp + "Config", "");
        Assert.Throws<InstallException>(() => InstallExample.Install(m_strTemp + "U2ODBC_64bit/"));
    }
}
