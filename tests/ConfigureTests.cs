using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Syviza.Notification.Tests
{
    /// <summary>
    /// The configure window, as the tray menu opens it, against the back-office stand-in.
    /// </summary>
    public class ConfigureTests : ProgramTest
    {
        private ModalAnswers answers;
        private FormConfigure form;

        /// <summary>
        /// Settings that name the account and the stand-in but no location yet.
        /// </summary>
        [SetUp]
        public void OpenConfigure()
        {
            answers = new ModalAnswers();
            // The two empty values are the location code and zip code, so the saved file starts
            // with an empty fourth line.
            SaveSettings("storeadmin", "key-1234", "ORG1", "", "");
            Start();
            notify.ShowForm("configureMenu");
            form = notify.ConfigureForm;
            // The list fills only after a fetch, and `Configure` can select a location only once
            // it is listed.
            Ui.WaitFor(() => Ui.Field<ComboBox>(form, "cmbLocation").Items.Count > 0, "the location list");
        }

        [TearDown]
        public void CloseAnswers()
        {
            answers.Dispose();
        }

        private void Configure(string apiOwner, string locationCode, string zipCode)
        {
            Ui.Field<TextBox>(form, "txtApiOwner").Text = apiOwner;
            Ui.Field<ComboBox>(form, "cmbLocation").SelectedValue = locationCode;
            Ui.Field<TextBox>(form, "txtZipCode").Text = zipCode;
            Ui.Click(form, "BtnConfigure_Click");
            // Tests compare the whole `answers.Texts` list, so each click is expected to record
            // exactly one text.
            Ui.WaitFor(() => answers.Texts.Count > 0, "the answer");
        }

        [Test]
        public void ListedLocationValidatesSavesSettingsInLineOrderAndShowsOrders()
        {
            CollectionAssert.AreEqual(new[] { "--Select Location--", "Harbour Mall Store", "Main Street Store" },
                Ui.Field<ComboBox>(form, "cmbLocation").Items.Cast<KeyValuePair<string, string>>().Select(x => x.Value));

            Configure("storeadmin", "LOC1", "560001");
            Assert.AreEqual(new[] { "Location LOC1 validated successfully." }, answers.Texts);
            // The settings file holds one value per line: owner, key, organisation, location, zip
            // code, API URL.
            Assert.AreEqual(new[] { "storeadmin", "key-1234", "ORG1", "LOC1", "560001", apiUrl }, File.ReadAllLines(setting.ConfigCopyPath));
            Assert.AreEqual("LOC1", setting.LocationCode);
            Assert.IsFalse(form.Visible);
            Assert.IsTrue(notify.OrderForm.Visible);
            Assert.IsTrue(notify.OrderForm.timer.Enabled);
            Ui.WaitFor(() => Ui.Field<IList<ViewModel.OrderVM>>(notify.OrderForm, "orders").Count == 5, "the orders");
        }

        [Test]
        public void WrongZipCodeShowsServerErrorAndSavesNothing()
        {
            Configure("storeadmin", "LOC1", "999999");
            Assert.AreEqual(new[] { "Zip code 999999 does not match location LOC1." }, answers.Texts);
            // Index 3 is the location line. It stays empty because a failed validation saves
            // nothing.
            Assert.AreEqual("", File.ReadAllLines(setting.ConfigCopyPath)[3]);
            Assert.IsTrue(form.Visible);
        }

        [Test]
        public void EmptyApiOwnerIsRefusedBeforeAnyCall()
        {
            server.Dispose();
            Configure(" ", "LOC1", "560001");
            Assert.AreEqual(new[] { "Please enter Username" }, answers.Texts);
            Assert.IsFalse(notify.OrderForm.Visible);
        }
    }
}
