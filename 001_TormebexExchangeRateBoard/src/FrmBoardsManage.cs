/*
 * Lets the user edit a list of boards, each an address paired with a name, and stores the list as
 * a single "Boards" value in Data.xml. The constructor builds the controls and then loads the
 * saved pairs into the grid. The add buttons build each address from an optional IP prefix plus a
 * number from 0 to 255, and skip any address already in the grid. Additions and deletions stay in
 * the grid until Save writes every row back.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tormebex.Utils;

namespace Tormebex.ExchangeRateBoard
{
    public partial class FrmBoardsManage : Form
    {
        private string _strXmlFile = "Data.xml";
        public FrmBoardsManage()
        {
            InitializeComponent();
            InitData();
        }

        #region Methods

        private bool AddressExists(string address)
        {
            return dgvAddBoards.Rows.Cast<DataGridViewRow>().Any(row => row.Cells["Address"].Value.ToString() == address);
        }

        private void InitData()
        {
            XmlFiles xml = new XmlFiles(_strXmlFile);
            string strBoardsInfo = xml.GetValue("Boards");
            // In TCP/IP mode the prefix controls are shown and checked. In any other mode they are
            // hidden and unchecked, so addresses become bare numbers.
            if (FrmMain._CommunicationMode == FrmMain.CommunicationMode.Tcpip)
            {
                cbIsIPAddress.Visible = tbStartIP.Visible = cbIsIPAddress.Checked = true;
            }
            else
            {
                cbIsIPAddress.Visible = tbStartIP.Visible = cbIsIPAddress.Checked = false;
            }

            if (string.IsNullOrEmpty(strBoardsInfo))
            {
                Language.LoadLanguage(this);
                return;
            }
            string[] arrBoardsInfo = strBoardsInfo.Split(new[] { ',', ';' });
            foreach (string info in arrBoardsInfo)
            {
                string[] arrBoardInfo = info.Split(new[] { ':' });
                if (arrBoardInfo.Length == 2)
                {
                    dgvAddBoards.Rows.Add(arrBoardInfo);
                }
            }

            Language.LoadLanguage(this);
        }

        #endregion

        private void btnAddOne_Click(object sender, EventArgs e)
        {
            string startIP = tbStartIP.Text;
            if (!cbIsIPAddress.Checked)
                startIP = "";
            string address = $"{startIP}{numAddress.Value}";
            if (AddressExists(address))
                return;
            dgvAddBoards.Rows.Add(new object[] { address, tbBoardName.Text });
        }

        private void btnMultiAdd_Click(object sender, EventArgs e)
        {
            string startIP = tbStartIP.Text;
            if (!cbIsIPAddress.Checked)
                startIP = "";
            // The range includes both ends. If the start is greater than the end, nothing is
            // added. Each new row gets the default name "{i}#Board".
            for (int i = (int)numStartAddress.Value; i <= (int)numEndAddress.Value; i++)
            {
                string address = $"{startIP}{i}";
                if (AddressExists(address))
                    continue;
                dgvAddBoards.Rows.Add(new object[] { address, $"{i}#Board" });
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvAddBoards.SelectedRows)
            {
                dgvAddBoards.Rows.Remove(row);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            dgvAddBoards.Rows.Clear();
        }

        private void Save()
        {
            string strBoardsInfo = "";
            foreach (DataGridViewRow row in dgvAddBoards.Rows)
            {
                // Each row ends with ';', so two rows give "3:A;4:B;". This is the format that
                // InitData parses.
                strBoardsInfo += $"{row.Cells["Address"].Value}:{row.Cells["BoardName"].Value};";
            }
            XmlFiles xml = new XmlFiles(_strXmlFile);
            xml.SetValue("Boards", strBoardsInfo);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void cbIsIPAddress_CheckedChanged(object sender, EventArgs e)
        {
            tbStartIP.Enabled = cbIsIPAddress.Checked;
        }
    }
}
#pragma warning restore 1591
