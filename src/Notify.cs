/*
 * Owns the tray icon and its three-item context menu, and routes each choice to the order window,
 * the configuration window or the updater. Items are told apart by their Name strings, which
 * ShowForm compares against. Double-clicking the icon takes the same path as the order item.
 * ShowForm first hides whichever forms are open. It enables the order form's timer only on the
 * path that shows the order window, and disables the timers on every other path.
 */
using Syviza.Notification.Helper;
using Syviza.Notification.Interface;
using System.Windows.Forms;
using log4net;
using System.Linq;
using System;
using System.Drawing;
using System.IO;
using Syviza.Notification.Properties;

namespace Syviza.Notification
{
    public class Notify : IDisposable
    {
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenu;
        public AppSetting appSetting;
        private FormOrderNotification orderForm;
        private FormConfigure configureForm;
        private readonly ILog logger;
        private readonly IConfiguration configuration;
        private readonly Settup settup;

        public NotifyIcon NotifyIcon
        {
            get { return notifyIcon; }
        }

        public ContextMenuStrip ContextMenu
        {
            get { return contextMenu; }
        }

        public FormOrderNotification OrderForm
        {
            get { return orderForm; }
        }

        public FormConfigure ConfigureForm
        {
            get { return configureForm; }
        }

        public Notify()
        {
            this.notifyIcon = new NotifyIcon();

            // The last argument is the item Name. ShowForm and the double-click handler look items
            // up by these exact strings, so renaming one breaks routing.
            ToolStripMenuItem showOrderWindow = new ToolStripMenuItem("Show Order(s)", Resources.ShowOrders, this.Menu_Click, "orderMenu");
            ToolStripMenuItem showConfiguration = new ToolStripMenuItem("Configure", Resources.Configure, this.Menu_Click, "configureMenu");
            ToolStripMenuItem appUpdate = new ToolStripMenuItem("Update", Resources.download, this.Menu_Click, "updateMenu");

            this.contextMenu = new ContextMenuStrip();
            this.contextMenu.Items.Add(showOrderWindow);
            this.contextMenu.Items.Add(showConfiguration);
            this.contextMenu.Items.Add(appUpdate);

            this.NotifyIcon.Text = "Rentemex Order Notification";
            this.NotifyIcon.Visible = true;
            this.NotifyIcon.Icon = Resources.favicon;
            this.NotifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            this.NotifyIcon.ContextMenuStrip = this.ContextMenu;
        }
        /// <summary>
        /// Chains to the parameterless constructor first so the icon and menu exist, and hands the
        /// order form to the configure form. Without this overload both forms stay null and
        /// ShowForm would throw.
        /// </summary>
        public Notify(HttpRequest httpRequest, ILog logger, IConfiguration configuration, Settup settup, AppSetting setting) : this()
        {
            this.orderForm = new FormOrderNotification(httpRequest, configuration, setting, logger);
            this.configureForm = new FormConfigure(httpRequest, configuration, setting, logger, orderForm);
            this.logger = logger;
            this.configuration = configuration;
            this.settup = settup;
            this.appSetting = setting;
        }

        /// <summary>
        /// Enabling touches only timer, while disabling also stops timerReminder, so the reminder
        /// timer is never restarted here.
        /// </summary>
        private void EnableTimer(bool enable)
        {
            if (enable)
            {
                if (orderForm.timer != null && !orderForm.timer.Enabled) orderForm.timer.Enabled = true;
            }
            else
            {
                if (orderForm.timer != null && orderForm.timer.Enabled) orderForm.timer.Enabled = false;
                if (orderForm.timerReminder != null && orderForm.timerReminder.Enabled) orderForm.timerReminder.Enabled = false;
            }
        }
        private void Menu_Click(object sender, System.EventArgs e)
        {
            ShowForm(((ToolStripItem)sender).Name);
        }

        public void ShowForm(string menuName)
        {
            // Open forms are found by their Name in Application.OpenForms. The hover preview's
            // image and SKU label are cleared as it is hidden.
            if (Application.OpenForms["FormMouseOverPicture"] != null)
            {
                orderForm.hoverZoom.Hide();
                orderForm.hoverZoom.skuImage.Image = null;
                orderForm.hoverZoom.lblSku.Text = string.Empty;
            }

            if (Application.OpenForms["FormOrderNotification"] != null) orderForm.Hide();
            if (Application.OpenForms["FormConfigure"] != null) configureForm.Hide();

            if (menuName == "orderMenu")
            {
                // Without the working-copy file, the configure window is shown instead.
                if (File.Exists(appSetting.ConfigCopyPath))
                {
                    // Settings are re-read only when a required value is empty. Zip code and API
                    // URL are not checked, so either may still be empty afterwards.
                    if (string.IsNullOrEmpty(appSetting.AppKey) || string.IsNullOrEmpty(appSetting.AppOwner)
                        || string.IsNullOrEmpty(appSetting.OrgCode) || string.IsNullOrEmpty(appSetting.LocationCode))
                        appSetting.ReadConfiguration();

                    // Checked again after reading: if any of the four is still empty, the
                    // configure window opens with the timers stopped.
                    if (string.IsNullOrEmpty(appSetting.AppKey) || string.IsNullOrEmpty(appSetting.AppOwner)
                        || string.IsNullOrEmpty(appSetting.OrgCode) || string.IsNullOrEmpty(appSetting.LocationCode))
                    {
                        configureForm.Show();
                        EnableTimer(false);
                    }
                    else
                    {
                        EnableTimer(true);
                        orderForm.Show();
                    }
                }
                else
                {
                    configureForm.Show();
                    EnableTimer(false);
                }
            }
            else if (menuName == "configureMenu")
            {
                configureForm.Show();
                EnableTimer(false);
            }
            else if (menuName == "updateMenu")
            {
                // The timers are stopped before the updater runs, and nothing here re-enables them
                // afterwards.
                EnableTimer(false);
                settup.InstallUpdateSyncWithInfo();
            }
        }
        private void notifyIcon_DoubleClick(object sender, System.EventArgs e)
        {
            // First() throws if no item named orderMenu exists. Passing null event args works
            // because Menu_Click reads only the sender's Name.
            ToolStripItem item = contextMenu.Items.Find("orderMenu", false).First();
            this.Menu_Click(item, null);
        }

        /// <summary>
        /// Disposes only the tray icon, which takes it off the tray; the forms are just
        /// dereferenced.
        /// </summary>
        public void Dispose()
        {
            orderForm = null;
            configureForm = null;
            this.notifyIcon.Dispose();
        }
    }
}
