/*
 * Grid row for rejecting an order line. Rejection Remarks is the only editable column, and
 * LineNumber appears under a blank header.
 */
using System.ComponentModel;

namespace Syviza.Notification.ViewModel
{
    public class RejectOrderVM
    {
        public RejectOrderVM()
        {
        }

        [DisplayName("Order No")]
        [ReadOnly(true)]
        public string OrderNo { get; set; }

        [DisplayName(" ")]
        [ReadOnly(true)]
        public string LineNumber { get; set; }

        [DisplayName("Line number")]
        [ReadOnly(true)]       
        public string DisplayLineNumber { get; set; }

        /// <summary>
        /// ReadOnly(false) makes this the one column the user can type into.
        /// </summary>
        [DisplayName("Rejection Remarks")]
        [ReadOnly(false)]
        public string RejectionReason { get; set; }

        [ReadOnly(true)]
        public string Qty { get; set; }

        [ReadOnly(true)]
        public string Extlineno { get; set; }

    }
}
