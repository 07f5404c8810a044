namespace iTaxClient
{
    partial class ImportExportTokenWindow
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
            components = new System.ComponentModel.Container();
            pnlApplicationName = new Panel();
            txtCompanyName = new TextBox();
            lblApplicationName = new Label();
            pnlUserId = new Panel();
            txtUserId = new TextBox();
            lblUserId = new Label();
            panel1 = new Panel();
            btnCopy = new Button();
            btnSubmit = new Button();
            txtNewToken = new TextBox();
            label2 = new Label();
            txtCurrentToken = new TextBox();
            label1 = new Label();
            toolTip1 = new ToolTip(components);
            pnlApplicationName.SuspendLayout();
            pnlUserId.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnlApplicationName
            // 
            pnlApplicationName.Controls.Add(txtCompanyName);
            pnlApplicationName.Controls.Add(lblApplicationName);
            pnlApplicationName.Dock = DockStyle.Top;
            pnlApplicationName.Location = new Point(0, 35);
            pnlApplicationName.Margin = new Padding(0);
            pnlApplicationName.Name = "pnlApplicationName";
            pnlApplicationName.Size = new Size(425, 35);
            pnlApplicationName.TabIndex = 3;
            // 
            // txtCompanyName
            // 
            txtCompanyName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyName.Location = new Point(70, 7);
            txtCompanyName.Margin = new Padding(4, 3, 4, 3);
            txtCompanyName.Name = "txtCompanyName";
            txtCompanyName.ReadOnly = true;
            txtCompanyName.Size = new Size(350, 23);
            txtCompanyName.TabIndex = 3;
            // 
            // lblApplicationName
            // 
            lblApplicationName.AutoSize = true;
            lblApplicationName.Location = new Point(4, 10);
            lblApplicationName.Margin = new Padding(4, 0, 4, 0);
            lblApplicationName.Name = "lblApplicationName";
            lblApplicationName.Size = new Size(59, 15);
            lblApplicationName.TabIndex = 2;
            lblApplicationName.Text = "Company";
            // 
            // pnlUserId
            // 
            pnlUserId.Controls.Add(txtUserId);
            pnlUserId.Controls.Add(lblUserId);
            pnlUserId.Dock = DockStyle.Top;
            pnlUserId.Location = new Point(0, 0);
            pnlUserId.Margin = new Padding(0);
            pnlUserId.Name = "pnlUserId";
            pnlUserId.Size = new Size(425, 35);
            pnlUserId.TabIndex = 2;
            // 
            // txtUserId
            // 
            txtUserId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUserId.Location = new Point(70, 7);
            txtUserId.Margin = new Padding(4, 3, 4, 3);
            txtUserId.Name = "txtUserId";
            txtUserId.ReadOnly = true;
            txtUserId.Size = new Size(350, 23);
            txtUserId.TabIndex = 1;
            // 
            // lblUserId
            // 
            lblUserId.AutoSize = true;
            lblUserId.Location = new Point(4, 10);
            lblUserId.Margin = new Padding(4, 0, 4, 0);
            lblUserId.Name = "lblUserId";
            lblUserId.Size = new Size(30, 15);
            lblUserId.TabIndex = 0;
            lblUserId.Text = "User";
            // 
            // panel1
            // 
            panel1.Controls.Add(btnCopy);
            panel1.Controls.Add(btnSubmit);
            panel1.Controls.Add(txtNewToken);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(txtCurrentToken);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 70);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(425, 89);
            panel1.TabIndex = 4;
            // 
            // btnCopy
            // 
            btnCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCopy.Image = Properties.Resources.copy16;
            btnCopy.Location = new Point(398, 27);
            btnCopy.Margin = new Padding(0);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(23, 23);
            btnCopy.TabIndex = 8;
            toolTip1.SetToolTip(btnCopy, "Copy");
            btnCopy.UseVisualStyleBackColor = true;
            btnCopy.Click += btnCopy_Click;
            // 
            // btnSubmit
            // 
            btnSubmit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSubmit.Location = new Point(357, 57);
            btnSubmit.Margin = new Padding(4, 3, 4, 3);
            btnSubmit.Name = "btnSubmit";
            btnSubmit.Size = new Size(64, 23);
            btnSubmit.TabIndex = 6;
            btnSubmit.Text = "Submit";
            btnSubmit.UseVisualStyleBackColor = true;
            btnSubmit.Click += btnSubmit_Click;
            // 
            // txtNewToken
            // 
            txtNewToken.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNewToken.Location = new Point(98, 57);
            txtNewToken.Margin = new Padding(4, 3, 4, 3);
            txtNewToken.Name = "txtNewToken";
            txtNewToken.Size = new Size(251, 23);
            txtNewToken.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(4, 60);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(65, 15);
            label2.TabIndex = 4;
            label2.Text = "New Token";
            // 
            // txtCurrentToken
            // 
            txtCurrentToken.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCurrentToken.Location = new Point(98, 27);
            txtCurrentToken.Margin = new Padding(4, 3, 4, 3);
            txtCurrentToken.Name = "txtCurrentToken";
            txtCurrentToken.ReadOnly = true;
            txtCurrentToken.Size = new Size(296, 23);
            txtCurrentToken.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(4, 30);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(81, 15);
            label1.TabIndex = 2;
            label1.Text = "Current Token";
            // 
            // ImportExportToken
            // 
            AcceptButton = btnSubmit;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(425, 209);
            Controls.Add(panel1);
            Controls.Add(pnlApplicationName);
            Controls.Add(pnlUserId);
            Margin = new Padding(4, 3, 4, 3);
            Name = "ImportExportToken";
            Text = "SettingsiTaxImportExportToken";
            pnlApplicationName.ResumeLayout(false);
            pnlApplicationName.PerformLayout();
            pnlUserId.ResumeLayout(false);
            pnlUserId.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Panel pnlApplicationName;
        private TextBox txtCompanyName;
        private Label lblApplicationName;
        private Panel pnlUserId;
        private TextBox txtUserId;
        private Label lblUserId;
        private Panel panel1;
        private Button btnCopy;
        private ToolTip toolTip1;
        private Button btnSubmit;
        private TextBox txtNewToken;
        private Label label2;
        private TextBox txtCurrentToken;
        private Label label1;
    }
}
