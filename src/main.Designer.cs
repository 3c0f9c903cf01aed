namespace sscom
{
    partial class main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_clr;
        private System.Windows.Forms.Label lbl_comStatus;
        private System.Windows.Forms.ComboBox cmbx_port;
        private System.Windows.Forms.CheckBox chkBox_commOn;
        private System.Windows.Forms.TextBox txt_recv;
        private System.Windows.Forms.ComboBox cmbx_rate;
        private System.Windows.Forms.Button btn_updatePort;
        private System.Windows.Forms.ComboBox cmbx_frameGap;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_warning;
        private System.Windows.Forms.Label lbl_tx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtn_dec;
        private System.Windows.Forms.RadioButton rbtn_hex;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtn_16LH;
        private System.Windows.Forms.RadioButton rbtn_byte;
        private System.Windows.Forms.RadioButton rbtn_16HL;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbx_frameGap = new System.Windows.Forms.ComboBox();
            this.btn_updatePort = new System.Windows.Forms.Button();
            this.cmbx_rate = new System.Windows.Forms.ComboBox();
            this.lbl_comStatus = new System.Windows.Forms.Label();
            this.cmbx_port = new System.Windows.Forms.ComboBox();
            this.chkBox_commOn = new System.Windows.Forms.CheckBox();
            this.btn_clr = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_tx = new System.Windows.Forms.Label();
            this.txt_recv = new System.Windows.Forms.TextBox();
            this.lbl_warning = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtn_dec = new System.Windows.Forms.RadioButton();
            this.rbtn_hex = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtn_16LH = new System.Windows.Forms.RadioButton();
            this.rbtn_byte = new System.Windows.Forms.RadioButton();
            this.rbtn_16HL = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbx_frameGap);
            this.groupBox1.Controls.Add(this.btn_updatePort);
            this.groupBox1.Controls.Add(this.cmbx_rate);
            this.groupBox1.Controls.Add(this.lbl_comStatus);
            this.groupBox1.Controls.Add(this.cmbx_port);
            this.groupBox1.Controls.Add(this.chkBox_commOn);
            this.groupBox1.Location = new System.Drawing.Point(1, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 105);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Comm Setting";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(126, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "Farme gap(mS):";
            // 
            // cmbx_frameGap
            // 
            this.cmbx_frameGap.FormattingEnabled = true;
            this.cmbx_frameGap.Items.AddRange(new object[] {
            "50",
            "100",
            "150",
            "200",
            "250",
            "1000",
            "5000"});
            this.cmbx_frameGap.Location = new System.Drawing.Point(124, 49);
            this.cmbx_frameGap.Name = "cmbx_frameGap";
            this.cmbx_frameGap.Size = new System.Drawing.Size(91, 20);
            this.cmbx_frameGap.TabIndex = 11;
            this.cmbx_frameGap.Text = "100";
            this.cmbx_frameGap.SelectedIndexChanged += new System.EventHandler(this.cmbx_frameGap_SelectedIndexChanged);
            // 
            // btn_updatePort
            // 
            this.btn_updatePort.Location = new System.Drawing.Point(11, 20);
            this.btn_updatePort.Name = "btn_updatePort";
            this.btn_updatePort.Size = new System.Drawing.Size(75, 23);
            this.btn_updatePort.TabIndex = 10;
            this.btn_updatePort.Text = "更新端口";
            this.btn_updatePort.UseVisualStyleBackColor = true;
            this.btn_updatePort.Click += new System.EventHandler(this.btn_updatePort_Click);
            // 
            // cmbx_rate
            // 
            this.cmbx_rate.FormattingEnabled = true;
            this.cmbx_rate.Items.AddRange(new object[] {
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000"});
            this.cmbx_rate.Location = new System.Drawing.Point(6, 75);
            this.cmbx_rate.Name = "cmbx_rate";
            this.cmbx_rate.Size = new System.Drawing.Size(91, 20);
            this.cmbx_rate.TabIndex = 9;
            this.cmbx_rate.Text = "9600";
            this.cmbx_rate.SelectedIndexChanged += new System.EventHandler(this.cmbx_rate_SelectedIndexChanged);
            // 
            // lbl_comStatus
            // 
            this.lbl_comStatus.AutoSize = true;
            this.lbl_comStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_comStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl_comStatus.Location = new System.Drawing.Point(117, 7);
            this.lbl_comStatus.Name = "lbl_comStatus";
            this.lbl_comStatus.Size = new System.Drawing.Size(98, 16);
            this.lbl_comStatus.TabIndex = 7;
            this.lbl_comStatus.Text = "Comm Status";
            // 
            // cmbx_port
            // 
            this.cmbx_port.FormattingEnabled = true;
            this.cmbx_port.Location = new System.Drawing.Point(6, 49);
            this.cmbx_port.Name = "cmbx_port";
            this.cmbx_port.Size = new System.Drawing.Size(91, 20);
            this.cmbx_port.TabIndex = 3;
            this.cmbx_port.Text = "Ports";
            this.cmbx_port.SelectedIndexChanged += new System.EventHandler(this.cmbx_port_SelectedIndexChanged);
            // 
            // chkBox_commOn
            // 
            this.chkBox_commOn.AutoSize = true;
            this.chkBox_commOn.Checked = true;
            this.chkBox_commOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBox_commOn.Location = new System.Drawing.Point(126, 77);
            this.chkBox_commOn.Name = "chkBox_commOn";
            this.chkBox_commOn.Size = new System.Drawing.Size(66, 16);
            this.chkBox_commOn.TabIndex = 0;
            this.chkBox_commOn.Text = "comm on";
            this.chkBox_commOn.UseVisualStyleBackColor = true;
            this.chkBox_commOn.CheckedChanged += new System.EventHandler(this.chkBox_commOn_CheckedChanged);
            // 
            // btn_clr
            // 
            this.btn_clr.Location = new System.Drawing.Point(365, 75);
            this.btn_clr.Name = "btn_clr";
            this.btn_clr.Size = new System.Drawing.Size(84, 25);
            this.btn_clr.TabIndex = 8;
            this.btn_clr.Text = "Clear";
            this.btn_clr.UseVisualStyleBackColor = true;
            this.btn_clr.Click += new System.EventHandler(this.btn_clr_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "TX cnt:";
            // 
            // lbl_tx
            // 
            this.lbl_tx.AutoSize = true;
            this.lbl_tx.Location = new System.Drawing.Point(292, 113);
            this.lbl_tx.Name = "lbl_tx";
            this.lbl_tx.Size = new System.Drawing.Size(11, 12);
            this.lbl_tx.TabIndex = 13;
            this.lbl_tx.Text = "0";
            // 
            // txt_recv
            // 
            this.txt_recv.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_recv.Location = new System.Drawing.Point(455, 5);
            this.txt_recv.Multiline = true;
            this.txt_recv.Name = "txt_recv";
            this.txt_recv.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_recv.Size = new System.Drawing.Size(557, 707);
            this.txt_recv.TabIndex = 6;
            // 
            // lbl_warning
            // 
            this.lbl_warning.AutoSize = true;
            this.lbl_warning.Location = new System.Drawing.Point(240, 88);
            this.lbl_warning.Name = "lbl_warning";
            this.lbl_warning.Size = new System.Drawing.Size(47, 12);
            this.lbl_warning.TabIndex = 44;
            this.lbl_warning.Text = "Warning";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 44;
            this.label3.Text = "添加备注:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(98, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 44;
            this.label4.Text = "待发送数据(HEX):";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtn_dec);
            this.groupBox2.Controls.Add(this.rbtn_hex);
            this.groupBox2.Location = new System.Drawing.Point(365, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(84, 62);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "接收进制";
            // 
            // rbtn_dec
            // 
            this.rbtn_dec.AutoSize = true;
            this.rbtn_dec.Location = new System.Drawing.Point(6, 41);
            this.rbtn_dec.Name = "rbtn_dec";
            this.rbtn_dec.Size = new System.Drawing.Size(41, 16);
            this.rbtn_dec.TabIndex = 1;
            this.rbtn_dec.Text = "Dec";
            this.rbtn_dec.UseVisualStyleBackColor = true;
            // 
            // rbtn_hex
            // 
            this.rbtn_hex.AutoSize = true;
            this.rbtn_hex.Checked = true;
            this.rbtn_hex.Location = new System.Drawing.Point(6, 20);
            this.rbtn_hex.Name = "rbtn_hex";
            this.rbtn_hex.Size = new System.Drawing.Size(41, 16);
            this.rbtn_hex.TabIndex = 0;
            this.rbtn_hex.TabStop = true;
            this.rbtn_hex.Text = "Hex";
            this.rbtn_hex.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtn_16LH);
            this.groupBox3.Controls.Add(this.rbtn_byte);
            this.groupBox3.Controls.Add(this.rbtn_16HL);
            this.groupBox3.Location = new System.Drawing.Point(239, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(120, 74);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "接收8位/16位显示";
            // 
            // rbtn_16LH
            // 
            this.rbtn_16LH.AutoSize = true;
            this.rbtn_16LH.Location = new System.Drawing.Point(5, 35);
            this.rbtn_16LH.Name = "rbtn_16LH";
            this.rbtn_16LH.Size = new System.Drawing.Size(101, 16);
            this.rbtn_16LH.TabIndex = 49;
            this.rbtn_16LH.Text = "16位: LH 小端";
            this.rbtn_16LH.UseVisualStyleBackColor = true;
            // 
            // rbtn_byte
            // 
            this.rbtn_byte.AutoSize = true;
            this.rbtn_byte.Checked = true;
            this.rbtn_byte.Location = new System.Drawing.Point(6, 17);
            this.rbtn_byte.Name = "rbtn_byte";
            this.rbtn_byte.Size = new System.Drawing.Size(47, 16);
            this.rbtn_byte.TabIndex = 47;
            this.rbtn_byte.TabStop = true;
            this.rbtn_byte.Text = "Byte";
            this.rbtn_byte.UseVisualStyleBackColor = true;
            // 
            // rbtn_16HL
            // 
            this.rbtn_16HL.AutoSize = true;
            this.rbtn_16HL.Location = new System.Drawing.Point(5, 55);
            this.rbtn_16HL.Name = "rbtn_16HL";
            this.rbtn_16HL.Size = new System.Drawing.Size(101, 16);
            this.rbtn_16HL.TabIndex = 48;
            this.rbtn_16HL.Text = "16位: HL 大端";
            this.rbtn_16HL.UseVisualStyleBackColor = true;
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lbl_tx);
            this.Controls.Add(this.btn_clr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_warning);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txt_recv);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SScom V1.1 by bravelia@126.com";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_FormClosing);
            this.SizeChanged += new System.EventHandler(this.main_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
