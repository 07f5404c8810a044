namespace iTaxClient
{
    partial class SettingsWindow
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
            lblHostAddress = new Label();
            txtHostAddress = new TextBox();
            lblPort = new Label();
            nudPort = new NumericUpDown();
            chkUseAuth = new CheckBox();
            lblAuthUsername = new Label();
            txtAuthUsername = new TextBox();
            lblAuthPassword = new Label();
            txtAuthPassword = new TextBox();
            lblTimeout = new Label();
            nudTimeout = new NumericUpDown();
            lblPCNTimeout = new Label();
            nudPCNTimeout = new NumericUpDown();
            chkCheckConfirmation = new CheckBox();
            chkPCNAllowEmpty = new CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)nudPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPCNTimeout).BeginInit();
            SuspendLayout();
            // 
            // lblHostAddress
            // 
            lblHostAddress.AutoSize = true;
            lblHostAddress.Location = new Point(12, 15);
            lblHostAddress.Name = "lblHostAddress";
            lblHostAddress.Size = new Size(117, 15);
            lblHostAddress.TabIndex = 0;
            lblHostAddress.Text = "iTaxer Host Address:";
            // 
            // txtHostAddress
            // 
            txtHostAddress.Location = new Point(200, 12);
            txtHostAddress.Name = "txtHostAddress";
            txtHostAddress.Size = new Size(200, 23);
            txtHostAddress.TabIndex = 1;
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.Location = new Point(12, 44);
            lblPort.Name = "lblPort";
            lblPort.Size = new Size(69, 15);
            lblPort.TabIndex = 2;
            lblPort.Text = "iTaxer Port:";
            // 
            // nudPort
            // 
            nudPort.Location = new Point(200, 41);
            nudPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudPort.Name = "nudPort";
            nudPort.Size = new Size(100, 23);
            nudPort.TabIndex = 3;
            nudPort.Value = new decimal(new int[] { 10268, 0, 0, 0 });
            // 
            // chkUseAuth
            // 
            chkUseAuth.AutoSize = true;
            chkUseAuth.Location = new Point(12, 72);
            chkUseAuth.Name = "chkUseAuth";
            chkUseAuth.Size = new Size(125, 19);
            chkUseAuth.TabIndex = 4;
            chkUseAuth.Text = "Use Authentication";
            chkUseAuth.UseVisualStyleBackColor = true;
            // 
            // lblAuthUsername
            // 
            lblAuthUsername.AutoSize = true;
            lblAuthUsername.Location = new Point(12, 102);
            lblAuthUsername.Name = "lblAuthUsername";
            lblAuthUsername.Size = new Size(63, 15);
            lblAuthUsername.TabIndex = 5;
            lblAuthUsername.Text = "Username:";
            // 
            // txtAuthUsername
            // 
            txtAuthUsername.Location = new Point(200, 99);
            txtAuthUsername.Name = "txtAuthUsername";
            txtAuthUsername.Size = new Size(200, 23);
            txtAuthUsername.TabIndex = 6;
            // 
            // lblAuthPassword
            // 
            lblAuthPassword.AutoSize = true;
            lblAuthPassword.Location = new Point(12, 131);
            lblAuthPassword.Name = "lblAuthPassword";
            lblAuthPassword.Size = new Size(60, 15);
            lblAuthPassword.TabIndex = 7;
            lblAuthPassword.Text = "Password:";
            // 
            // txtAuthPassword
            // 
            txtAuthPassword.Location = new Point(200, 128);
            txtAuthPassword.Name = "txtAuthPassword";
            txtAuthPassword.Size = new Size(200, 23);
            txtAuthPassword.TabIndex = 8;
            txtAuthPassword.UseSystemPasswordChar = true;
            // 
            // lblTimeout
            // 
            lblTimeout.AutoSize = true;
            lblTimeout.Location = new Point(12, 160);
            lblTimeout.Name = "lblTimeout";
            lblTimeout.Size = new Size(178, 15);
            lblTimeout.TabIndex = 9;
            lblTimeout.Text = "Authorization Timeout (seconds):";
            // 
            // nudTimeout
            // 
            nudTimeout.Location = new Point(200, 157);
            nudTimeout.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            nudTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTimeout.Name = "nudTimeout";
            nudTimeout.Size = new Size(100, 23);
            nudTimeout.TabIndex = 10;
            nudTimeout.Value = new decimal(new int[] { 120, 0, 0, 0 });
            // 
            // lblPCNTimeout
            // 
            lblPCNTimeout.AutoSize = true;
            lblPCNTimeout.Location = new Point(12, 189);
            lblPCNTimeout.Name = "lblPCNTimeout";
            lblPCNTimeout.Size = new Size(155, 15);
            lblPCNTimeout.TabIndex = 11;
            lblPCNTimeout.Text = "PCN874 Timeout (seconds):";
            // 
            // nudPCNTimeout
            // 
            nudPCNTimeout.Location = new Point(200, 186);
            nudPCNTimeout.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            nudPCNTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudPCNTimeout.Name = "nudPCNTimeout";
            nudPCNTimeout.Size = new Size(100, 23);
            nudPCNTimeout.TabIndex = 12;
            nudPCNTimeout.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // chkCheckConfirmation
            // 
            chkCheckConfirmation.AutoSize = true;
            chkCheckConfirmation.Location = new Point(12, 217);
            chkCheckConfirmation.Name = "chkCheckConfirmation";
            chkCheckConfirmation.Size = new Size(320, 19);
            chkCheckConfirmation.TabIndex = 13;
            chkCheckConfirmation.Text = "Check Confirmation Number and validate VAT Numbers";
            chkCheckConfirmation.UseVisualStyleBackColor = true;
            // 
            // chkPCNAllowEmpty
            // 
            chkPCNAllowEmpty.AutoSize = true;
            chkPCNAllowEmpty.Location = new Point(12, 242);
            chkPCNAllowEmpty.Name = "chkPCNAllowEmpty";
            chkPCNAllowEmpty.Size = new Size(330, 19);
            chkPCNAllowEmpty.TabIndex = 14;
            chkPCNAllowEmpty.Text = "Allow saving PCN874 files with missing Confirmation Numbers";
            chkPCNAllowEmpty.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(244, 276);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 26);
            btnOK.TabIndex = 15;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(325, 276);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 26);
            btnCancel.TabIndex = 16;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // SettingsWindow
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(412, 311);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(chkPCNAllowEmpty);
            Controls.Add(chkCheckConfirmation);
            Controls.Add(nudPCNTimeout);
            Controls.Add(lblPCNTimeout);
            Controls.Add(nudTimeout);
            Controls.Add(lblTimeout);
            Controls.Add(txtAuthPassword);
            Controls.Add(lblAuthPassword);
            Controls.Add(txtAuthUsername);
            Controls.Add(lblAuthUsername);
            Controls.Add(chkUseAuth);
            Controls.Add(nudPort);
            Controls.Add(lblPort);
            Controls.Add(txtHostAddress);
            Controls.Add(lblHostAddress);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsWindow";
            Text = "iTax Settings";
            VisibleChanged += SettingsWindow_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)nudPort).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTimeout).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPCNTimeout).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblHostAddress;
        private TextBox txtHostAddress;
        private Label lblPort;
        private NumericUpDown nudPort;
        private CheckBox chkUseAuth;
        private Label lblAuthUsername;
        private TextBox txtAuthUsername;
        private Label lblAuthPassword;
        private TextBox txtAuthPassword;
        private Label lblTimeout;
        private NumericUpDown nudTimeout;
        private Label lblPCNTimeout;
        private NumericUpDown nudPCNTimeout;
        private CheckBox chkCheckConfirmation;
        private CheckBox chkPCNAllowEmpty;
        private Button btnOK;
        private Button btnCancel;
    }
}
