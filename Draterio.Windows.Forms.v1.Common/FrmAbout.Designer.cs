namespace Draterio.Windows.Forms.v1.Common
{
    partial class FrmAbout
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LblProduct = new System.Windows.Forms.Label();
            this.LblLicense = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblProduct
            // 
            this.LblProduct.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
            this.LblProduct.Location = new System.Drawing.Point(12, 12);
            this.LblProduct.Name = "LblProduct";
            this.LblProduct.Size = new System.Drawing.Size(320, 20);
            this.LblProduct.TabIndex = 0;
            // 
            // LblLicense
            // 
            this.LblLicense.Location = new System.Drawing.Point(12, 40);
            this.LblLicense.Name = "LblLicense";
            this.LblLicense.Size = new System.Drawing.Size(320, 20);
            this.LblLicense.TabIndex = 1;
            this.LblLicense.Text = "This copy is not licensed.";
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(257, 72);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnOK;
            this.ClientSize = new System.Drawing.Size(344, 107);
            this.Controls.Add(this.LblProduct);
            this.Controls.Add(this.LblLicense);
            this.Controls.Add(this.BtnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label LblProduct;
        private System.Windows.Forms.Label LblLicense;
        private System.Windows.Forms.Button BtnOK;
    }
}
