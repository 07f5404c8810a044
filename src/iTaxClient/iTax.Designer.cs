namespace iTaxClient
{
	partial class iTax
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private MenuStrip menuStrip1;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem tsmiSettings;
		private ToolStripMenuItem tsmiPCN874;
		private Label label1;
		private Label label2;
		private ComboBox cmbUsers;
		private ComboBox cmbApplications;
		private Button btnAuth;
		private Button btnCancel;
		private Button btnCheckConfNum;
		private Button btnImportExport;
		private Label label3;
		private TextBox txtExpires;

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
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iTax));
			menuStrip1 = new MenuStrip();
			toolStripMenuItem1 = new ToolStripMenuItem();
			tsmiPCN874 = new ToolStripMenuItem();
			tsmiSettings = new ToolStripMenuItem();
			label1 = new Label();
			label2 = new Label();
			cmbUsers = new ComboBox();
			cmbApplications = new ComboBox();
			btnAuth = new Button();
			btnCancel = new Button();
			btnCheckConfNum = new Button();
			btnImportExport = new Button();
			label3 = new Label();
			txtExpires = new TextBox();
			menuStrip1.SuspendLayout();
			SuspendLayout();
			// 
			// menuStrip1
			// 
			menuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1 });
			menuStrip1.Location = new Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Size = new Size(280, 24);
			menuStrip1.TabIndex = 0;
			menuStrip1.Text = "menuStrip1";
			// 
			// toolStripMenuItem1
			// 
			toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { tsmiPCN874, tsmiSettings });
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new Size(46, 20);
			toolStripMenuItem1.Text = "Tools";
			// 
			// tsmiPCN874
			// 
			tsmiPCN874.Name = "tsmiPCN874";
			tsmiPCN874.Size = new Size(116, 22);
			tsmiPCN874.Text = "PCN874";
			tsmiPCN874.Click += tsmiPCN874_Click;
			// 
			// tsmiSettings
			// 
			tsmiSettings.Name = "tsmiSettings";
			tsmiSettings.Size = new Size(116, 22);
			tsmiSettings.Text = "Settings";
			tsmiSettings.Click += tsmiSettings_Click;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(12, 43);
			label1.Name = "label1";
			label1.Size = new Size(62, 15);
			label1.TabIndex = 1;
			label1.Text = "Company:";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(12, 72);
			label2.Name = "label2";
			label2.Size = new Size(33, 15);
			label2.TabIndex = 2;
			label2.Text = "User:";
			// 
			// cmbUsers
			// 
			cmbUsers.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cmbUsers.DisplayMember = "DisplayName";
			cmbUsers.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbUsers.FormattingEnabled = true;
			cmbUsers.Location = new Point(80, 69);
			cmbUsers.Name = "cmbUsers";
			cmbUsers.Size = new Size(188, 23);
			cmbUsers.TabIndex = 1;
			cmbUsers.ValueMember = "Value";
			cmbUsers.SelectedIndexChanged += cmbUsers_SelectedIndexChanged;
			// 
			// cmbApplications
			// 
			cmbApplications.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cmbApplications.DisplayMember = "DisplayName";
			cmbApplications.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbApplications.FormattingEnabled = true;
			cmbApplications.Location = new Point(80, 40);
			cmbApplications.Name = "cmbApplications";
			cmbApplications.Size = new Size(188, 23);
			cmbApplications.TabIndex = 0;
			cmbApplications.ValueMember = "Value";
			cmbApplications.SelectedIndexChanged += cmbApplications_SelectedIndexChanged;
			// 
			// btnAuth
			// 
			btnAuth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btnAuth.Location = new Point(12, 139);
			btnAuth.Name = "btnAuth";
			btnAuth.Size = new Size(256, 38);
			btnAuth.TabIndex = 2;
			btnAuth.Text = "Authorize";
			btnAuth.UseVisualStyleBackColor = true;
			btnAuth.Click += btnAuth_Click;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btnCancel.Enabled = false;
			btnCancel.Location = new Point(12, 272);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(256, 38);
			btnCancel.TabIndex = 5;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Visible = false;
			btnCancel.Click += btnCancel_Click;
			// 
			// btnCheckConfNum
			// 
			btnCheckConfNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btnCheckConfNum.Enabled = false;
			btnCheckConfNum.Location = new Point(12, 183);
			btnCheckConfNum.Name = "btnCheckConfNum";
			btnCheckConfNum.Size = new Size(256, 38);
			btnCheckConfNum.TabIndex = 3;
			btnCheckConfNum.Text = "Check Confirmation Number";
			btnCheckConfNum.UseVisualStyleBackColor = true;
			btnCheckConfNum.Click += btnCheckConfNum_Click;
			// 
			// btnImportExport
			// 
			btnImportExport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btnImportExport.Enabled = false;
			btnImportExport.Location = new Point(12, 227);
			btnImportExport.Name = "btnImportExport";
			btnImportExport.Size = new Size(256, 38);
			btnImportExport.TabIndex = 4;
			btnImportExport.Text = "Import/Export Token";
			btnImportExport.UseVisualStyleBackColor = true;
			btnImportExport.Click += btnImportExport_Click;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(12, 101);
			label3.Name = "label3";
			label3.Size = new Size(100, 15);
			label3.TabIndex = 14;
			label3.Text = "Token Expires On:";
			// 
			// txtExpires
			// 
			txtExpires.Location = new Point(118, 98);
			txtExpires.Name = "txtExpires";
			txtExpires.ReadOnly = true;
			txtExpires.Size = new Size(150, 23);
			txtExpires.TabIndex = 15;
			// 
			// iTax
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(280, 322);
			Controls.Add(txtExpires);
			Controls.Add(label3);
			Controls.Add(btnImportExport);
			Controls.Add(btnCheckConfNum);
			Controls.Add(btnCancel);
			Controls.Add(btnAuth);
			Controls.Add(cmbUsers);
			Controls.Add(cmbApplications);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(menuStrip1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MainMenuStrip = menuStrip1;
			MaximizeBox = false;
			Name = "iTax";
			Text = "iTax Client";
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
