using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syviza.Notification.Helper;
using System.Net.Http;
using System.Net.Http.Headers;
using log4net;
using Syviza.Notification.Interface;

namespace Syviza.Notification
{
    partial class FormConfigure
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private readonly AppSetting appSetting;
        private readonly ILog logger;
        private readonly HttpRequest httpRequest;
        private readonly IConfiguration configuration;
        private readonly FormOrderNotification frmOrder;
        private readonly Dictionary<string, string> locations = new Dictionary<string, string>();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigure));
            this.txtApikey = new System.Windows.Forms.TextBox();
            this.txtApiOwner = new System.Windows.Forms.TextBox();
            this.lblApiOwner = new System.Windows.Forms.Label();
            this.lblApiKey = new System.Windows.Forms.Label();
            this.lblConfigureHelp = new System.Windows.Forms.Label();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblVersionInfo = new System.Windows.Forms.Label();
            this.EretailLogo = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblApiUrl = new System.Windows.Forms.Label();
            this.txtAPIUrl = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.lblLocationCode = new System.Windows.Forms.Label();
            this.lblOrganiztionCode = new System.Windows.Forms.Label();
            this.txtOrganiztionCode = new System.Windows.Forms.TextBox();
            this.txtZipCode = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.EretailLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtApikey
            // 
            this.txtApikey.BackColor = System.Drawing.Color.White;
            this.txtApikey.ForeColor = System.Drawing.Color.Black;
            this.txtApikey.Location = new System.Drawing.Point(164, 162);
            this.txtApikey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtApikey.Name = "txtAppkey";
            this.txtApikey.Size = new System.Drawing.Size(331, 22);
            this.txtApikey.TabIndex = 17;
            // 
            // txtApiOwner
            // 
            this.txtApiOwner.BackColor = System.Drawing.Color.White;
            this.txtApiOwner.ForeColor = System.Drawing.Color.Black;
            this.txtApiOwner.Location = new System.Drawing.Point(164, 127);
            this.txtApiOwner.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtApiOwner.Name = "txtUsername";
            this.txtApiOwner.Size = new System.Drawing.Size(331, 22);
            this.txtApiOwner.TabIndex = 16;
            // 
            // lblApiOwner
            // 
            this.lblApiOwner.AutoSize = true;
            this.lblApiOwner.BackColor = System.Drawing.Color.Gainsboro;
            this.lblApiOwner.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApiOwner.ForeColor = System.Drawing.Color.Black;
            this.lblApiOwner.Location = new System.Drawing.Point(63, 127);
            this.lblApiOwner.Name = "lblUser";
            this.lblApiOwner.Size = new System.Drawing.Size(96, 18);
            this.lblApiOwner.TabIndex = 11;
            this.lblApiOwner.Text = "Api Owner :";
            // 
            // lblApiKey
            // 
            this.lblApiKey.AutoSize = true;
            this.lblApiKey.BackColor = System.Drawing.Color.Gainsboro;
            this.lblApiKey.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApiKey.ForeColor = System.Drawing.Color.Black;
            this.lblApiKey.Location = new System.Drawing.Point(79, 162);
            this.lblApiKey.Name = "lblAppKey";
            this.lblApiKey.Size = new System.Drawing.Size(80, 18);
            this.lblApiKey.TabIndex = 10;
            this.lblApiKey.Text = "Api Key :";
            // 
            // lblConfigureHelp
            // 
            this.lblConfigureHelp.AutoSize = true;
            this.lblConfigureHelp.BackColor = System.Drawing.Color.Gainsboro;
            this.lblConfigureHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblConfigureHelp.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfigureHelp.ForeColor = System.Drawing.Color.Black;
            this.lblConfigureHelp.Location = new System.Drawing.Point(74, 294);
            this.lblConfigureHelp.Name = "lblConfigureHelp";
            this.lblConfigureHelp.Size = new System.Drawing.Size(391, 13);
            this.lblConfigureHelp.TabIndex = 9;
            this.lblConfigureHelp.Text = "* Please provide above information to configure notification App";
            this.lblConfigureHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConfigure
            // 
            this.btnConfigure.BackColor = System.Drawing.Color.Gainsboro;
            this.btnConfigure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigure.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigure.ForeColor = System.Drawing.Color.Black;
            this.btnConfigure.Location = new System.Drawing.Point(134, 319);
            this.btnConfigure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(216, 28);
            this.btnConfigure.TabIndex = 2;
            this.btnConfigure.Text = "Configure && Validate";
            this.btnConfigure.UseVisualStyleBackColor = false;
            this.btnConfigure.Click += new System.EventHandler(this.BtnConfigure_Click);
            // 
            // btnExit
            // 
            this.btnExit.AutoEllipsis = true;
            this.btnExit.BackColor = System.Drawing.Color.Gainsboro;
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.Image = global::Syviza.Notification.Properties.Resources.close_icon_small;
            this.btnExit.Location = new System.Drawing.Point(469, 2);
            this.btnExit.Margin = new System.Windows.Forms.Padding(0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(17, 17);
            this.btnExit.TabIndex = 6;
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // lblVersionInfo
            // 
            this.lblVersionInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblVersionInfo.AutoSize = true;
            this.lblVersionInfo.BackColor = System.Drawing.Color.Gainsboro;
            this.lblVersionInfo.Font = new System.Drawing.Font("Consolas", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionInfo.ForeColor = System.Drawing.Color.Black;
            this.lblVersionInfo.Location = new System.Drawing.Point(202, 364);
            this.lblVersionInfo.Name = "lblVersionInfo";
            this.lblVersionInfo.Size = new System.Drawing.Size(49, 13);
            this.lblVersionInfo.TabIndex = 7;
            this.lblVersionInfo.Text = "version";
            // 
            // EretailLogo
            // 
            this.EretailLogo.BackColor = System.Drawing.Color.White;
            this.EretailLogo.Image = global::Syviza.Notification.Properties.Resources.logo;
            this.EretailLogo.Location = new System.Drawing.Point(2, 2);
            this.EretailLogo.Name = "EretailLogo";
            this.EretailLogo.Size = new System.Drawing.Size(147, 72);
            this.EretailLogo.TabIndex = 8;
            this.EretailLogo.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblApiUrl);
            this.panel1.Controls.Add(this.txtAPIUrl);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cmbLocation);
            this.panel1.Controls.Add(this.lblZipCode);
            this.panel1.Controls.Add(this.lblLocationCode);
            this.panel1.Controls.Add(this.lblOrganiztionCode);
            this.panel1.Controls.Add(this.txtOrganiztionCode);
            this.panel1.Controls.Add(this.txtZipCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 382);
            this.panel1.TabIndex = 18;
            // 
            // lblApiUrl
            // 
            this.lblApiUrl.AutoSize = true;
            this.lblApiUrl.BackColor = System.Drawing.Color.Gainsboro;
            this.lblApiUrl.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApiUrl.ForeColor = System.Drawing.Color.Black;
            this.lblApiUrl.Location = new System.Drawing.Point(78, 96);
            this.lblApiUrl.Name = "lblApiUrl";
            this.lblApiUrl.Size = new System.Drawing.Size(80, 18);
            this.lblApiUrl.TabIndex = 23;
            this.lblApiUrl.Text = "Api Url :";
            // 
            // txtAPIUrl
            // 
            this.txtAPIUrl.BackColor = System.Drawing.Color.White;
            this.txtAPIUrl.ForeColor = System.Drawing.Color.Black;
            this.txtAPIUrl.Location = new System.Drawing.Point(164, 96);
            this.txtAPIUrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAPIUrl.Name = "txtAPIUrl";
            this.txtAPIUrl.Size = new System.Drawing.Size(331, 22);
            this.txtAPIUrl.TabIndex = 24;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRefresh.BackgroundImage = global::Syviza.Notification.Properties.Resources.refresh;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(462, 225);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(30, 23);
            this.btnRefresh.TabIndex = 18;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // cmbLocation
            // 
            this.cmbLocation.BackColor = System.Drawing.Color.White;
            this.cmbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocation.ForeColor = System.Drawing.Color.Black;
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new System.Drawing.Point(164, 224);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(292, 24);
            this.cmbLocation.TabIndex = 0;
            // 
            // lblZipCode
            // 
            this.lblZipCode.AutoSize = true;
            this.lblZipCode.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZipCode.ForeColor = System.Drawing.Color.Black;
            this.lblZipCode.Location = new System.Drawing.Point(71, 260);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(88, 18);
            this.lblZipCode.TabIndex = 19;
            this.lblZipCode.Text = "Zip Code :";
            // 
            // lblLocationCode
            // 
            this.lblLocationCode.AutoSize = true;
            this.lblLocationCode.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationCode.ForeColor = System.Drawing.Color.Black;
            this.lblLocationCode.Location = new System.Drawing.Point(31, 229);
            this.lblLocationCode.Name = "lblLocationCode";
            this.lblLocationCode.Size = new System.Drawing.Size(128, 18);
            this.lblLocationCode.TabIndex = 20;
            this.lblLocationCode.Text = "Location Code :";
            // 
            // lblOrganiztionCode
            // 
            this.lblOrganiztionCode.AutoSize = true;
            this.lblOrganiztionCode.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrganiztionCode.ForeColor = System.Drawing.Color.Black;
            this.lblOrganiztionCode.Location = new System.Drawing.Point(-1, 194);
            this.lblOrganiztionCode.Name = "lblOrganiztionCode";
            this.lblOrganiztionCode.Size = new System.Drawing.Size(160, 18);
            this.lblOrganiztionCode.TabIndex = 21;
            this.lblOrganiztionCode.Text = "Organization Code :";
            // 
            // txtOrganiztionCode
            // 
            this.txtOrganiztionCode.BackColor = System.Drawing.Color.White;
            this.txtOrganiztionCode.ForeColor = System.Drawing.Color.Black;
            this.txtOrganiztionCode.Location = new System.Drawing.Point(164, 194);
            this.txtOrganiztionCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOrganiztionCode.Name = "txtOrganiztionCode";
            this.txtOrganiztionCode.Size = new System.Drawing.Size(331, 22);
            this.txtOrganiztionCode.TabIndex = 22;
            // 
            // txtZipCode
            // 
            this.txtZipCode.BackColor = System.Drawing.Color.White;
            this.txtZipCode.ForeColor = System.Drawing.Color.Black;
            this.txtZipCode.Location = new System.Drawing.Point(164, 256);
            this.txtZipCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.Size = new System.Drawing.Size(331, 22);
            this.txtZipCode.TabIndex = 1;
            // 
            // FormConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ClientSize = new System.Drawing.Size(507, 382);
            this.ControlBox = false;
            this.Controls.Add(this.EretailLogo);
            this.Controls.Add(this.lblVersionInfo);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.lblConfigureHelp);
            this.Controls.Add(this.lblApiKey);
            this.Controls.Add(this.lblApiOwner);
            this.Controls.Add(this.txtApiOwner);
            this.Controls.Add(this.txtApikey);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FormConfigure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configure";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConfigure_FormClosing);
            this.Load += new System.EventHandler(this.FormConfigure_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EretailLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtApikey;
        private System.Windows.Forms.TextBox txtApiOwner;
        private System.Windows.Forms.Label lblApiOwner;
        private System.Windows.Forms.Label lblApiKey;
        private System.Windows.Forms.Label lblConfigureHelp;
        private System.Windows.Forms.Button btnConfigure;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblVersionInfo;
        private System.Windows.Forms.PictureBox EretailLogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label lblZipCode;
        private System.Windows.Forms.Label lblLocationCode;
        private System.Windows.Forms.Label lblOrganiztionCode;
        private System.Windows.Forms.TextBox txtOrganiztionCode;
        private System.Windows.Forms.TextBox txtZipCode;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblApiUrl;
        private System.Windows.Forms.TextBox txtAPIUrl;
    }
}
