/*
 * Loads the data sources from the UCI configuration file into a drop-down, shows the server type
 * of the chosen one, and tries an ODBC connection with the entered user, password and account. The
 * list is read once, in the constructor. Both handlers index it by the combo's SelectedIndex, so
 * the combo items must stay in the list's order. The status label reports one of four outcomes: no
 * sources, no choice, a successful connection with its driver and server version, or the driver's
 * error message.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Windows.Forms;

namespace U2ODBC_Tester {
    public partial class Form1 : Form {
        /// <summary>
        /// Entry i describes combo item i, because the items are added from this list in order.
        /// </summary>
        private List<UciDataSourceInfo> m_lstUciDataSourceInfo;
        /// <summary>
        /// Set whenever a source is chosen and shown only in the success message; until then it
        /// holds the enum's default.
        /// </summary>
        private ServerType m_ServerType;

        public Form1() {
            InitializeComponent();
            m_lstUciDataSourceInfo = new UciConfigFileInfo().GetUciDataSourceInfo();
            foreach (UciDataSourceInfo dataSourceInfo in m_lstUciDataSourceInfo) {
                cboDataSource.Items.Add(dataSourceInfo.m_DataSourceName);
            }
            if (m_lstUciDataSourceInfo.Count == 0) {
                lblStatus.Text = "No data sources were found in the UCI configuration file.";
            }
        }

        private void cboDataSource_SelectedIndexChanged(object sender, EventArgs e) {
            // A DBMSTYPE that names neither server leaves 0.
            Enum.TryParse(m_lstUciDataSourceInfo[cboDataSource.SelectedIndex].m_ServerType, out m_ServerType);
            lblServerType.Text = m_ServerType.ToString();
        }

        private void btnTestConnection_Click(object sender, EventArgs e) {
            // SelectedIndex is -1 until a source is chosen. The DropDownList style stops free
            // text, so a selected index always names a listed source.
            if (cboDataSource.SelectedIndex < 0) {
                lblStatus.Text = "Please choose a data source.";
                return;
            }
            OdbcConnectionStringBuilder connectionBuilder = new OdbcConnectionStringBuilder();
            connectionBuilder.Driver = "U2 ODBC";
            // SERVER takes the data source name from the combo and DATABASE takes the account.
            connectionBuilder["SERVER"] = cboDataSource.Text;
            connectionBuilder["DATABASE"] = txtAccount.Text;
            connectionBuilder["UID"] = txtUserId.Text;
            connectionBuilder["PWD"] = txtPassword.Text;
            // The using block disposes the connection whether Open succeeds or throws.
            using (OdbcConnection connection = new OdbcConnection(connectionBuilder.ConnectionString)) {
                try {
                    connection.Open();
                    lblStatus.Text = "Connected to " + cboDataSource.Text + " (" + m_ServerType + ")" + Environment.NewLine
                        + "Driver: " + connection.Driver + ", server version: " + connection.ServerVersion;
                }
                catch (OdbcException ex) {
                    // Only OdbcException is shown here; any other exception leaves the handler.
                    lblStatus.Text = ex.Message;
                }
            }
        }
    }
}
