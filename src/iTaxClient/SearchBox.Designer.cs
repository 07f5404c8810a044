namespace iTaxClient
{
    partial class SearchBox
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            txtSearch = new TextBox();
            btnClose = new Button();
            cmbSearchTarget = new ComboBox();
            btnFindNext = new Button();
            SuspendLayout();
            // 
            // txtSearch
            // 
            txtSearch.Location = new Point(3, 3);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(179, 23);
            txtSearch.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Location = new Point(184, 1);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(26, 26);
            btnClose.TabIndex = 3;
            btnClose.Text = "X";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // cmbSearchTarget
            // 
            cmbSearchTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSearchTarget.FormattingEnabled = true;
            cmbSearchTarget.Location = new Point(3, 30);
            cmbSearchTarget.Name = "cmbSearchTarget";
            cmbSearchTarget.Size = new Size(124, 23);
            cmbSearchTarget.TabIndex = 1;
            // 
            // btnFindNext
            // 
            btnFindNext.Location = new Point(130, 29);
            btnFindNext.Name = "btnFindNext";
            btnFindNext.Size = new Size(80, 26);
            btnFindNext.TabIndex = 2;
            btnFindNext.Text = "Find Next";
            btnFindNext.UseVisualStyleBackColor = true;
            btnFindNext.Click += btnFindNext_Click;
            // 
            // SearchBox
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnFindNext);
            Controls.Add(cmbSearchTarget);
            Controls.Add(btnClose);
            Controls.Add(txtSearch);
            Name = "SearchBox";
            Size = new Size(213, 56);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TextBox txtSearch;
        private Button btnClose;
        private ComboBox cmbSearchTarget;
        private Button btnFindNext;
    }
}
