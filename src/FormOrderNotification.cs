/*
 * Polls the server for the pending order lines of the saved location, turns every item of every
 * returned order into one row of a shared BindingList that the grid shows, then fills in each
 * row's picture in the background. The user checks rows and accepts or rejects them. Each push
 * ends with a fresh pull, so handled lines drop out of the list. A second timer shows the hidden
 * window again while lines are still pending. The pulling flag, reminderIndex and the orders list
 * are shared by the pull, reminder and push paths, which all run on the UI thread. The constructor
 * that takes the dependencies must be used, because every pull and push goes through them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Syviza.Notification.Data;
using Syviza.Notification.Helper;
using Syviza.Notification.Interface;
using Syviza.Notification.Properties;
using Syviza.Notification.ViewModel;

namespace Syviza.Notification
{
    #region " Class"
    /// <summary>
    /// Lists the pending order lines of the saved location and pushes the accepted and rejected
    /// ones back. Created once by Notify, then hidden and shown again.
    /// </summary>
    public partial class FormOrderNotification : Form
    {
        /// <summary>
        /// Set before the first await and cleared in finally, so a timer tick, Load, reset or a
        /// pull after a push that arrives while a pull is in flight returns at once.
        /// </summary>
        private bool pulling;
        /// <summary>
        /// Index into configuration.ReminderValue. It moves up by one each time the reminder fires
        /// and goes back to 0 when the list empties.
        /// </summary>
        private int reminderIndex;
        /// <summary>
        /// PNG bytes of the noimage resource, filled on first use by NoImage and then shared by
        /// every row that has no picture.
        /// </summary>
        private byte[] noImage;

        #region " Constructure"
        public FormOrderNotification()
        {
            InitializeComponent();
        }

        public FormOrderNotification(HttpRequest httpRequest, IConfiguration configuration, AppSetting appSetting, ILog logger) : this()
        {
            this.httpRequest = httpRequest;
            this.configuration = configuration;
            this.appSetting = appSetting;
            this.logger = logger;
            // The setting is in seconds and the timer counts milliseconds, so 30 becomes 30000. A
            // setting below 1 makes the Interval setter throw.
            this.timer.Interval = configuration.OrderPullInterval * 1000;
            // The grid stays bound to this one list object; pulls change only its contents.
            this.dgvOrders.DataSource = orders;
        }
        #endregion

        #region " Pull"
        /// <summary>
        /// Empties the list and pulls the orders of the saved location at once.
        /// </summary>
        public async void reset()
        {
            // Clearing first leaves BindOrders nothing to carry over, so no check mark or picture
            // survives the reset, and any line that comes back counts as new and brings the window
            // up.
            orders.Clear();
            await PullOrders();
        }

        private async void Timer_Tick(object sender, EventArgs e)
        {
            await PullOrders();
        }

        private async void FormOrderNotification_Load(object sender, EventArgs e)
        {
            await PullOrders();
        }

        /// <summary>
        /// A pull that is still waiting for the server, or for its message to be closed, makes
        /// the next one skip.
        /// </summary>
        private async Task PullOrders()
        {
            if (pulling) return;
            pulling = true;
            try
            {
                OrderResponse response = await httpRequest.OrdePull(new OrderPullRequest { OrderLocation = appSetting.LocationCode });
                // Convert.ToInt32 gives 0 for a null code and throws FormatException for text that
                // is not a number; the catch below reports that.
                int responseCode = Convert.ToInt32(response.ResponseCode);
                // Success rebuilds the list, NoRecordFound empties it, and any other code leaves
                // the list as it was and shows the server's message.
                if (responseCode == (int)Constants.Response.Success)
                    BindOrders(response);
                else if (responseCode == (int)Constants.Response.NoRecordFound)
                    orders.Clear();
                else
                    MessageBox.Show(response.ResponseMessage, "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            finally
            {
                // Cleared even after an exception, so the next tick can pull again.
                pulling = false;
            }
            // Runs after every attempt, failed ones too, so the count and the reminder follow
            // whatever the list now holds.
            lblOrders.Text = "Pending Order(s) : " + orders.Count;
            SetReminder();
        }

        /// <summary>
        /// One row for every item of every order. Rows the list held already keep their check
        /// mark and picture; a line the list did not hold brings the window to the front.
        /// </summary>
        private void BindOrders(OrderResponse response)
        {
            var held = new Dictionary<string, OrderVM>();
            // Key is order and line, for example "A1|2". If two rows share a key, the later one
            // wins.
            orders.ToList().ForEach(x => held[x.OrderNo + "|" + x.LineNumber] = x);
            bool newLines = false;

            // Events are switched off so the grid does not redraw on every Clear and Add;
            // ResetBindings below makes it read the whole list once.
            orders.RaiseListChangedEvents = false;
            orders.Clear();
            // OrderList is a sequence of dictionaries, and SelectMany flattens the orders held in
            // all of them into one sequence.
            foreach (OrderList order in response.OrderList.SelectMany(x => x.Values))
            {
                for (int i = 0; i < order.Items.Length; i++)
                {
                    // Order fields are copied first, then the item's fields onto the same row.
                    var row = (OrderVM)appSetting.CopyProperties(order, new OrderVM());
                    appSetting.CopyProperties(order.Items[i], row);
                    // Id is the 1-based position in the whole rebuilt list. DisplayLineNumber is
                    // 1-based within its order, while LineNumber keeps the server's Lineno, so the
                    // second item of an order shows "2" whatever its Lineno is.
                    row.Id = orders.Count + 1;
                    row.LineNumber = order.Items[i].Lineno;
                    row.ChannelName = order.OrderSourceName;
                    row.IsGiftWrap = order.IsGiftwrap;
                    row.Country = order.ShipCountry;
                    row.DisplayLineNumber = (i + 1).ToString();
                    // Blank parts are dropped: "12 Main St", null, "", "Pune", "MH", "411001"
                    // gives "12 Main St, Pune, MH, 411001".
                    row.Address = string.Join(", ", new[] { order.ShipAddress1, order.ShipAddress2, order.ShipAddress3, order.ShipCity, order.ShipState, order.ShipPincode }
                        .Where(x => !string.IsNullOrWhiteSpace(x)));

                    OrderVM old;
                    // A line that was already held keeps the user's check mark and its fetched
                    // picture, so a tick neither unchecks it nor downloads the picture again.
                    if (held.TryGetValue(row.OrderNo + "|" + row.LineNumber, out old))
                    {
                        row.CheckBoxColumn = old.CheckBoxColumn;
                        row.Image = old.Image;
                    }
                    else
                        newLines = true;
                    orders.Add(row);
                }
            }
            orders.RaiseListChangedEvents = true;
            orders.ResetBindings();

            // Only a key that was not held before raises the window. Lines that vanish or stay the
            // same do not.
            if (newLines)
            {
                Show();
                Activate();
            }
            // Not awaited, so the label and reminder update before any picture arrives.
            LoadImages();
        }

        /// <summary>
        /// A line without a picture, or whose picture cannot be had, shows the noimage resource.
        /// </summary>
        private async void LoadImages()
        {
            // Works on a snapshot, so a rebind during one of the awaits cannot break the
            // enumeration. Pictures are fetched one after another.
            foreach (OrderVM row in orders.Where(x => x.Image == null).ToList())
            {
                byte[] image = null;
                if (!string.IsNullOrEmpty(row.ImageUrl))
                {
                    try
                    {
                        image = await httpRequest.GetSkumage(row.ImageUrl);
                    }
                    catch (Exception ex)
                    {
                        // A failure is only logged. The row still gets the placeholder, and
                        // because its Image is no longer null, later pulls do not try it again.
                        if (logger.IsWarnEnabled) logger.Warn("No picture for " + row.Sku, ex);
                    }
                }
                // A null result from GetSkumage also falls back to the placeholder.
                row.Image = image ?? NoImage;
            }
        }

        private byte[] NoImage
        {
            get
            {
                if (noImage == null)
                {
                    using (var stream = new MemoryStream())
                    {
                        Resources.noimage.Save(stream, ImageFormat.Png);
                        noImage = stream.ToArray();
                    }
                }
                return noImage;
            }
        }
        #endregion

        #region " Reminder"
        /// <summary>
        /// While lines are pending and the window is hidden, the reminder shows it again after the
        /// next of the configured intervals; the last one repeats.
        /// </summary>
        private void SetReminder()
        {
            if (orders.Count == 0) reminderIndex = 0;
            // A visible window or an empty list needs no reminder, so any countdown is stopped.
            if (Visible || orders.Count == 0)
            {
                timerReminder.Enabled = false;
                return;
            }
            // A running countdown is left alone. Otherwise every pull tick would restart it, and
            // with a pull interval shorter than the reminder it would never fire.
            if (timerReminder.Enabled) return;

            int[] minutes = configuration.ReminderValue;
            // The last value repeats. With {5, 15, 60} the waits are 5, 15, 60, 60, ... minutes; 5
            // gives 300000 ms. The array must hold at least one value.
            timerReminder.Interval = minutes[Math.Min(reminderIndex, minutes.Length - 1)] * 60 * 1000;
            timerReminder.Enabled = true;
        }

        private void TimerReminder_Tick(object sender, EventArgs e)
        {
            // Turned off and advanced before Show. Show raises VisibleChanged, where SetReminder
            // sees the window visible and keeps the timer off until the window is hidden again.
            timerReminder.Enabled = false;
            reminderIndex++;
            Show();
            Activate();
        }

        private void FormOrderNotification_VisibleChanged(object sender, EventArgs e)
        {
            // Fires on both Show and Hide, so hiding the window is what starts the next countdown.
            SetReminder();
        }
        #endregion

        #region " Accept / Reject"
        private async void BtnAccept_Click(object sender, EventArgs e)
        {
            List<OrderVM> selected = CheckedOrders();
            if (selected == null) return;

            var orderPush = new OrderPush();
            // Accepted lines are sent with ack type "1"; rejected lines use "2".
            selected.ForEach(x => orderPush.Orders.Add(PushDetail(x.OrderNo, x.LineNumber, x.Extlineno, x.OrderQty, "1")));
            await PushOrders(orderPush);
        }

        private async void BtnReject_Click(object sender, EventArgs e)
        {
            List<OrderVM> selected = CheckedOrders();
            if (selected == null) return;

            var orderPush = new OrderPush();
            try
            {
                // Reason codes are fetched each time Reject is pressed. A failing code stops
                // before the dialog opens.
                LookupResponse reasons = httpRequest.getResonCodes();
                if (Convert.ToInt32(reasons.ResponseCode) != (int)Constants.Response.Success)
                {
                    MessageBox.Show(reasons.ResponseMessage, "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                List<RejectOrderVM> rows = selected.Select(x => new RejectOrderVM
                {
                    OrderNo = x.OrderNo,
                    LineNumber = x.LineNumber,
                    DisplayLineNumber = x.DisplayLineNumber,
                    Qty = x.OrderQty,
                    Extlineno = x.Extlineno
                }).ToList();

                using (var rejectForm = new FormRejectOrder(rows, reasons.ResponseDetails))
                {
                    // Cancelling the dialog sends nothing and leaves the rows checked.
                    if (rejectForm.ShowDialog(this) != DialogResult.OK) return;

                    foreach (RejectOrderVM row in rows)
                    {
                        OrderPushDetail detail = PushDetail(row.OrderNo, row.LineNumber, row.Extlineno, row.Qty, "2");
                        // The dialog gives one reason code for all lines, but a separate rejection
                        // text for each line.
                        detail.reasonCode = rejectForm.ReasonCode;
                        detail.RejectionReason = row.RejectionReason;
                        orderPush.Orders.Add(detail);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return;
            }
            // Outside the try, because PushOrders reports its own failures.
            await PushOrders(orderPush);
        }

        /// <summary>
        /// The checked rows, or null after a warning when none is checked.
        /// </summary>
        private List<OrderVM> CheckedOrders()
        {
            // Commits a cell still in edit, so its check mark is in the list before the list is
            // read.
            dgvOrders.EndEdit();
            List<OrderVM> selected = orders.Where(x => x.CheckBoxColumn).ToList();
            if (selected.Count > 0) return selected;

            MessageBox.Show("Please select order line(s)", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }

        private OrderPushDetail PushDetail(string orderNo, string lineNumber, string extlineno, string qty, string ackType)
        {
            // User and location are read from appSetting at the moment of the push.
            return new OrderPushDetail
            {
                OrderNo = orderNo,
                OrderLineno = lineNumber,
                Extlineno = extlineno,
                Qty = qty,
                User = appSetting.AppOwner,
                OrderLocation = appSetting.LocationCode,
                AckType = ackType
            };
        }

        /// <summary>
        /// Shows the server's result for each line, then pulls the list again.
        /// </summary>
        private async Task PushOrders(OrderPush orderPush)
        {
            try
            {
                OrderPushResponse response = await httpRequest.OrdePush(orderPush);
                if (Convert.ToInt32(response.ResponseCode) == (int)Constants.Response.Success)
                    MessageBox.Show(string.Join(Environment.NewLine, response.ResponseDetails.Select(x => string.Format("Order {0} line {1} : {2} {3}", x.OrderNo, x.OrderLineno, x.Status, x.Remarks))),
                        "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(response.ResponseMessage, "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            // Pulls after success or failure alike, so accepted or rejected lines leave the list.
            await PullOrders();
        }

        /// <summary>
        /// A server that cannot be reached is only reported; any other failure is logged too.
        /// getResonCodes blocks on its task, so its failures arrive wrapped.
        /// </summary>
        private void ShowError(Exception ex)
        {
            // Only one level of InnerException is checked. That level is enough for the exception
            // wrapped by a blocking wait on a task.
            if (ex is HttpRequestException || ex.InnerException is HttpRequestException)
                MessageBox.Show(Constants.GateWayTimeOutMessage, "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
            {
                MessageBox.Show(Constants.ErrorMessage, "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (logger.IsErrorEnabled) logger.Error(ex);
            }
        }
        #endregion

        #region " Grid"
        /// <summary>
        /// A check mark is committed at once, so the buttons see it without leaving the cell.
        /// </summary>
        private void DgvOrders_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Writes the check mark into its OrderVM at once, instead of when the cell loses
            // focus.
            if (dgvOrders.IsCurrentCellDirty) dgvOrders.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// A picture that has not arrived yet is drawn as an empty cell.
        /// </summary>
        private void DgvOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Marking the null as formatted stops the grid from putting an image of its own in its
            // place.
            if (e.ColumnIndex == colImage.Index && e.Value == null) e.FormattingApplied = true;
        }

        private void DgvOrders_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colImage.Index) return;

            // The cast holds because every row is bound to an OrderVM from the orders list.
            var row = (OrderVM)dgvOrders.Rows[e.RowIndex].DataBoundItem;
            if (row.Image == null) return;

            // The Bitmap copy lets the stream and the decoded image be disposed; an image from
            // Image.FromStream needs its stream kept open.
            using (var stream = new MemoryStream(row.Image))
            using (Image image = Image.FromStream(stream))
                hoverZoom.skuImage.Image = new Bitmap(image);
            hoverZoom.lblSku.Text = row.Sku;
            // Placed 20 pixels right of and below the cursor, so a cursor at (400, 300) puts the
            // window at (420, 320).
            hoverZoom.Location = new Point(Cursor.Position.X + 20, Cursor.Position.Y + 20);
            hoverZoom.Show();
        }

        private void DgvOrders_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            hoverZoom.Hide();
        }
        #endregion

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Both the minimize and close buttons use this handler. Hiding keeps the list and both
            // timers.
            Hide();
        }

        private void FormOrderNotification_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window, so the same instance keeps its list and timers.
            e.Cancel = true;
            this.Hide();
        }
    }
    #endregion
}
