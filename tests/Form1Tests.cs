/*
 * Drives Form1 by control name against a config file chosen through the registry value UciCfgFile.
 * The static constructor points Mono's registry at the temp folder and runs the install once, so
 * every test shares that folder and its generated uci.config, which lists localuv and localud. The
 * connection test expects a driver that treats the account as a file path and reports the error
 * text it asserts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomAction_U2ODBC;
using Microsoft.Win32;
using U2ODBC_Tester;
using Xunit;

public class Form1Tests {
    /// <summary>
    /// Static, so the static constructor and all tests use the same folder.
    /// </summary>
    private static readonly string s_strTemp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";

    static Form1Tests() {
        // Mono reads MONO_REGISTRY_PATH when the registry is first touched.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", s_strTemp + "registry");
        // Runs once, before any test, and creates the Config/uci.config that the tests read.
        InstallExample.Install(s_strTemp + "U2ODBC_64bit/");
    }

    private static Form1 ShowForm(string strUciCfgFile) {
        // Written before the form is created, because Form1 loads its data sources in the
        // constructor.
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\Rocket Software\UniClient\UCI").SetValue("UciCfgFile", strUciCfgFile);
        Form1 form = new Form1();
        // The form is shown because PerformClick raises Click only on a button that can be
        // selected, which requires a visible form.
        form.Show();
        return form;
    }

    private static Control Find(Form form, string strName) {
        // Searches nested controls too; a missing name throws on [0].
        return form.Controls.Find(strName, true)[0];
    }

    [Fact]
    public void ListsDataSourcesAndShowsServerTypeOfChosenOne() {
        using (Form1 form = ShowForm(s_strTemp + "Config/uci.config")) {
            ComboBox cboDataSource = (ComboBox)Find(form, "cboDataSource");
            // The items are expected in the order the sources appear in the file.
            Assert.Equal(new[] { "localuv", "localud" }, cboDataSource.Items.Cast<string>());
            cboDataSource.SelectedIndex = 1;
            Assert.Equal("UNIDATA", Find(form, "lblServerType").Text);
        }
    }

    [Fact]
    public void TestConnectionReportsConnectedOrTheDriversError() {
        using (Form1 form = ShowForm(s_strTemp + "Config/uci.config")) {
            Button btnTestConnection = (Button)Find(form, "btnTestConnection");
            Control lblStatus = Find(form, "lblStatus");
            btnTestConnection.PerformClick();
            Assert.Equal("Please choose a data source.", lblStatus.Text);

            ((ComboBox)Find(form, "cboDataSource")).SelectedIndex = 0;
            // The temp folder exists, so the first attempt is expected to connect. The folder none
            // does not exist, so the second is expected to fail.
            Find(form, "txtAccount").Text = s_strTemp + "account.db";
            btnTestConnection.PerformClick();
            Assert.StartsWith("Connected to localuv (UNIVERSE)", lblStatus.Text);

            Find(form, "txtAccount").Text = s_strTemp + "none/account.db";
            btnTestConnection.PerformClick();
            Assert.Contains("[SQLite]connect failed", lblStatus.Text);
        }
    }

    [Fact]
    public void DbmsTypeLineWithSecondEqualsSignLeavesNoDataSources() {
        string strUciCfgFile = s_strTemp + "second_equals.config";
        // The line becomes DBMSTYPE = UNIDATA = 2. The test expects that single line to leave no
        // data sources at all, not just to drop localud.
        File.WriteAllText(strUciCfgFile, File.ReadAllText(s_strTemp + "Config/uci.config").Replace("UNIDATA", "UNIDATA = 2"));
        using (Form1 form = ShowForm(strUciCfgFile)) {
            Assert.Empty(((ComboBox)Find(form, "cboDataSource")).Items);
            Assert.Equal("No data sources were found in the UCI configuration file.", Find(form, "lblStatus").Text);
        }
    }
}
