namespace EnvironmentDump.UI
{
    partial class MainUI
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUI));
            this.mBrowseButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mRunButton = new System.Windows.Forms.Button();
            this.mStopButton = new System.Windows.Forms.Button();
            this.mReportLocation = new System.Windows.Forms.TextBox();
            this.mReportWorker = new System.ComponentModel.BackgroundWorker();
            this.mProgressBar = new System.Windows.Forms.ProgressBar();
            this.mProgressLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mBrowseButton
            // 
            this.mBrowseButton.Location = new System.Drawing.Point(314, 31);
            this.mBrowseButton.Name = "mBrowseButton";
            this.mBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.mBrowseButton.TabIndex = 0;
            this.mBrowseButton.Text = "Browse...";
            this.mBrowseButton.UseVisualStyleBackColor = true;
            this.mBrowseButton.Click += new System.EventHandler(this.Browse_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Save reports to:";
            // 
            // mRunButton
            // 
            this.mRunButton.Location = new System.Drawing.Point(314, 109);
            this.mRunButton.Name = "mRunButton";
            this.mRunButton.Size = new System.Drawing.Size(75, 23);
            this.mRunButton.TabIndex = 2;
            this.mRunButton.Text = "Generate";
            this.mRunButton.UseVisualStyleBackColor = true;
            this.mRunButton.Click += new System.EventHandler(this.RunButton_Click);
            // 
            // mStopButton
            // 
            this.mStopButton.Location = new System.Drawing.Point(233, 109);
            this.mStopButton.Name = "mStopButton";
            this.mStopButton.Size = new System.Drawing.Size(75, 23);
            this.mStopButton.TabIndex = 3;
            this.mStopButton.Text = "Stop";
            this.mStopButton.UseVisualStyleBackColor = true;
            this.mStopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // mReportLocation
            // 
            this.mReportLocation.Location = new System.Drawing.Point(12, 33);
            this.mReportLocation.Name = "mReportLocation";
            this.mReportLocation.Size = new System.Drawing.Size(296, 20);
            this.mReportLocation.TabIndex = 5;
            this.mReportLocation.Text = "current location";
            // 
            // mReportWorker
            // 
            this.mReportWorker.WorkerReportsProgress = true;
            this.mReportWorker.WorkerSupportsCancellation = true;
            this.mReportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ReportWorker_DoWork);
            this.mReportWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ReportWorker_ProgressChanged);
            this.mReportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ReportWorker_RunWorkerCompleted);
            // 
            // mProgressBar
            // 
            this.mProgressBar.Location = new System.Drawing.Point(12, 78);
            this.mProgressBar.Name = "mProgressBar";
            this.mProgressBar.Size = new System.Drawing.Size(377, 23);
            this.mProgressBar.TabIndex = 7;
            // 
            // mProgressLabel
            // 
            this.mProgressLabel.AutoSize = true;
            this.mProgressLabel.Location = new System.Drawing.Point(15, 118);
            this.mProgressLabel.Name = "mProgressLabel";
            this.mProgressLabel.Size = new System.Drawing.Size(0, 13);
            this.mProgressLabel.TabIndex = 8;
            // 
            // MainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 142);
            this.Controls.Add(this.mProgressLabel);
            this.Controls.Add(this.mProgressBar);
            this.Controls.Add(this.mReportLocation);
            this.Controls.Add(this.mRunButton);
            this.Controls.Add(this.mStopButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mBrowseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generate Diagnostic Data";
            this.Load += new System.EventHandler(this.MainUI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button mBrowseButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button mRunButton;
        private System.Windows.Forms.Button mStopButton;
        private System.ComponentModel.BackgroundWorker mReportWorker;
        private System.Windows.Forms.ProgressBar mProgressBar;
        private System.Windows.Forms.TextBox mReportLocation;
        private System.Windows.Forms.Label mProgressLabel;
    }
}
