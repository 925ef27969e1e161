namespace Syviza.Notification
{
    partial class FormMouseOverPicture
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.skuImage = new System.Windows.Forms.PictureBox();
            this.lblSku = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.skuImage)).BeginInit();
            this.SuspendLayout();
            // 
            // skuImage
            // 
            this.skuImage.BackColor = System.Drawing.Color.White;
            this.skuImage.Location = new System.Drawing.Point(5, 5);
            this.skuImage.Name = "skuImage";
            this.skuImage.Size = new System.Drawing.Size(250, 250);
            this.skuImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.skuImage.TabIndex = 0;
            this.skuImage.TabStop = false;
            // 
            // lblSku
            // 
            this.lblSku.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSku.ForeColor = System.Drawing.Color.Black;
            this.lblSku.Location = new System.Drawing.Point(5, 260);
            this.lblSku.Name = "lblSku";
            this.lblSku.Size = new System.Drawing.Size(250, 22);
            this.lblSku.TabIndex = 1;
            this.lblSku.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMouseOverPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(260, 287);
            this.ControlBox = false;
            this.Controls.Add(this.lblSku);
            this.Controls.Add(this.skuImage);
            this.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMouseOverPicture";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Picture";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.skuImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox skuImage;
        public System.Windows.Forms.Label lblSku;
    }
}
