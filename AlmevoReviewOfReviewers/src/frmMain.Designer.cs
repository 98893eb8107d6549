namespace Almevo.ReviewOfReviewers
{
    partial class frmMain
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
            this.lblWorkspace = new System.Windows.Forms.Label();
            this.txtWorkspace = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnReviewOfReviewers = new System.Windows.Forms.Button();
            this.btnExportTLF = new System.Windows.Forms.Button();
            this.btnClusterAnalysis = new System.Windows.Forms.Button();
            this.btnConsistencyCheck = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblWorkspace
            // 
            this.lblWorkspace.AutoSize = true;
            this.lblWorkspace.Location = new System.Drawing.Point(12, 15);
            this.lblWorkspace.Name = "lblWorkspace";
            this.lblWorkspace.Size = new System.Drawing.Size(65, 13);
            this.lblWorkspace.Text = "Workspace:";
            // 
            // txtWorkspace
            // 
            this.txtWorkspace.Location = new System.Drawing.Point(83, 12);
            this.txtWorkspace.Name = "txtWorkspace";
            this.txtWorkspace.Size = new System.Drawing.Size(360, 20);
            this.txtWorkspace.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(449, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnReviewOfReviewers
            // 
            this.btnReviewOfReviewers.Location = new System.Drawing.Point(12, 48);
            this.btnReviewOfReviewers.Name = "btnReviewOfReviewers";
            this.btnReviewOfReviewers.Size = new System.Drawing.Size(120, 30);
            this.btnReviewOfReviewers.TabIndex = 2;
            this.btnReviewOfReviewers.Text = "Review of Reviewers";
            this.btnReviewOfReviewers.Click += new System.EventHandler(this.btnReviewOfReviewers_Click);
            // 
            // btnExportTLF
            // 
            this.btnExportTLF.Location = new System.Drawing.Point(138, 48);
            this.btnExportTLF.Name = "btnExportTLF";
            this.btnExportTLF.Size = new System.Drawing.Size(120, 30);
            this.btnExportTLF.TabIndex = 3;
            this.btnExportTLF.Text = "Export TLF";
            this.btnExportTLF.Click += new System.EventHandler(this.btnExportTLF_Click);
            // 
            // btnClusterAnalysis
            // 
            this.btnClusterAnalysis.Location = new System.Drawing.Point(264, 48);
            this.btnClusterAnalysis.Name = "btnClusterAnalysis";
            this.btnClusterAnalysis.Size = new System.Drawing.Size(120, 30);
            this.btnClusterAnalysis.TabIndex = 4;
            this.btnClusterAnalysis.Text = "Cluster Analysis";
            this.btnClusterAnalysis.Click += new System.EventHandler(this.btnClusterAnalysis_Click);
            // 
            // btnConsistencyCheck
            // 
            this.btnConsistencyCheck.Location = new System.Drawing.Point(390, 48);
            this.btnConsistencyCheck.Name = "btnConsistencyCheck";
            this.btnConsistencyCheck.Size = new System.Drawing.Size(134, 30);
            this.btnConsistencyCheck.TabIndex = 5;
            this.btnConsistencyCheck.Text = "Consistency Check";
            this.btnConsistencyCheck.Click += new System.EventHandler(this.btnConsistencyCheck_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 90);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(512, 60);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 160);
            this.Controls.Add(this.lblWorkspace);
            this.Controls.Add(this.txtWorkspace);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnReviewOfReviewers);
            this.Controls.Add(this.btnExportTLF);
            this.Controls.Add(this.btnClusterAnalysis);
            this.Controls.Add(this.btnConsistencyCheck);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Review of Reviewers";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblWorkspace;
        private System.Windows.Forms.TextBox txtWorkspace;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnReviewOfReviewers;
        private System.Windows.Forms.Button btnExportTLF;
        private System.Windows.Forms.Button btnClusterAnalysis;
        private System.Windows.Forms.Button btnConsistencyCheck;
        private System.Windows.Forms.Label lblStatus;
    }
}
