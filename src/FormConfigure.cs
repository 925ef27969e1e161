/*
 * Collects the API url, owner, key, organization code, location and zip code, checks them locally,
 * asks the server through httpRequest to validate them, and on success writes them to
 * appSetting.ConfigCopyPath, reloads appSetting and hands over to the order notification window.
 * On load the fields are filled from appSetting and the location list is fetched from the server;
 * the refresh button clears the cached list and fetches it again. The locations dictionary is
 * shared state: while it holds entries, BindLocations binds it instead of calling the server.
 * Closing or exiting only hides the form, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syviza.Notification.Data;
using Syviza.Notification.Helper;
using Syviza.Notification.Interface;
using log4net;
using System.Text.RegularExpressions;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Syviza.Notification
{
    #region " Class"
    public partial class FormConfigure : Form
    {

        #region " Constructure"
        public FormConfigure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before the collaborators are stored; every
        /// handler below uses these fields, and frmOrder is the window shown after a successful
        /// validation.
        /// </summary>
        public FormConfigure(HttpRequest httpRequest, IConfiguration configuration, AppSetting appSetting, ILog logger, FormOrderNotification frmOrder) : this()
        {
            this.httpRequest = httpRequest;
            this.configuration = configuration;
            this.appSetting = appSetting;
            this.logger = logger;
            this.frmOrder = frmOrder;
        }
        #endregion

        /// <summary>
        /// The checks run in a fixed order and stop at the first failing field, so only one warning
        /// is shown per click. The outer try covers the local checks; the inner try separates
        /// connection failures from other errors, and only the other errors are logged.
        /// </summary>
        private async void BtnConfigure_Click(object sender, EventArgs e)
        {
            try
            {
                // Api Url
                if (txtAPIUrl.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Please enter url", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!Uri.IsWellFormedUriString(txtAPIUrl.Text.Trim(), UriKind.Absolute))
                {
                    MessageBox.Show("Please enter vaild url", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Username
                if (txtApiOwner.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Please enter Username", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // AppKey
                if (txtApikey.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Please enter Appkey Name", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Organization Code
                if (txtOrganiztionCode.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Please enter Organization Code", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string locationCode = string.Empty;
                //Location Code
                if (cmbLocation.SelectedItem != null)
                {
                    // The combo is bound to a dictionary through a BindingSource, so each item is
                    // a KeyValuePair whose key is the location code; key "0" counts as no location
                    // chosen, matching the default that BindLocations selects.
                    locationCode = ((KeyValuePair<string, string>)cmbLocation.SelectedItem).Key;
                    if (locationCode.Trim().Equals("0"))
                    {
                        MessageBox.Show("Please select location", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please select location", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Zip Code
                Regex zipCode = new Regex(@"^\d{6,}$", RegexOptions.Compiled);
                // After trimming, the text must be only digits, at least six of them: "560001" and
                // "1234567" pass, while "56001" and "560 001" fail.
                if (!zipCode.IsMatch(txtZipCode.Text.Trim()))
                {
                    MessageBox.Show("Please enter Zip Code", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                try
                {
                    // The fields go to the server trimmed, as they are saved below.
                    LocationValidateResponse message = await httpRequest.ValidateConfiguration(txtAPIUrl.Text.Trim(), txtApiOwner.Text.Trim(), txtApikey.Text.Trim(), locationCode.Trim(), txtOrganiztionCode.Text.Trim(), txtZipCode.Text.Trim());
                    // Success writes the file and switches windows; a failure code shows the
                    // server's error description; any other code shows the response message as an
                    // error.
                    if (Convert.ToInt32(message.ResponseCode) == (int)Constants.Response.Success)
                    {
                        // MessageBox.Show blocks, so the file is written only after the user
                        // dismisses this message; a write error then reaches the inner generic
                        // catch.
                        MessageBox.Show(message.ResponseMessage, "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Save Configuration details to file
                        using (StreamWriter tw = new StreamWriter(appSetting.ConfigCopyPath, false))
                        {
                            // The writer was opened with append false, so the file is overwritten
                            // each time with exactly these six lines in this order: owner, key,
                            // organization code, location code, zip code, url.
                            tw.WriteLine(txtApiOwner.Text.Trim());
                            tw.WriteLine(txtApikey.Text.Trim());
                            tw.WriteLine(txtOrganiztionCode.Text.Trim());
                            tw.WriteLine(locationCode.Trim());
                            tw.WriteLine(txtZipCode.Text.Trim());
                            tw.WriteLine(txtAPIUrl.Text.Trim());
                            tw.Close();
                        }

                        // Reset AppSettings
                        appSetting.ReadConfiguration();

                        // Init Order Notification window
                        frmOrder.reset();
                        // The order window is reset, shown and its timer started before this form
                        // hides; hiding keeps this instance alive for later use.
                        frmOrder.Show();
                        frmOrder.timer.Enabled = true;
                        Hide();
                    }
                    else if (Convert.ToInt32(message.ResponseCode) == (int)Constants.Response.Faliure)
                    {
                        // Failure responses carry their text in RequestStatus.ErrorDesc rather
                        // than in ResponseMessage.
                        MessageBox.Show(message.RequestStatus.ErrorDesc, "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        MessageBox.Show(message.ResponseMessage, "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                catch (HttpRequestException)
                {
                    MessageBox.Show("Please try after some time unable to connect server.", "Syviza Notification", MessageBoxButtons.OK);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Some error has occured please contact support team.", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    if (logger.IsErrorEnabled) logger.Error(ex);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Some error has occured please contact support team.", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (logger.IsErrorEnabled) logger.Error(ex);
            }
        }

        /// <summary>
        /// ApiUrl falls back to configuration.BaseAddress when it is null or empty. BindLocations
        /// is async void and not awaited, so loading finishes while the request runs; the focus
        /// call here happens before binding, and BindLocations focuses the combo again when done.
        /// </summary>
        private void FormConfigure_Load(object sender, EventArgs e)
        {
            txtApiOwner.Text = appSetting.AppOwner;
            txtApikey.Text = appSetting.AppKey;
            txtOrganiztionCode.Text = appSetting.OrgCode;
            txtZipCode.Text = appSetting.ZipCode;
            txtAPIUrl.Text = string.IsNullOrEmpty(appSetting.ApiUrl) ? configuration.BaseAddress : appSetting.ApiUrl;

            lblVersionInfo.Text = configuration.GetVersionInfo;
            BindLocations(txtAPIUrl.Text.Trim(), txtApikey.Text.Trim(), txtApiOwner.Text.Trim(), txtOrganiztionCode.Text.Trim());
            this.cmbLocation.Focus();
        }

        private async void BindLocations(string apiUrl, string apiKey, string apiOwner, string orgId)
        {
            try
            {
                // A non-empty cache is bound without a server call; otherwise the list comes from
                // GetLocations, which never throws for request errors.
                Dictionary<string, string> response = locations.Count > 0 ? locations : await GetLocations(apiUrl, apiKey, apiOwner, orgId);

                // A null result becomes an empty dictionary, so the check below always passes and
                // an empty list is still bound.
                response = response ?? new Dictionary<string, string>();
                if (response != null)
                {
                    cmbLocation.DataSource = new BindingSource(response, null);
                    cmbLocation.DisplayMember = "Value";
                    cmbLocation.ValueMember = "Key";

                    // With no saved code, or one entry or fewer, "0" is selected; with a saved
                    // code "A1" and three entries, "A1" is selected.
                    if (string.IsNullOrEmpty(appSetting.LocationCode) || response.Count <= 1)
                        cmbLocation.SelectedValue = "0";
                    else
                        cmbLocation.SelectedValue = appSetting.LocationCode;
                }
                this.cmbLocation.Focus();
                // The cache is rebuilt from the bound result with each key stored as both key and
                // value, so a later bind from the cache shows the keys as the display text.
                this.locations.Clear();
                response.ToList().ForEach(x => this.locations.Add(x.Key, x.Key));
            }
            catch (HttpRequestException)
            {
                MessageBox.Show("Please try after some time unable to connect server.", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Some error has occured please contact support team.", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (logger.IsErrorEnabled) logger.Error(ex);
            }
        }

        /// <summary>
        /// Request errors are reported here and swallowed, and an empty dictionary is returned
        /// instead, so callers always get a non-null result.
        /// </summary>
        private async Task<Dictionary<string, string>> GetLocations(string apiUrl, string apiKey, string apiOwner, string orgId)
        {
            Dictionary<string, string> response = new Dictionary<string, string>();
            try
            {
                response = await httpRequest.GetLocations(apiUrl, apiKey, apiOwner, orgId);
            }
            catch (HttpRequestException)
            {
                MessageBox.Show("Please try after some time unable to connect server.", "Syviza Notification", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Some error has occured please contact support team.", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (logger.IsErrorEnabled) logger.Error(ex);
            }
            return response ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// Hides rather than closes, so the form and its cached locations stay in memory.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo and the cache are cleared before validation, so a failed check leaves
                // the list empty until the next successful refresh.
                btnRefresh.Enabled = false;
                cmbLocation.DataSource = null;
                this.locations.Clear();
                //Api Url
                if (txtAPIUrl.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Please enter url", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!Uri.IsWellFormedUriString(txtAPIUrl.Text.Trim(), UriKind.Absolute))
                {
                    MessageBox.Show("Please enter vaild url", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //UserName
                if (txtApiOwner.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Please enter Username", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //AppKey
                if (txtApikey.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Please enter Appkey Name", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //Organization Code
                if (txtOrganiztionCode.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Please enter Organization Code", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // BindLocations is not awaited, so the finally block re-enables the button as soon
                // as the request starts, not when it ends.
                BindLocations(txtAPIUrl.Text.Trim(), txtApikey.Text.Trim(), txtApiOwner.Text.Trim(), txtOrganiztionCode.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Some error has occured please contact support team.", "Syviza Notification", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (logger.IsErrorEnabled) logger.Error(ex);
            }
            finally
            {
                this.btnRefresh.Enabled = true;
            }
        }
        /// <summary>
        /// Cancelling the close and hiding keeps this instance reusable, the same as the exit
        /// button.
        /// </summary>
        private void FormConfigure_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
    #endregion
}
