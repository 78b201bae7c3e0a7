namespace ProjectScarab
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectScarab.Form1));
			this.mLogToFileCheck = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.mLiveLogCheck = new System.Windows.Forms.CheckBox();
			this.mRawTextBox = new System.Windows.Forms.TextBox();
			this.button_LoadSource = new System.Windows.Forms.Button();
			this.mOutputTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// mLogToFileCheck
			// 
			this.mLogToFileCheck.AutoSize = true;
			this.mLogToFileCheck.Location = new System.Drawing.Point(10, 17);
			this.mLogToFileCheck.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.mLogToFileCheck.Name = "mLogToFileCheck";
			this.mLogToFileCheck.Size = new System.Drawing.Size(111, 17);
			this.mLogToFileCheck.TabIndex = 0;
			this.mLogToFileCheck.Text = "Enable Log to File";
			this.mLogToFileCheck.UseVisualStyleBackColor = true;
			this.mLogToFileCheck.CheckedChanged += new System.EventHandler(this.mLogToFileCheck_CheckedChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(277, 17);
			this.button1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(52, 24);
			this.button1.TabIndex = 6;
			this.button1.Text = "Done";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// mLiveLogCheck
			// 
			this.mLiveLogCheck.AutoSize = true;
			this.mLiveLogCheck.Location = new System.Drawing.Point(10, 44);
			this.mLiveLogCheck.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.mLiveLogCheck.Name = "mLiveLogCheck";
			this.mLiveLogCheck.Size = new System.Drawing.Size(123, 17);
			this.mLiveLogCheck.TabIndex = 8;
			this.mLiveLogCheck.Text = "Enable Live Logging";
			this.mLiveLogCheck.UseVisualStyleBackColor = true;
			this.mLiveLogCheck.CheckedChanged += new System.EventHandler(this.mLiveLogCheck_CheckedChanged);
			// 
			// mRawTextBox
			// 
			this.mRawTextBox.Location = new System.Drawing.Point(10, 81);
			this.mRawTextBox.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.mRawTextBox.Multiline = true;
			this.mRawTextBox.Name = "mRawTextBox";
			this.mRawTextBox.ReadOnly = true;
			this.mRawTextBox.Size = new System.Drawing.Size(632, 457);
			this.mRawTextBox.TabIndex = 9;
			this.mRawTextBox.WordWrap = false;
			// 
			// button_LoadSource
			// 
			this.button_LoadSource.Location = new System.Drawing.Point(164, 17);
			this.button_LoadSource.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.button_LoadSource.Name = "button_LoadSource";
			this.button_LoadSource.Size = new System.Drawing.Size(85, 24);
			this.button_LoadSource.TabIndex = 10;
			this.button_LoadSource.Text = "Load Log File";
			this.button_LoadSource.UseVisualStyleBackColor = true;
			this.button_LoadSource.Click += new System.EventHandler(this.button_LoadSource_Click);
			// 
			// mOutputTextBox
			// 
			this.mOutputTextBox.Location = new System.Drawing.Point(10, 553);
			this.mOutputTextBox.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.mOutputTextBox.Multiline = true;
			this.mOutputTextBox.Name = "mOutputTextBox";
			this.mOutputTextBox.ReadOnly = true;
			this.mOutputTextBox.Size = new System.Drawing.Size(632, 143);
			this.mOutputTextBox.TabIndex = 12;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(652, 442);
			this.Controls.Add(this.mOutputTextBox);
			this.Controls.Add(this.button_LoadSource);
			this.Controls.Add(this.mRawTextBox);
			this.Controls.Add(this.mLiveLogCheck);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.mLogToFileCheck);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.Text = "Scarab";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		private System.Windows.Forms.CheckBox mLogToFileCheck;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox mLiveLogCheck;
		private System.Windows.Forms.TextBox mRawTextBox;
		private System.Windows.Forms.Button button_LoadSource;
		private System.Windows.Forms.TextBox mOutputTextBox;
	}
}
