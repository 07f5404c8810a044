namespace iTaxClient
{
    partial class CheckConfNumWindow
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
            lblConfNum = new Label();
            txtConfNum = new TextBox();
            lblCustomerVatNum = new Label();
            txtCustomerVatNum = new TextBox();
            lblIssuerVatNum = new Label();
            txtIssuerVatNum = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblConfNum
            // 
            lblConfNum.AutoSize = true;
            lblConfNum.Location = new Point(12, 15);
            lblConfNum.Name = "lblConfNum";
            lblConfNum.Size = new Size(128, 15);
            lblConfNum.TabIndex = 0;
            lblConfNum.Text = "Confirmation Number:";
            // 
            // txtConfNum
            // 
            txtConfNum.Location = new Point(153, 12);
            txtConfNum.Name = "txtConfNum";
            txtConfNum.Size = new Size(165, 23);
            txtConfNum.TabIndex = 1;
            // 
            // lblCustomerVatNum
            // 
            lblCustomerVatNum.AutoSize = true;
            lblCustomerVatNum.Location = new Point(12, 44);
            lblCustomerVatNum.Name = "lblCustomerVatNum";
            lblCustomerVatNum.Size = new Size(130, 15);
            lblCustomerVatNum.TabIndex = 2;
            lblCustomerVatNum.Text = "Customer VAT Number:";
            // 
            // txtCustomerVatNum
            // 
            txtCustomerVatNum.Location = new Point(153, 41);
            txtCustomerVatNum.Name = "txtCustomerVatNum";
            txtCustomerVatNum.Size = new Size(165, 23);
            txtCustomerVatNum.TabIndex = 3;
            // 
            // lblIssuerVatNum
            // 
            lblIssuerVatNum.AutoSize = true;
            lblIssuerVatNum.Location = new Point(12, 73);
            lblIssuerVatNum.Name = "lblIssuerVatNum";
            lblIssuerVatNum.Size = new Size(109, 15);
            lblIssuerVatNum.TabIndex = 4;
            lblIssuerVatNum.Text = "Issuer VAT Number:";
            // 
            // txtIssuerVatNum
            // 
            txtIssuerVatNum.Location = new Point(153, 70);
            txtIssuerVatNum.Name = "txtIssuerVatNum";
            txtIssuerVatNum.Size = new Size(165, 23);
            txtIssuerVatNum.TabIndex = 5;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(162, 106);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 26);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(243, 106);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 26);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // CheckConfNumWindow
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(330, 141);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtIssuerVatNum);
            Controls.Add(lblIssuerVatNum);
            Controls.Add(txtCustomerVatNum);
            Controls.Add(lblCustomerVatNum);
            Controls.Add(txtConfNum);
            Controls.Add(lblConfNum);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CheckConfNumWindow";
            Text = "Check Confirmation Number";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblConfNum;
        private TextBox txtConfNum;
        private Label lblCustomerVatNum;
        private TextBox txtCustomerVatNum;
        private Label lblIssuerVatNum;
        private TextBox txtIssuerVatNum;
        private Button btnOK;
        private Button btnCancel;
    }
}
