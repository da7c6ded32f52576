namespace Ixreto.CopyDistFiles
{
    partial class FormMain
    {
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtLvs = new System.Windows.Forms.TextBox();
            this.btnBrowseLvs = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseOutputFolder = new System.Windows.Forms.Button();
            this.btnStartCopy = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ListeningStudio &VideoSet File:";
            // 
            // txtLvs
            // 
            this.txtLvs.Location = new System.Drawing.Point(14, 24);
            this.txtLvs.Name = "txtLvs";
            this.txtLvs.Size = new System.Drawing.Size(430, 19);
            this.txtLvs.TabIndex = 1;
            // 
            // btnBrowseLvs
            // 
            this.btnBrowseLvs.Location = new System.Drawing.Point(450, 24);
            this.btnBrowseLvs.Name = "btnBrowseLvs";
            this.btnBrowseLvs.Size = new System.Drawing.Size(26, 18);
            this.btnBrowseLvs.TabIndex = 2;
            this.btnBrowseLvs.Text = "&...";
            this.btnBrowseLvs.UseVisualStyleBackColor = true;
            this.btnBrowseLvs.Click += new System.EventHandler(this.btnBrowseLvs_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Output Folder:";
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.Location = new System.Drawing.Point(14, 80);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(430, 19);
            this.txtOutputFolder.TabIndex = 4;
            // 
            // btnBrowseOutputFolder
            // 
            this.btnBrowseOutputFolder.Location = new System.Drawing.Point(450, 80);
            this.btnBrowseOutputFolder.Name = "btnBrowseOutputFolder";
            this.btnBrowseOutputFolder.Size = new System.Drawing.Size(26, 18);
            this.btnBrowseOutputFolder.TabIndex = 5;
            this.btnBrowseOutputFolder.Text = "&...";
            this.btnBrowseOutputFolder.UseVisualStyleBackColor = true;
            this.btnBrowseOutputFolder.Click += new System.EventHandler(this.btnBrowseOutputFolder_Click);
            // 
            // btnStartCopy
            // 
            this.btnStartCopy.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnStartCopy.Location = new System.Drawing.Point(210, 137);
            this.btnStartCopy.Name = "btnStartCopy";
            this.btnStartCopy.Size = new System.Drawing.Size(157, 23);
            this.btnStartCopy.TabIndex = 6;
            this.btnStartCopy.Text = "&Start Copy";
            this.btnStartCopy.UseVisualStyleBackColor = true;
            this.btnStartCopy.Click += new System.EventHandler(this.btnStartCopy_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(373, 137);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(103, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormMain
            // 
            this.AcceptButton = this.btnStartCopy;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(488, 172);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStartCopy);
            this.Controls.Add(this.btnBrowseOutputFolder);
            this.Controls.Add(this.btnBrowseLvs);
            this.Controls.Add(this.txtOutputFolder);
            this.Controls.Add(this.txtLvs);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "CopyDistFiles ListeningStudio";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLvs;
        private System.Windows.Forms.Button btnBrowseLvs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Button btnBrowseOutputFolder;
        private System.Windows.Forms.Button btnStartCopy;
        private System.Windows.Forms.Button btnClose;
    }
}
