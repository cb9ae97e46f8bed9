namespace isotowbfs
{
    partial class ConvertForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            this.partitionOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.copyCheckBox = new System.Windows.Forms.CheckBox();
            this.onlyRadioButton = new System.Windows.Forms.RadioButton();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.progressGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.isoGroupBox = new System.Windows.Forms.GroupBox();
            this.isoButton = new System.Windows.Forms.Button();
            this.isoTextBox = new System.Windows.Forms.TextBox();
            this.wbfsGroupBox = new System.Windows.Forms.GroupBox();
            this.wbfsButton = new System.Windows.Forms.Button();
            this.wbfsTextBox = new System.Windows.Forms.TextBox();
            this.stopButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.convertButton = new System.Windows.Forms.Button();
            this.splitOptionGroupBox = new System.Windows.Forms.GroupBox();
            this.split2RadioButton = new System.Windows.Forms.RadioButton();
            this.split4RadioButton = new System.Windows.Forms.RadioButton();
            this.split0RadioButton = new System.Windows.Forms.RadioButton();
            this.partitionOptionsGroupBox.SuspendLayout();
            this.progressGroupBox.SuspendLayout();
            this.isoGroupBox.SuspendLayout();
            this.wbfsGroupBox.SuspendLayout();
            this.splitOptionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // partitionOptionsGroupBox
            // 
            this.partitionOptionsGroupBox.Controls.Add(this.copyCheckBox);
            this.partitionOptionsGroupBox.Controls.Add(this.onlyRadioButton);
            this.partitionOptionsGroupBox.Controls.Add(this.allRadioButton);
            this.partitionOptionsGroupBox.Location = new System.Drawing.Point(12, 124);
            this.partitionOptionsGroupBox.Name = "partitionOptionsGroupBox";
            this.partitionOptionsGroupBox.Size = new System.Drawing.Size(410, 70);
            this.partitionOptionsGroupBox.TabIndex = 2;
            this.partitionOptionsGroupBox.TabStop = false;
            this.partitionOptionsGroupBox.Text = "Partition Options";
            // 
            // copyCheckBox
            // 
            this.copyCheckBox.AutoSize = true;
            this.copyCheckBox.Location = new System.Drawing.Point(270, 21);
            this.copyCheckBox.Name = "copyCheckBox";
            this.copyCheckBox.Size = new System.Drawing.Size(126, 16);
            this.copyCheckBox.TabIndex = 2;
            this.copyCheckBox.Text = "Copy 1:1 from ISO";
            this.copyCheckBox.UseVisualStyleBackColor = true;
            // 
            // onlyRadioButton
            // 
            this.onlyRadioButton.AutoSize = true;
            this.onlyRadioButton.Location = new System.Drawing.Point(16, 42);
            this.onlyRadioButton.Name = "onlyRadioButton";
            this.onlyRadioButton.Size = new System.Drawing.Size(221, 16);
            this.onlyRadioButton.TabIndex = 1;
            this.onlyRadioButton.Text = "Copy only game partition from ISO";
            this.onlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // allRadioButton
            // 
            this.allRadioButton.AutoSize = true;
            this.allRadioButton.Checked = true;
            this.allRadioButton.Location = new System.Drawing.Point(16, 20);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Size = new System.Drawing.Size(191, 16);
            this.allRadioButton.TabIndex = 0;
            this.allRadioButton.TabStop = true;
            this.allRadioButton.Text = "Copy all partitions from ISO";
            this.allRadioButton.UseVisualStyleBackColor = true;
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(12, 356);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(107, 12);
            this.linkLabel.TabIndex = 7;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "www.disc-tools.example";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // progressGroupBox
            // 
            this.progressGroupBox.Controls.Add(this.progressBar);
            this.progressGroupBox.Location = new System.Drawing.Point(12, 296);
            this.progressGroupBox.Name = "progressGroupBox";
            this.progressGroupBox.Size = new System.Drawing.Size(410, 50);
            this.progressGroupBox.TabIndex = 8;
            this.progressGroupBox.TabStop = false;
            this.progressGroupBox.Text = "Progress";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 18);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(380, 23);
            this.progressBar.TabIndex = 0;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "iso";
            this.openFileDialog.Filter = "ISO files (*.iso)|*.iso";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "wbfs";
            this.saveFileDialog.Filter = "WBFS files (*.wbfs)|*.wbfs";
            // 
            // isoGroupBox
            // 
            this.isoGroupBox.Controls.Add(this.isoButton);
            this.isoGroupBox.Controls.Add(this.isoTextBox);
            this.isoGroupBox.Location = new System.Drawing.Point(12, 12);
            this.isoGroupBox.Name = "isoGroupBox";
            this.isoGroupBox.Size = new System.Drawing.Size(410, 50);
            this.isoGroupBox.TabIndex = 9;
            this.isoGroupBox.TabStop = false;
            this.isoGroupBox.Text = "ISO File";
            // 
            // isoButton
            // 
            this.isoButton.Location = new System.Drawing.Point(321, 17);
            this.isoButton.Name = "isoButton";
            this.isoButton.Size = new System.Drawing.Size(75, 23);
            this.isoButton.TabIndex = 1;
            this.isoButton.Text = "Browse";
            this.isoButton.UseVisualStyleBackColor = true;
            this.isoButton.Click += new System.EventHandler(this.isoButton_Click);
            // 
            // isoTextBox
            // 
            this.isoTextBox.Location = new System.Drawing.Point(16, 18);
            this.isoTextBox.Name = "isoTextBox";
            this.isoTextBox.Size = new System.Drawing.Size(290, 21);
            this.isoTextBox.TabIndex = 0;
            // 
            // wbfsGroupBox
            // 
            this.wbfsGroupBox.Controls.Add(this.wbfsButton);
            this.wbfsGroupBox.Controls.Add(this.wbfsTextBox);
            this.wbfsGroupBox.Location = new System.Drawing.Point(12, 68);
            this.wbfsGroupBox.Name = "wbfsGroupBox";
            this.wbfsGroupBox.Size = new System.Drawing.Size(410, 50);
            this.wbfsGroupBox.TabIndex = 10;
            this.wbfsGroupBox.TabStop = false;
            this.wbfsGroupBox.Text = "WBFS File";
            // 
            // wbfsButton
            // 
            this.wbfsButton.Location = new System.Drawing.Point(321, 16);
            this.wbfsButton.Name = "wbfsButton";
            this.wbfsButton.Size = new System.Drawing.Size(75, 23);
            this.wbfsButton.TabIndex = 1;
            this.wbfsButton.Text = "Save As";
            this.wbfsButton.UseVisualStyleBackColor = true;
            this.wbfsButton.Click += new System.EventHandler(this.wbfsButton_Click);
            // 
            // wbfsTextBox
            // 
            this.wbfsTextBox.Location = new System.Drawing.Point(16, 18);
            this.wbfsTextBox.Name = "wbfsTextBox";
            this.wbfsTextBox.Size = new System.Drawing.Size(290, 21);
            this.wbfsTextBox.TabIndex = 0;
            // 
            // stopButton
            // 
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(266, 356);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 14;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(347, 356);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 13;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // convertButton
            // 
            this.convertButton.Location = new System.Drawing.Point(185, 356);
            this.convertButton.Name = "convertButton";
            this.convertButton.Size = new System.Drawing.Size(75, 23);
            this.convertButton.TabIndex = 12;
            this.convertButton.Text = "Convert";
            this.convertButton.UseVisualStyleBackColor = true;
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            // 
            // splitOptionGroupBox
            // 
            this.splitOptionGroupBox.Controls.Add(this.split2RadioButton);
            this.splitOptionGroupBox.Controls.Add(this.split4RadioButton);
            this.splitOptionGroupBox.Controls.Add(this.split0RadioButton);
            this.splitOptionGroupBox.Location = new System.Drawing.Point(12, 200);
            this.splitOptionGroupBox.Name = "splitOptionGroupBox";
            this.splitOptionGroupBox.Size = new System.Drawing.Size(410, 90);
            this.splitOptionGroupBox.TabIndex = 15;
            this.splitOptionGroupBox.TabStop = false;
            this.splitOptionGroupBox.Text = "Split Options";
            // 
            // split2RadioButton
            // 
            this.split2RadioButton.AutoSize = true;
            this.split2RadioButton.Location = new System.Drawing.Point(16, 64);
            this.split2RadioButton.Name = "split2RadioButton";
            this.split2RadioButton.Size = new System.Drawing.Size(311, 16);
            this.split2RadioButton.TabIndex = 2;
            this.split2RadioButton.Text = "Size: 2GB, if larger, split to wbfs,wbf1,wbf2...";
            this.split2RadioButton.UseVisualStyleBackColor = true;
            // 
            // split4RadioButton
            // 
            this.split4RadioButton.AutoSize = true;
            this.split4RadioButton.Location = new System.Drawing.Point(16, 42);
            this.split4RadioButton.Name = "split4RadioButton";
            this.split4RadioButton.Size = new System.Drawing.Size(377, 16);
            this.split4RadioButton.TabIndex = 1;
            this.split4RadioButton.Text = "Size: 4GB, if larger, split to wbfs,wbf1,wbf2...(for FAT32)";
            this.split4RadioButton.UseVisualStyleBackColor = true;
            // 
            // split0RadioButton
            // 
            this.split0RadioButton.AutoSize = true;
            this.split0RadioButton.Checked = true;
            this.split0RadioButton.Location = new System.Drawing.Point(16, 20);
            this.split0RadioButton.Name = "split0RadioButton";
            this.split0RadioButton.Size = new System.Drawing.Size(95, 16);
            this.split0RadioButton.TabIndex = 0;
            this.split0RadioButton.TabStop = true;
            this.split0RadioButton.Text = "Do not split";
            this.split0RadioButton.UseVisualStyleBackColor = true;
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 391);
            this.Controls.Add(this.splitOptionGroupBox);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.convertButton);
            this.Controls.Add(this.wbfsGroupBox);
            this.Controls.Add(this.isoGroupBox);
            this.Controls.Add(this.progressGroupBox);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.partitionOptionsGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertForm";
            this.Text = "ISO to WBFS";
            this.partitionOptionsGroupBox.ResumeLayout(false);
            this.partitionOptionsGroupBox.PerformLayout();
            this.progressGroupBox.ResumeLayout(false);
            this.isoGroupBox.ResumeLayout(false);
            this.isoGroupBox.PerformLayout();
            this.wbfsGroupBox.ResumeLayout(false);
            this.wbfsGroupBox.PerformLayout();
            this.splitOptionGroupBox.ResumeLayout(false);
            this.splitOptionGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox partitionOptionsGroupBox;
        private System.Windows.Forms.RadioButton onlyRadioButton;
        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.CheckBox copyCheckBox;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.GroupBox progressGroupBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.GroupBox isoGroupBox;
        private System.Windows.Forms.Button isoButton;
        private System.Windows.Forms.TextBox isoTextBox;
        private System.Windows.Forms.GroupBox wbfsGroupBox;
        private System.Windows.Forms.Button wbfsButton;
        private System.Windows.Forms.TextBox wbfsTextBox;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button convertButton;
        private System.Windows.Forms.GroupBox splitOptionGroupBox;
        private System.Windows.Forms.RadioButton split2RadioButton;
        private System.Windows.Forms.RadioButton split4RadioButton;
        private System.Windows.Forms.RadioButton split0RadioButton;
    }
}
