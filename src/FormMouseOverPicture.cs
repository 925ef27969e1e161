using System.Windows.Forms;

namespace Syviza.Notification
{
    #region " Class"
    /// <summary>
    /// The bigger picture of an order line, shown beside the cursor while it is over the line's
    /// picture in the order window.
    /// </summary>
    public partial class FormMouseOverPicture : Form
    {
        public FormMouseOverPicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown without taking the focus, so the order grid keeps the mouse.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
    #endregion
}
