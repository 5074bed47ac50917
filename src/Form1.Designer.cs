namespace DQR111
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
            this.filenumbercmb = new System.Windows.Forms.ComboBox();
            this.deletefilebtn = new System.Windows.Forms.Button();
            this.clearfilebtn = new System.Windows.Forms.Button();
            this.showfreememorybtn = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.chunktxt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.clearlogbtn = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.logtxt = new System.Windows.Forms.TextBox();
            this.sendtimebtn = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.timetxt = new System.Windows.Forms.TextBox();
            this.sendbinbtn = new System.Windows.Forms.Button();
            this.disconnectBtn = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.baudrateTxt = new System.Windows.Forms.TextBox();
            this.connectBtn = new System.Windows.Forms.Button();
            this.refreshPortBtn = new System.Windows.Forms.Button();
            this.comCmb = new System.Windows.Forms.ComboBox();
            this.fileinfobtn = new System.Windows.Forms.Button();
            this.startrotationbtn = new System.Windows.Forms.Button();
            this.stoprotationbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // filenumbercmb
            // 
            this.filenumbercmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filenumbercmb.FormattingEnabled = true;
            this.filenumbercmb.Location = new System.Drawing.Point(81, 99);
            this.filenumbercmb.Name = "filenumbercmb";
            this.filenumbercmb.Size = new System.Drawing.Size(83, 21);
            this.filenumbercmb.TabIndex = 8;
            // 
            // deletefilebtn
            // 
            this.deletefilebtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deletefilebtn.Location = new System.Drawing.Point(159, 126);
            this.deletefilebtn.Name = "deletefilebtn";
            this.deletefilebtn.Size = new System.Drawing.Size(90, 23);
            this.deletefilebtn.TabIndex = 12;
            this.deletefilebtn.Text = "Delete File";
            this.deletefilebtn.UseVisualStyleBackColor = true;
            this.deletefilebtn.Click += new System.EventHandler(this.deletefilebtn_Click);
            // 
            // clearfilebtn
            // 
            this.clearfilebtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearfilebtn.Location = new System.Drawing.Point(81, 126);
            this.clearfilebtn.Name = "clearfilebtn";
            this.clearfilebtn.Size = new System.Drawing.Size(73, 23);
            this.clearfilebtn.TabIndex = 11;
            this.clearfilebtn.Text = "Clear File";
            this.clearfilebtn.UseVisualStyleBackColor = true;
            this.clearfilebtn.Click += new System.EventHandler(this.clearfilebtn_Click);
            // 
            // showfreememorybtn
            // 
            this.showfreememorybtn.Location = new System.Drawing.Point(265, 41);
            this.showfreememorybtn.Name = "showfreememorybtn";
            this.showfreememorybtn.Size = new System.Drawing.Size(117, 23);
            this.showfreememorybtn.TabIndex = 5;
            this.showfreememorybtn.Text = "Memory Check";
            this.showfreememorybtn.UseVisualStyleBackColor = true;
            this.showfreememorybtn.Click += new System.EventHandler(this.showfreememorybtn_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(177, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 172;
            this.label9.Text = "Set Chunk";
            // 
            // chunktxt
            // 
            this.chunktxt.Location = new System.Drawing.Point(245, 98);
            this.chunktxt.Name = "chunktxt";
            this.chunktxt.Size = new System.Drawing.Size(80, 20);
            this.chunktxt.TabIndex = 9;
            this.chunktxt.Text = "1024";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 171;
            this.label8.Text = "File Number";
            // 
            // clearlogbtn
            // 
            this.clearlogbtn.Location = new System.Drawing.Point(12, 163);
            this.clearlogbtn.Name = "clearlogbtn";
            this.clearlogbtn.Size = new System.Drawing.Size(75, 23);
            this.clearlogbtn.TabIndex = 16;
            this.clearlogbtn.Text = "Clear Log";
            this.clearlogbtn.UseVisualStyleBackColor = true;
            this.clearlogbtn.Click += new System.EventHandler(this.clearlogbtn_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(311, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 170;
            this.label7.Text = "In Second";
            // 
            // logtxt
            // 
            this.logtxt.Location = new System.Drawing.Point(12, 192);
            this.logtxt.Multiline = true;
            this.logtxt.Name = "logtxt";
            this.logtxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.logtxt.Size = new System.Drawing.Size(745, 270);
            this.logtxt.TabIndex = 17;
            // 
            // sendtimebtn
            // 
            this.sendtimebtn.Location = new System.Drawing.Point(177, 70);
            this.sendtimebtn.Name = "sendtimebtn";
            this.sendtimebtn.Size = new System.Drawing.Size(127, 23);
            this.sendtimebtn.TabIndex = 7;
            this.sendtimebtn.Text = "Send Time";
            this.sendtimebtn.UseVisualStyleBackColor = true;
            this.sendtimebtn.Click += new System.EventHandler(this.sendtimebtn_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 169;
            this.label6.Text = "Set Time";
            // 
            // timetxt
            // 
            this.timetxt.Location = new System.Drawing.Point(84, 73);
            this.timetxt.Name = "timetxt";
            this.timetxt.Size = new System.Drawing.Size(80, 20);
            this.timetxt.TabIndex = 6;
            this.timetxt.Text = "10";
            // 
            // sendbinbtn
            // 
            this.sendbinbtn.Location = new System.Drawing.Point(331, 96);
            this.sendbinbtn.Name = "sendbinbtn";
            this.sendbinbtn.Size = new System.Drawing.Size(127, 23);
            this.sendbinbtn.TabIndex = 10;
            this.sendbinbtn.Text = "Browse And Send Bin";
            this.sendbinbtn.UseVisualStyleBackColor = true;
            this.sendbinbtn.Click += new System.EventHandler(this.sendbinbtn_Click);
            // 
            // disconnectBtn
            // 
            this.disconnectBtn.Location = new System.Drawing.Point(180, 41);
            this.disconnectBtn.Name = "disconnectBtn";
            this.disconnectBtn.Size = new System.Drawing.Size(75, 23);
            this.disconnectBtn.TabIndex = 4;
            this.disconnectBtn.Text = "Dis Connect";
            this.disconnectBtn.UseVisualStyleBackColor = true;
            this.disconnectBtn.Click += new System.EventHandler(this.disconnectBtn_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(194, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 168;
            this.label15.Text = "Baud Rate : ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(12, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 167;
            this.label16.Text = "Com Port : ";
            // 
            // baudrateTxt
            // 
            this.baudrateTxt.Location = new System.Drawing.Point(265, 16);
            this.baudrateTxt.Name = "baudrateTxt";
            this.baudrateTxt.Size = new System.Drawing.Size(117, 20);
            this.baudrateTxt.TabIndex = 1;
            this.baudrateTxt.Text = "115200";
            // 
            // connectBtn
            // 
            this.connectBtn.Location = new System.Drawing.Point(99, 41);
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.Size = new System.Drawing.Size(75, 23);
            this.connectBtn.TabIndex = 3;
            this.connectBtn.Text = "Connect";
            this.connectBtn.UseVisualStyleBackColor = true;
            this.connectBtn.Click += new System.EventHandler(this.connectBtn_Click);
            // 
            // refreshPortBtn
            // 
            this.refreshPortBtn.Location = new System.Drawing.Point(12, 41);
            this.refreshPortBtn.Name = "refreshPortBtn";
            this.refreshPortBtn.Size = new System.Drawing.Size(75, 23);
            this.refreshPortBtn.TabIndex = 2;
            this.refreshPortBtn.Text = "Refresh Port";
            this.refreshPortBtn.UseVisualStyleBackColor = true;
            this.refreshPortBtn.Click += new System.EventHandler(this.refreshPortBtn_Click);
            // 
            // comCmb
            // 
            this.comCmb.FormattingEnabled = true;
            this.comCmb.Location = new System.Drawing.Point(84, 14);
            this.comCmb.Name = "comCmb";
            this.comCmb.Size = new System.Drawing.Size(104, 21);
            this.comCmb.TabIndex = 0;
            // 
            // fileinfobtn
            // 
            this.fileinfobtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileinfobtn.Location = new System.Drawing.Point(255, 126);
            this.fileinfobtn.Name = "fileinfobtn";
            this.fileinfobtn.Size = new System.Drawing.Size(90, 23);
            this.fileinfobtn.TabIndex = 13;
            this.fileinfobtn.Text = "File Info";
            this.fileinfobtn.UseVisualStyleBackColor = true;
            this.fileinfobtn.Click += new System.EventHandler(this.fileinfobtn_Click);
            // 
            // startrotationbtn
            // 
            this.startrotationbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startrotationbtn.Location = new System.Drawing.Point(350, 126);
            this.startrotationbtn.Name = "startrotationbtn";
            this.startrotationbtn.Size = new System.Drawing.Size(90, 23);
            this.startrotationbtn.TabIndex = 14;
            this.startrotationbtn.Text = "Start Ad";
            this.startrotationbtn.UseVisualStyleBackColor = true;
            this.startrotationbtn.Click += new System.EventHandler(this.startrotationbtn_Click);
            // 
            // stoprotationbtn
            // 
            this.stoprotationbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stoprotationbtn.Location = new System.Drawing.Point(446, 126);
            this.stoprotationbtn.Name = "stoprotationbtn";
            this.stoprotationbtn.Size = new System.Drawing.Size(90, 23);
            this.stoprotationbtn.TabIndex = 15;
            this.stoprotationbtn.Text = "Stop Ad";
            this.stoprotationbtn.UseVisualStyleBackColor = true;
            this.stoprotationbtn.Click += new System.EventHandler(this.stoprotationbtn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 483);
            this.Controls.Add(this.stoprotationbtn);
            this.Controls.Add(this.startrotationbtn);
            this.Controls.Add(this.fileinfobtn);
            this.Controls.Add(this.filenumbercmb);
            this.Controls.Add(this.deletefilebtn);
            this.Controls.Add(this.clearfilebtn);
            this.Controls.Add(this.showfreememorybtn);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chunktxt);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.clearlogbtn);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.logtxt);
            this.Controls.Add(this.sendtimebtn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.timetxt);
            this.Controls.Add(this.sendbinbtn);
            this.Controls.Add(this.disconnectBtn);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.baudrateTxt);
            this.Controls.Add(this.connectBtn);
            this.Controls.Add(this.refreshPortBtn);
            this.Controls.Add(this.comCmb);
            this.Name = "Form1";
            this.Text = "Home";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox filenumbercmb;
        private System.Windows.Forms.Button deletefilebtn;
        private System.Windows.Forms.Button clearfilebtn;
        private System.Windows.Forms.Button showfreememorybtn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox chunktxt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button clearlogbtn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox logtxt;
        private System.Windows.Forms.Button sendtimebtn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox timetxt;
        private System.Windows.Forms.Button sendbinbtn;
        private System.Windows.Forms.Button disconnectBtn;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox baudrateTxt;
        private System.Windows.Forms.Button connectBtn;
        private System.Windows.Forms.Button refreshPortBtn;
        private System.Windows.Forms.ComboBox comCmb;
        private System.Windows.Forms.Button fileinfobtn;
        private System.Windows.Forms.Button startrotationbtn;
        private System.Windows.Forms.Button stoprotationbtn;
    }
}
