namespace iTaxClient
{
    partial class InvoiceDetailsDisplay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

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
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            grpUserInput = new GroupBox();
            lblIssuerVatNum = new Label();
            txtIssuerVatNum = new TextBox();
            txtCustomerVatNum = new TextBox();
            lblCustomerVatNum = new Label();
            txtConfNum = new TextBox();
            lblConfNum = new Label();
            label2 = new Label();
            dgvResults = new DataGridView();
            dgvcInvPropertyName = new DataGridViewTextBoxColumn();
            dgvcInvPropertyValue = new DataGridViewTextBoxColumn();
            grpUserInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvResults).BeginInit();
            SuspendLayout();
            // 
            // grpUserInput
            // 
            grpUserInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpUserInput.Controls.Add(lblIssuerVatNum);
            grpUserInput.Controls.Add(txtIssuerVatNum);
            grpUserInput.Controls.Add(txtCustomerVatNum);
            grpUserInput.Controls.Add(lblCustomerVatNum);
            grpUserInput.Controls.Add(txtConfNum);
            grpUserInput.Controls.Add(lblConfNum);
            grpUserInput.Location = new Point(12, 12);
            grpUserInput.Name = "grpUserInput";
            grpUserInput.Size = new Size(330, 114);
            grpUserInput.TabIndex = 1;
            grpUserInput.TabStop = false;
            grpUserInput.Text = "Provided Information";
            // 
            // lblIssuerVatNum
            // 
            lblIssuerVatNum.AutoSize = true;
            lblIssuerVatNum.Location = new Point(16, 81);
            lblIssuerVatNum.Name = "lblIssuerVatNum";
            lblIssuerVatNum.Size = new Size(109, 15);
            lblIssuerVatNum.TabIndex = 14;
            lblIssuerVatNum.Text = "Issuer VAT Number:";
            // 
            // txtIssuerVatNum
            // 
            txtIssuerVatNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtIssuerVatNum.Location = new Point(153, 78);
            txtIssuerVatNum.Name = "txtIssuerVatNum";
            txtIssuerVatNum.ReadOnly = true;
            txtIssuerVatNum.Size = new Size(165, 23);
            txtIssuerVatNum.TabIndex = 13;
            // 
            // txtCustomerVatNum
            // 
            txtCustomerVatNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCustomerVatNum.Location = new Point(153, 50);
            txtCustomerVatNum.Name = "txtCustomerVatNum";
            txtCustomerVatNum.ReadOnly = true;
            txtCustomerVatNum.Size = new Size(165, 23);
            txtCustomerVatNum.TabIndex = 12;
            // 
            // lblCustomerVatNum
            // 
            lblCustomerVatNum.AutoSize = true;
            lblCustomerVatNum.Location = new Point(16, 53);
            lblCustomerVatNum.Name = "lblCustomerVatNum";
            lblCustomerVatNum.Size = new Size(131, 15);
            lblCustomerVatNum.TabIndex = 11;
            lblCustomerVatNum.Text = "Customer VAT Number:";
            // 
            // txtConfNum
            // 
            txtConfNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtConfNum.Location = new Point(153, 22);
            txtConfNum.Name = "txtConfNum";
            txtConfNum.ReadOnly = true;
            txtConfNum.Size = new Size(165, 23);
            txtConfNum.TabIndex = 10;
            // 
            // lblConfNum
            // 
            lblConfNum.AutoSize = true;
            lblConfNum.Location = new Point(16, 25);
            lblConfNum.Name = "lblConfNum";
            lblConfNum.Size = new Size(128, 15);
            lblConfNum.TabIndex = 9;
            lblConfNum.Text = "Confirmation Number:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(18, 129);
            label2.Name = "label2";
            label2.Size = new Size(44, 15);
            label2.TabIndex = 2;
            label2.Text = "Results";
            // 
            // dgvResults
            // 
            dgvResults.AllowUserToAddRows = false;
            dgvResults.AllowUserToDeleteRows = false;
            dgvResults.AllowUserToResizeRows = false;
            dgvResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvResults.BorderStyle = BorderStyle.None;
            dgvResults.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dgvResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvResults.ColumnHeadersVisible = false;
            dgvResults.Columns.AddRange(new DataGridViewColumn[] { dgvcInvPropertyName, dgvcInvPropertyValue });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvResults.DefaultCellStyle = dataGridViewCellStyle2;
            dgvResults.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvResults.Location = new Point(12, 147);
            dgvResults.Name = "dgvResults";
            dgvResults.RowHeadersVisible = false;
            dgvResults.RowTemplate.Height = 25;
            dgvResults.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvResults.ShowCellToolTips = false;
            dgvResults.Size = new Size(330, 252);
            dgvResults.TabIndex = 3;
            dgvResults.EditingControlShowing += dgvResults_EditingControlShowing;
            // 
            // dgvcInvPropertyName
            // 
            dgvcInvPropertyName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvcInvPropertyName.HeaderText = "Name";
            dgvcInvPropertyName.Name = "dgvcInvPropertyName";
            dgvcInvPropertyName.ReadOnly = true;
            // 
            // dgvcInvPropertyValue
            // 
            dgvcInvPropertyValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvcInvPropertyValue.HeaderText = "Value";
            dgvcInvPropertyValue.Name = "dgvcInvPropertyValue";
            // 
            // InvoiceDetailsDisplay
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(354, 411);
            Controls.Add(dgvResults);
            Controls.Add(label2);
            Controls.Add(grpUserInput);
            MinimizeBox = false;
            Name = "InvoiceDetailsDisplay";
            ShowIcon = false;
            Text = "Check Confirmation Number";
            Shown += InvoiceDetailsDisplay_Shown;
            grpUserInput.ResumeLayout(false);
            grpUserInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvResults).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private GroupBox grpUserInput;
        private Label lblIssuerVatNum;
        private TextBox txtIssuerVatNum;
        private TextBox txtCustomerVatNum;
        private Label lblCustomerVatNum;
        private TextBox txtConfNum;
        private Label lblConfNum;
        private Label label2;
        private DataGridView dgvResults;
        private DataGridViewTextBoxColumn dgvcInvPropertyName;
        private DataGridViewTextBoxColumn dgvcInvPropertyValue;
    }
}
