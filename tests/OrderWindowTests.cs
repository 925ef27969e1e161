/*
 * Tests the order window against a BackOfficeServer that ProgramTest starts for each test.
 * Handlers are called by name through Ui, and message boxes and dialogs are answered through
 * ModalAnswers. Each test first calls ShowOrders, which saves settings, starts the program and
 * waits for the expected lines and their pictures. The tests then check pulled fields, the picture
 * zoom, the reminder timer, accept and reject pushes, and error messages, using the form and
 * orders fields shared by ShowOrders and Line.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Syviza.Notification.ViewModel;

namespace Syviza.Notification.Tests
{
    /// <summary>
    /// The order window, as the tray's "Show Order(s)" opens it, against the back-office stand-in.
    /// </summary>
    public class OrderWindowTests : ProgramTest
    {
        /// <summary>
        /// Records each message box text the window shows during a test, in order, and passes any
        /// other modal dialog to OnForm.
        /// </summary>
        private ModalAnswers answers;
        private FormOrderNotification form;
        private IList<OrderVM> orders;

        [SetUp]
        public void Answer()
        {
            answers = new ModalAnswers();
        }

        [TearDown]
        public void CloseAnswers()
        {
            answers.Dispose();
        }

        /// <summary>
        /// Lines and pictures may still be arriving when ShowForm returns, so this pumps messages
        /// until the list holds exactly the given number of rows and every row has an image. With
        /// zero lines, All on the empty list is true and only the count matters.
        /// </summary>
        private void ShowOrders(string apiKey, string locationCode, int lines)
        {
            SaveSettings("storeadmin", apiKey, "ORG1", locationCode, "560001");
            Start();
            notify.ShowForm("orderMenu");
            form = notify.OrderForm;
            // The private list is read once, so the later waits for a new pull watch this same
            // list object.
            orders = Ui.Field<IList<OrderVM>>(form, "orders");
            Ui.WaitFor(() => orders.Count == lines && orders.All(x => x.Image != null), lines + " lines with pictures");
        }

        private OrderVM Line(string sku)
        {
            return orders.Single(x => x.Sku == sku);
        }

        [Test]
        public void PullListsPendingLinesOfLocationWithPictures()
        {
            ShowOrders("key-1234", "LOC1", 5);
            CollectionAssert.AreEqual(new[] { "SO1001/11/1", "SO1001/12/2", "SO1002/21/1", "SO1003/31/1", "SO1003/32/2" },
                orders.Select(x => x.OrderNo + "/" + x.LineNumber + "/" + x.DisplayLineNumber));

            OrderVM gift = Line("GIFT-CARD");
            Assert.AreEqual(new[] { "Marketplace", "Y", "India", "7 Hill Street, Bengaluru, Karnataka, 560003", "Ravi Kumar", "1" },
                new[] { gift.ChannelName, gift.IsGiftWrap, gift.Country, gift.Address, gift.CustomerName, gift.OrderQty });

            // A line without a usable picture is expected to carry the noimage resource, so that
            // resource is encoded as PNG here for a byte comparison.
            byte[] noImage;
            using (var stream = new MemoryStream())
            {
                Properties.Resources.noimage.Save(stream, ImageFormat.Png);
                noImage = stream.ToArray();
            }
            // This picture must match, byte for byte, the file in the test directory's images
            // folder, which the server was given as its root.
            Assert.AreEqual(File.ReadAllBytes(Path.Combine(TestContext.CurrentContext.TestDirectory, "images", "shirt-blue.png")), Line("SHIRT-BLUE-M").Image);
            Assert.AreEqual(noImage, gift.Image, "no picture");
            Assert.AreEqual(noImage, Line("CAP-BLACK").Image, "a picture that can't be had");
        }

        [Test]
        public void PictureIsZoomedWithItsSkuWhileMouseIsOverIt()
        {
            ShowOrders("key-1234", "LOC1", 5);
            DataGridView grid = Ui.Field<DataGridView>(form, "dgvOrders");
            int column = grid.Columns["colImage"].Index;
            int row = orders.IndexOf(Line("SHIRT-RED-L"));

            // Calls the handler directly with the image column and this line's row, as the grid
            // does on mouse entry.
            Ui.Click(form, "DgvOrders_CellMouseEnter", new DataGridViewCellEventArgs(column, row));
            Assert.IsTrue(form.hoverZoom.Visible);
            Assert.AreEqual("SHIRT-RED-L", form.hoverZoom.lblSku.Text);
            Assert.AreEqual(200, form.hoverZoom.skuImage.Image.Width);

            Ui.Click(form, "DgvOrders_CellMouseLeave", new DataGridViewCellEventArgs(column, row));
            Assert.IsFalse(form.hoverZoom.Visible);
        }

        [Test]
        public void ReminderShowsHiddenWindowAfterEachIntervalInTurnAndRepeatsLast()
        {
            ShowOrders("key-1234", "LOC1", 5);
            var minutes = new List<int>();
            // Four rounds collect the reminder's intervals: 5, 10 and 30 minutes, then 30 again
            // because the last one repeats.
            for (int i = 0; i < 4; i++)
            {
                form.Hide();
                Assert.IsTrue(form.timerReminder.Enabled);
                // Interval is in milliseconds, so dividing by 60000 gives minutes.
                minutes.Add(form.timerReminder.Interval / 60000);
                Ui.Click(form, "TimerReminder_Tick");
                Assert.IsTrue(form.Visible);
                // After its tick shows the window, the timer is expected to stay off until the
                // window is hidden again.
                Assert.IsFalse(form.timerReminder.Enabled);
            }
            CollectionAssert.AreEqual(new[] { 5, 10, 30, 30 }, minutes);
        }

        [Test]
        public void AcceptWarnsWithoutCheckedLineThenPushesCheckedOneAndPullsAgain()
        {
            // LOC2 has one pending line, and the first Accept has nothing checked, so it must only
            // warn.
            ShowOrders("key-1234", "LOC2", 1);
            Ui.Click(form, "BtnAccept_Click");
            Ui.WaitFor(() => answers.Texts.Count == 1, "the warning");
            Assert.AreEqual("Please select order line(s)", answers.Texts[0]);

            orders[0].CheckBoxColumn = true;
            Ui.Click(form, "BtnAccept_Click");
            // After a successful accept the window pulls again, and the accepted line no longer
            // comes back, so the count drops to zero.
            Ui.WaitFor(() => answers.Texts.Count == 2 && orders.Count == 0, "the push and the next pull");
            Assert.AreEqual("Order SO2001 line 41 : Success Accepted.", answers.Texts[1]);
        }

        [Test]
        public void RejectSendsChosenReasonAndRemarksAndPullsAgain()
        {
            ShowOrders("key-1234", "LOC1", 5);
            Line("SHIRT-RED-L").CheckBoxColumn = true;
            // The reject dialog is modal, so ModalAnswers hands it to this callback. The callback
            // checks that only the checked line is listed with its quantity, types remarks, picks
            // reason code DMG and presses OK.
            answers.OnForm = dialog =>
            {
                var rows = (BindingList<RejectOrderVM>)Ui.Field<DataGridView>(dialog, "dgvReject").DataSource;
                Assert.AreEqual(new[] { "SO1003/31/1" }, rows.Select(x => x.OrderNo + "/" + x.LineNumber + "/" + x.Qty));
                rows[0].RejectionReason = "torn sleeve";
                Ui.Field<ComboBox>(dialog, "cmbReason").SelectedValue = "DMG";
                Ui.Click(dialog, "BtnOk_Click");
            };
            Ui.Click(form, "BtnReject_Click");
            Ui.WaitFor(() => answers.Texts.Count == 1 && orders.Count == 4, "the push and the next pull");
            // The message joins the chosen reason's description with the typed remarks.
            Assert.AreEqual("Order SO1003 line 31 : Success Rejected: Damaged item - torn sleeve", answers.Texts[0]);
            Assert.IsFalse(orders.Any(x => x.Sku == "SHIRT-RED-L"));
        }

        [Test]
        public void RejectDialogWarnsWithoutReason()
        {
            // The dialog is built directly with one empty row and one reason and shown modeless,
            // so the click returns. OK is pressed without choosing a reason, and the dialog must
            // warn and keep DialogResult at None, which leaves it open.
            using (var dialog = new FormRejectOrder(new List<RejectOrderVM> { new RejectOrderVM() }, new[] { new Data.LookupResponseDetail { KeyCode = "OOS", Description = "Out of stock" } }))
            {
                dialog.Show();
                Ui.Click(dialog, "BtnOk_Click");
                Assert.AreEqual(new[] { "Please select reason" }, answers.Texts);
                Assert.AreEqual(DialogResult.None, dialog.DialogResult);
            }
        }

        [Test]
        public void PullWithWrongCredentialsOrNoServerSaysSo()
        {
            ShowOrders("wrong-key", "LOC1", 0);
            Ui.WaitFor(() => answers.Texts.Count == 1, "the message");
            Assert.AreEqual("Invalid API credentials.", answers.Texts[0]);

            // With the server disposed, the next timer tick cannot connect, and the window is
            // expected to show the gateway time-out message.
            server.Dispose();
            Ui.Click(form, "Timer_Tick");
            Ui.WaitFor(() => answers.Texts.Count == 2, "the message");
            Assert.AreEqual(Helper.Constants.GateWayTimeOutMessage, answers.Texts[1]);
        }
    }
}
