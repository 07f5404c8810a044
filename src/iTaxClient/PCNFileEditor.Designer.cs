using System.ComponentModel;
using System.Windows.Forms;

namespace iTaxClient
{
    partial class PCNFileEditor
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PCNFileEditor));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.sfdPCN = new System.Windows.Forms.SaveFileDialog();
            this.dgvPCN = new System.Windows.Forms.DataGridView();
            this.dgvcEntryIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcInvNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcInvDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcVatNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcInvAmnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcVatAmnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcConfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLoadPCN = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.searchBox = new SearchBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPCN)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(18, 204);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(750, 10);
            this.progressBar1.TabIndex = 4;
            // 
            // dgvPCN
            // 
            this.dgvPCN.AllowUserToAddRows = false;
            this.dgvPCN.AllowUserToDeleteRows = false;
            this.dgvPCN.Anchor = (((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            this.dgvPCN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcEntryIndex,
            this.dgvcInvNum,
            this.dgvcInvDate,
            this.dgvcVatNum,
            this.dgvcInvAmnt,
            this.dgvcVatAmnt,
            this.dgvcConfNum});
            this.dgvPCN.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPCN.Location = new System.Drawing.Point(18, 65);
            this.dgvPCN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgvPCN.MinimumSize = new System.Drawing.Size(0, 60);
            this.dgvPCN.MultiSelect = false;
            this.dgvPCN.Name = "dgvPCN";
            this.dgvPCN.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgvPCN.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvPCN.Size = new System.Drawing.Size(750, 133);
            this.dgvPCN.TabIndex = 1;
            this.dgvPCN.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPCN_CellEndEdit);
            this.dgvPCN.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPCN_ColumnHeaderMouseDoubleClick);
            // 
            // dgvcEntryIndex
            // 
            this.dgvcEntryIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvcEntryIndex.HeaderText = "#";
            this.dgvcEntryIndex.MinimumWidth = 26;
            this.dgvcEntryIndex.Name = "dgvcEntryIndex";
            this.dgvcEntryIndex.ReadOnly = true;
            this.dgvcEntryIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvcInvNum
            // 
            this.dgvcInvNum.HeaderText = "Invoice Number";
            this.dgvcInvNum.MinimumWidth = 70;
            this.dgvcInvNum.Name = "dgvcInvNum";
            this.dgvcInvNum.ReadOnly = true;
            this.dgvcInvNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvcInvDate
            // 
            this.dgvcInvDate.HeaderText = "Invoice Date";
            this.dgvcInvDate.MinimumWidth = 70;
            this.dgvcInvDate.Name = "dgvcInvDate";
            this.dgvcInvDate.ReadOnly = true;
            this.dgvcInvDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcInvDate.Width = 80;
            this.dgvcInvDate.DefaultCellStyle = new DataGridViewCellStyle
            {
                Format = "dd/MM/yyyy",
                Alignment = DataGridViewContentAlignment.MiddleRight
            };
            // 
            // dgvcVatNum
            // 
            this.dgvcVatNum.HeaderText = "VAT Number";
            this.dgvcVatNum.MinimumWidth = 70;
            this.dgvcVatNum.Name = "dgvcVatNum";
            this.dgvcVatNum.ReadOnly = true;
            this.dgvcVatNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvcInvAmnt
            // 
            this.dgvcInvAmnt.HeaderText = "Invoice Amount";
            this.dgvcInvAmnt.MinimumWidth = 70;
            this.dgvcInvAmnt.Name = "dgvcInvAmnt";
            this.dgvcInvAmnt.ReadOnly = true;
            this.dgvcInvAmnt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcInvAmnt.DefaultCellStyle = new DataGridViewCellStyle
            {
                Format = "N",
                Alignment = DataGridViewContentAlignment.MiddleRight
            };
            // 
            // dgvcVatAmnt
            // 
            this.dgvcVatAmnt.HeaderText = "VAT Amount";
            this.dgvcVatAmnt.MinimumWidth = 70;
            this.dgvcVatAmnt.Name = "dgvcVatAmnt";
            this.dgvcVatAmnt.ReadOnly = true;
            this.dgvcVatAmnt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvcVatAmnt.DefaultCellStyle = new DataGridViewCellStyle
            {
                Format = "N",
                Alignment = DataGridViewContentAlignment.MiddleRight
            };
            // 
            // dgvcConfNum
            // 
            this.dgvcConfNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvcConfNum.HeaderText = "Confirmation Number";
            this.dgvcConfNum.MaxInputLength = 9;
            this.dgvcConfNum.MinimumWidth = 120;
            this.dgvcConfNum.Name = "dgvcConfNum";
            this.dgvcConfNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnLoadPCN
            // 
            this.btnLoadPCN.Location = new System.Drawing.Point(18, 18);
            this.btnLoadPCN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLoadPCN.Name = "btnLoadPCN";
            this.btnLoadPCN.Size = new System.Drawing.Size(130, 32);
            this.btnLoadPCN.TabIndex = 0;
            this.btnLoadPCN.Text = "Load PCN874 File";
            this.btnLoadPCN.UseVisualStyleBackColor = true;
            this.btnLoadPCN.Click += new System.EventHandler(this.btnLoadPCN_Click);
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.searchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchBox.Location = new System.Drawing.Point(553, 3);
            this.searchBox.Name = "searchBox1";
            this.searchBox.Size = new System.Drawing.Size(215, 58);
            this.searchBox.TabIndex = 0;
            this.searchBox.SearchText = "";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(640, 220);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save...";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(502, 220);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(130, 32);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "Export...";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(364, 220);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 32);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PCNFileEditor
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(784, 261);
            base.Controls.Add(progressBar1);
            base.Controls.Add(btnClose);
            base.Controls.Add(btnExport);
            base.Controls.Add(btnSave);
            base.Controls.Add(searchBox);
            base.Controls.Add(btnLoadPCN);
            base.Controls.Add(dgvPCN);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MinimumSize = new System.Drawing.Size(400, 230);
            base.Name = "PCNFileEditor";
            this.Text = "PCN874";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPCN)).EndInit();
            base.ResumeLayout(false);
        }

        private IContainer components;

        private SaveFileDialog sfdPCN;

        private DataGridView dgvPCN;

        private Button btnLoadPCN;

        private Button btnSave;

        private Button btnExport;

        private Button btnClose;

        private DataGridViewTextBoxColumn dgvcEntryIndex;

        private DataGridViewTextBoxColumn dgvcInvNum;

        private DataGridViewTextBoxColumn dgvcInvDate;

        private DataGridViewTextBoxColumn dgvcVatNum;

        private DataGridViewTextBoxColumn dgvcInvAmnt;

        private DataGridViewTextBoxColumn dgvcVatAmnt;

        private DataGridViewTextBoxColumn dgvcConfNum;

        private ProgressBar progressBar1;

        private SearchBox searchBox;
    }
}
