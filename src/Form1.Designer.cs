namespace MdrData
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.folderBrowserDialog_MDR = new System.Windows.Forms.FolderBrowserDialog();
            this.btnExit = new System.Windows.Forms.Button();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.openFileDialog_My = new System.Windows.Forms.OpenFileDialog();
            this.dataGridView_mdr = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chk14 = new System.Windows.Forms.CheckBox();
            this.chk13 = new System.Windows.Forms.CheckBox();
            this.chk12 = new System.Windows.Forms.CheckBox();
            this.chk11 = new System.Windows.Forms.CheckBox();
            this.chk10 = new System.Windows.Forms.CheckBox();
            this.chk09 = new System.Windows.Forms.CheckBox();
            this.chk08 = new System.Windows.Forms.CheckBox();
            this.btnAppendDataByYear = new System.Windows.Forms.Button();
            this.chk07 = new System.Windows.Forms.CheckBox();
            this.chk06 = new System.Windows.Forms.CheckBox();
            this.chk05 = new System.Windows.Forms.CheckBox();
            this.chk04 = new System.Windows.Forms.CheckBox();
            this.chk03 = new System.Windows.Forms.CheckBox();
            this.chk02 = new System.Windows.Forms.CheckBox();
            this.chk01 = new System.Windows.Forms.CheckBox();
            this.btnCreateKT_Data = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtDirName = new System.Windows.Forms.TextBox();
            this.btnDir = new System.Windows.Forms.Button();
            this.txtExpiration = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.libperiod = new System.Windows.Forms.ListBox();
            this.txtMonthDisplay = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_mdr)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(926, 773);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(128, 50);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "離開";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // openFileDialog_My
            // 
            this.openFileDialog_My.FileName = "openFileDialog1";
            // 
            // dataGridView_mdr
            // 
            this.dataGridView_mdr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_mdr.Location = new System.Drawing.Point(30, 309);
            this.dataGridView_mdr.Name = "dataGridView_mdr";
            this.dataGridView_mdr.RowTemplate.Height = 27;
            this.dataGridView_mdr.Size = new System.Drawing.Size(1024, 443);
            this.dataGridView_mdr.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnCreateKT_Data);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.txtDirName);
            this.groupBox1.Controls.Add(this.btnDir);
            this.groupBox1.Controls.Add(this.txtExpiration);
            this.groupBox1.Controls.Add(this.btnAppendDataByYear);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.libperiod);
            this.groupBox1.Location = new System.Drawing.Point(30, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1024, 265);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "設定";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtMonthDisplay);
            this.groupBox2.Controls.Add(this.chk14);
            this.groupBox2.Controls.Add(this.chk13);
            this.groupBox2.Controls.Add(this.chk12);
            this.groupBox2.Controls.Add(this.chk11);
            this.groupBox2.Controls.Add(this.chk10);
            this.groupBox2.Controls.Add(this.chk09);
            this.groupBox2.Controls.Add(this.chk08);
            this.groupBox2.Controls.Add(this.chk07);
            this.groupBox2.Controls.Add(this.chk06);
            this.groupBox2.Controls.Add(this.chk05);
            this.groupBox2.Controls.Add(this.chk04);
            this.groupBox2.Controls.Add(this.chk03);
            this.groupBox2.Controls.Add(this.chk02);
            this.groupBox2.Controls.Add(this.chk01);
            this.groupBox2.Location = new System.Drawing.Point(32, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(719, 117);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "勾選輸出年分";
            // 
            // chk14
            // 
            this.chk14.AutoSize = true;
            this.chk14.Location = new System.Drawing.Point(214, 79);
            this.chk14.Name = "chk14";
            this.chk14.Size = new System.Drawing.Size(57, 19);
            this.chk14.TabIndex = 58;
            this.chk14.Text = "2010";
            this.chk14.UseVisualStyleBackColor = true;
            // 
            // chk13
            // 
            this.chk13.AutoSize = true;
            this.chk13.Location = new System.Drawing.Point(151, 79);
            this.chk13.Name = "chk13";
            this.chk13.Size = new System.Drawing.Size(57, 19);
            this.chk13.TabIndex = 57;
            this.chk13.Text = "2010";
            this.chk13.UseVisualStyleBackColor = true;
            // 
            // chk12
            // 
            this.chk12.AutoSize = true;
            this.chk12.Location = new System.Drawing.Point(88, 79);
            this.chk12.Name = "chk12";
            this.chk12.Size = new System.Drawing.Size(57, 19);
            this.chk12.TabIndex = 56;
            this.chk12.Text = "2010";
            this.chk12.UseVisualStyleBackColor = true;
            // 
            // chk11
            // 
            this.chk11.AutoSize = true;
            this.chk11.Location = new System.Drawing.Point(25, 79);
            this.chk11.Name = "chk11";
            this.chk11.Size = new System.Drawing.Size(57, 19);
            this.chk11.TabIndex = 55;
            this.chk11.Text = "2010";
            this.chk11.UseVisualStyleBackColor = true;
            // 
            // chk10
            // 
            this.chk10.AutoSize = true;
            this.chk10.Location = new System.Drawing.Point(592, 35);
            this.chk10.Name = "chk10";
            this.chk10.Size = new System.Drawing.Size(57, 19);
            this.chk10.TabIndex = 54;
            this.chk10.Text = "2010";
            this.chk10.UseVisualStyleBackColor = true;
            // 
            // chk09
            // 
            this.chk09.AutoSize = true;
            this.chk09.Location = new System.Drawing.Point(529, 35);
            this.chk09.Name = "chk09";
            this.chk09.Size = new System.Drawing.Size(57, 19);
            this.chk09.TabIndex = 53;
            this.chk09.Text = "2010";
            this.chk09.UseVisualStyleBackColor = true;
            // 
            // chk08
            // 
            this.chk08.AutoSize = true;
            this.chk08.Location = new System.Drawing.Point(466, 35);
            this.chk08.Name = "chk08";
            this.chk08.Size = new System.Drawing.Size(57, 19);
            this.chk08.TabIndex = 52;
            this.chk08.Text = "2010";
            this.chk08.UseVisualStyleBackColor = true;
            // 
            // btnAppendDataByYear
            // 
            this.btnAppendDataByYear.Location = new System.Drawing.Point(472, 40);
            this.btnAppendDataByYear.Name = "btnAppendDataByYear";
            this.btnAppendDataByYear.Size = new System.Drawing.Size(130, 44);
            this.btnAppendDataByYear.TabIndex = 51;
            this.btnAppendDataByYear.Text = "附加到MDR年份資料到資料庫";
            this.btnAppendDataByYear.UseVisualStyleBackColor = true;
            this.btnAppendDataByYear.Click += new System.EventHandler(this.btnAppendDataByYear_Click);
            // 
            // chk07
            // 
            this.chk07.AutoSize = true;
            this.chk07.Location = new System.Drawing.Point(403, 35);
            this.chk07.Name = "chk07";
            this.chk07.Size = new System.Drawing.Size(57, 19);
            this.chk07.TabIndex = 50;
            this.chk07.Text = "2010";
            this.chk07.UseVisualStyleBackColor = true;
            // 
            // chk06
            // 
            this.chk06.AutoSize = true;
            this.chk06.Location = new System.Drawing.Point(340, 35);
            this.chk06.Name = "chk06";
            this.chk06.Size = new System.Drawing.Size(57, 19);
            this.chk06.TabIndex = 49;
            this.chk06.Text = "2009";
            this.chk06.UseVisualStyleBackColor = true;
            // 
            // chk05
            // 
            this.chk05.AutoSize = true;
            this.chk05.Location = new System.Drawing.Point(277, 35);
            this.chk05.Name = "chk05";
            this.chk05.Size = new System.Drawing.Size(57, 19);
            this.chk05.TabIndex = 48;
            this.chk05.Text = "2008";
            this.chk05.UseVisualStyleBackColor = true;
            // 
            // chk04
            // 
            this.chk04.AutoSize = true;
            this.chk04.Location = new System.Drawing.Point(214, 35);
            this.chk04.Name = "chk04";
            this.chk04.Size = new System.Drawing.Size(57, 19);
            this.chk04.TabIndex = 47;
            this.chk04.Text = "2007";
            this.chk04.UseVisualStyleBackColor = true;
            // 
            // chk03
            // 
            this.chk03.AutoSize = true;
            this.chk03.Location = new System.Drawing.Point(151, 35);
            this.chk03.Name = "chk03";
            this.chk03.Size = new System.Drawing.Size(57, 19);
            this.chk03.TabIndex = 46;
            this.chk03.Text = "2006";
            this.chk03.UseVisualStyleBackColor = true;
            // 
            // chk02
            // 
            this.chk02.AutoSize = true;
            this.chk02.Location = new System.Drawing.Point(88, 35);
            this.chk02.Name = "chk02";
            this.chk02.Size = new System.Drawing.Size(57, 19);
            this.chk02.TabIndex = 45;
            this.chk02.Text = "2005";
            this.chk02.UseVisualStyleBackColor = true;
            // 
            // chk01
            // 
            this.chk01.AutoSize = true;
            this.chk01.Location = new System.Drawing.Point(25, 35);
            this.chk01.Name = "chk01";
            this.chk01.Size = new System.Drawing.Size(57, 19);
            this.chk01.TabIndex = 44;
            this.chk01.Text = "2004";
            this.chk01.UseVisualStyleBackColor = true;
            // 
            // btnCreateKT_Data
            // 
            this.btnCreateKT_Data.Location = new System.Drawing.Point(634, 86);
            this.btnCreateKT_Data.Name = "btnCreateKT_Data";
            this.btnCreateKT_Data.Size = new System.Drawing.Size(117, 44);
            this.btnCreateKT_Data.TabIndex = 35;
            this.btnCreateKT_Data.Text = "產出KT資料";
            this.btnCreateKT_Data.UseVisualStyleBackColor = true;
            this.btnCreateKT_Data.Click += new System.EventHandler(this.btnCreateKT_Data_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(824, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 34;
            this.label2.Text = "資料區間";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(199, 40);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 51);
            this.button1.TabIndex = 33;
            this.button1.Text = "刪除資料";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtDirName
            // 
            this.txtDirName.Location = new System.Drawing.Point(44, 105);
            this.txtDirName.Name = "txtDirName";
            this.txtDirName.Size = new System.Drawing.Size(558, 25);
            this.txtDirName.TabIndex = 31;
            // 
            // btnDir
            // 
            this.btnDir.Location = new System.Drawing.Point(44, 44);
            this.btnDir.Name = "btnDir";
            this.btnDir.Size = new System.Drawing.Size(112, 42);
            this.btnDir.TabIndex = 30;
            this.btnDir.Text = "指定資料夾";
            this.btnDir.UseVisualStyleBackColor = true;
            this.btnDir.Click += new System.EventHandler(this.btnDir_Click_1);
            // 
            // txtExpiration
            // 
            this.txtExpiration.Location = new System.Drawing.Point(687, 41);
            this.txtExpiration.Name = "txtExpiration";
            this.txtExpiration.Size = new System.Drawing.Size(64, 25);
            this.txtExpiration.TabIndex = 25;
            this.txtExpiration.Tag = "3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(619, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 15);
            this.label1.TabIndex = 24;
            this.label1.Text = "期間(月)";
            // 
            // libperiod
            // 
            this.libperiod.FormattingEnabled = true;
            this.libperiod.ItemHeight = 15;
            this.libperiod.Items.AddRange(new object[] {
            "85500-90500",
            "95500-100500"});
            this.libperiod.Location = new System.Drawing.Point(827, 69);
            this.libperiod.Name = "libperiod";
            this.libperiod.Size = new System.Drawing.Size(126, 184);
            this.libperiod.TabIndex = 17;
            // 
            // txtMonthDisplay
            // 
            this.txtMonthDisplay.Location = new System.Drawing.Point(529, 79);
            this.txtMonthDisplay.Name = "txtMonthDisplay";
            this.txtMonthDisplay.Size = new System.Drawing.Size(100, 25);
            this.txtMonthDisplay.TabIndex = 59;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(369, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 15);
            this.label3.TabIndex = 60;
            this.label3.Text = "顯示資料(EX:200501)";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(635, 70);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 35);
            this.button2.TabIndex = 61;
            this.button2.Text = "載入";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 846);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridView_mdr);
            this.Controls.Add(this.btnExit);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_mdr)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_MDR;
        private System.Windows.Forms.Button btnExit;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_My;
        private System.Windows.Forms.DataGridView dataGridView_mdr;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtExpiration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox libperiod;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtDirName;
        private System.Windows.Forms.Button btnDir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCreateKT_Data;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnAppendDataByYear;
        private System.Windows.Forms.CheckBox chk07;
        private System.Windows.Forms.CheckBox chk06;
        private System.Windows.Forms.CheckBox chk05;
        private System.Windows.Forms.CheckBox chk04;
        private System.Windows.Forms.CheckBox chk03;
        private System.Windows.Forms.CheckBox chk02;
        private System.Windows.Forms.CheckBox chk01;
        private System.Windows.Forms.CheckBox chk10;
        private System.Windows.Forms.CheckBox chk09;
        private System.Windows.Forms.CheckBox chk08;
        private System.Windows.Forms.CheckBox chk14;
        private System.Windows.Forms.CheckBox chk13;
        private System.Windows.Forms.CheckBox chk12;
        private System.Windows.Forms.CheckBox chk11;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMonthDisplay;
    }
}
