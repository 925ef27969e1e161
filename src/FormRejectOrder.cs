using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syviza.Notification.Data;
using Syviza.Notification.ViewModel;

namespace Syviza.Notification
{
    #region " Class"
    /// <summary>
    /// Takes a remark for each order line to reject and one reason for all of them.
    /// </summary>
    public partial class FormRejectOrder : Form
    {
        #region " Constructure"
        public FormRejectOrder()
        {
            InitializeComponent();
        }

        public FormRejectOrder(List<RejectOrderVM> rows, LookupResponseDetail[] reasons) : this()
        {
            dgvReject.DataSource = new BindingList<RejectOrderVM>(rows);

            // The key "0" is the placeholder entry and counts as no reason chosen.
            var reasonCodes = new Dictionary<string, string> { { "0", "--Select Reason--" } };
            foreach (LookupResponseDetail reason in reasons)
                reasonCodes[reason.KeyCode] = reason.Description;
            cmbReason.DataSource = new BindingSource(reasonCodes, null);
            cmbReason.DisplayMember = "Value";
            cmbReason.ValueMember = "Key";
        }
        #endregion

        /// <summary>
        /// The key code of the chosen reason.
        /// </summary>
        public string ReasonCode
        {
            get { return cmbReason.SelectedItem == null ? "0" : ((KeyValuePair<string, string>)cmbReason.SelectedItem).Key; }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            dgvReject.EndEdit();
            if (ReasonCode.Equals("0"))
            {
                MessageBox.Show("Please select reason", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
    #endregion
}
