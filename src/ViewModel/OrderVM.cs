using System.ComponentModel;
using System.Drawing;

namespace Syviza.Notification.ViewModel
{
    public class OrderVM : INotifyPropertyChanged
    {
        private bool _checkBoxColumn;
        private byte[] _image;

        public OrderVM()
        {
        }

        [Browsable(false)]
        public int Id { get; set; }

        /// <summary>
        /// The single-space display name gives the check box column a blank header.
        /// </summary>
        [DisplayName(" ")]
        public bool CheckBoxColumn { get => _checkBoxColumn; set { _checkBoxColumn = value; NotifyPropertyChanged("CheckBoxColumn"); } }

        [DisplayName("Order No")]
        [ReadOnly(true)]
        public string OrderNo { get; set; }

        [DisplayName("Line number")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string LineNumber { get; set; }

        /// <summary>
        /// Country and ShipCountry share the header Country; both are hidden.
        /// </summary>
        [DisplayName("Country")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string Country { get; set; }

        [DisplayName("IsGiftWrap")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string IsGiftWrap { get; set; }

        /// <summary>
        /// Visible counterpart of the hidden LineNumber, with the same header text.
        /// </summary>
        [DisplayName("Line number")]
        [ReadOnly(true)]
        public string DisplayLineNumber { get; set; }

        [DisplayName("Extlineno")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string Extlineno { get; set; }

        [DisplayName("Channel Name")]
        [ReadOnly(true)]
        public string ChannelName { get; set; }

        [DisplayName("Order Amount")]
        [ReadOnly(true)]
        public string OrderAmount { get; set; }

        [DisplayName("COD/Prepaid")]
        [ReadOnly(true)]
        public string PaymentMethod { get; set; }

        [DisplayName("Sku Code")]
        [ReadOnly(true)]
        public string Sku { get; set; }

        [DisplayName("Sku Name")]
        [ReadOnly(true)]
        public string SkuName { get; set; }

        [DisplayName("Qty")]
        [ReadOnly(true)]
        public string OrderQty { get; set; }
       
        /// <summary>
        /// Held as bytes. The setter notifies, so assigning the bytes after the row is bound
        /// updates the grid.
        /// </summary>
        [DisplayName("Image")]
        [ReadOnly(true)]
        public byte[] Image { get => _image; set { _image = value; NotifyPropertyChanged("Image"); } }

        /// <summary>
        /// Hidden address kept with the row; nothing in this type loads it into Image.
        /// </summary>
        [DisplayName("ImageUri")]
        [Browsable(false)]
        [ReadOnly(true)]
        public string ImageUrl { get; set; }        
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when there are no subscribers. The name is passed as a literal, so it must
        /// be changed along with the property.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// This and the shipping and contact fields below are all hidden and read-only: carried on
        /// the row but never shown as columns.
        /// </summary>
        [DisplayName("Name")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string CustomerName { get; set; }

        [DisplayName("Address1")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipAddress1 { get; set; }

        [DisplayName("Address2")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipAddress2 { get; set; }

        [DisplayName("Address3")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipAddress3 { get; set; }

        [DisplayName("City")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipCity { get; set; }

        [DisplayName("State")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipState { get; set; }

        [DisplayName("Country")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipCountry { get; set; }

        [DisplayName("Pincode")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipPincode { get; set; }

        [DisplayName("Phone1")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipPhone1 { get; set; }

        [DisplayName("Phone2")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipPhone2 { get; set; }

        [DisplayName("Email 1")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipEmail1 { get; set; }

        [DisplayName("Email 2")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string ShipEmail2 { get; set; }

        [DisplayName("Address")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string Address { get; set; }

        [DisplayName("landmark")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string landmark { get; set; }

    }
}
