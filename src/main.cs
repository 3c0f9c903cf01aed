/*
 * Runs a serial terminal with thirty rows, each holding a comment, a hex string and a send button.
 * Received bytes show in hex or decimal, either singly or as 16-bit pairs in either byte order.
 * Changes to the port, the rate or the on/off box all go through set_comm, which reopens the
 * single port at 8 data bits, no parity and one stop bit. Received data is handled on the window's
 * thread, and a timer ends each display line once the frame gap passes with no data. The ini
 * object supplies settings and rows at start and gets them back on closing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sscom
{
    public partial class main : Form
    {
        /// <summary>
        /// Reused for the whole session; set_comm closes and reopens it with new settings.
        /// </summary>
        private System.IO.Ports.SerialPort myserial = new System.IO.Ports.SerialPort();
        ini ini_file = new ini();
        /// <summary>
        /// In 16-bit mode, holds the first byte of a pair until the second one arrives.
        /// </summary>
        byte exByte = 0; //接收多字节数据时，存储第1字节
        int txcnt = 0;  //发送的包含字符串的 数  
        /// <summary>
        /// Counts the bytes of the current frame; its parity decides whether a byte starts or
        /// completes a pair.
        /// </summary>
        int rxcnt = 0;  //接收的字节数 
        /// <summary>
        /// Restarted after each received batch, so it only elapses after a quiet gap of its
        /// Interval.
        /// </summary>
        System.Timers.Timer timer1 = new System.Timers.Timer(); //发送或接收的帧间隔
        /// <summary>
        /// Row i of the three arrays forms one window line; their length of 30 matches the ini
        /// arrays.
        /// </summary>
        TextBox[] txTx= new TextBox[30];
        TextBox[] txComment = new TextBox[30];
        Button[] btn_send= new Button[30];

        public main()  //构造函数
        {
            InitializeComponent();
            // Cross-thread checks are off, though DataReceived (handed on there) and the timer
            // callback (through SynchronizingObject) run on the window's thread, one at a time.
            CheckForIllegalCrossThreadCalls = false;
            timer1.SynchronizingObject = this;
            timer1.Elapsed += Timer1_Elapsed;   //声明定时器接收
            // The rows must exist before ini2app writes stored text into them.
            addBtnTxt();                        //动态添加组件
            // Selecting a listed port fires cmbx_port_SelectedIndexChanged, which opens the port
            // because comm on starts checked.
            getCommPorts();                     //扫描所有可用端口
            ini2app();
        }

        //窗口关闭时
        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {
            app2ini();
        }

        //窗口恢复历史数据
        private void ini2app()
        {
            ini_file.readIni();//读取存储的数据
            
            // Selecting a matching item fires SelectedIndexChanged, so restoring the port or rate
            // reopens the port and restoring the gap sets the timer; an unmatched or null value
            // changes nothing.
            foreach (string name in cmbx_port.Items)  //串口
            {
                if (name == ini_file.currentCommPort)
                    cmbx_port.SelectedItem = name;
            }

            foreach (string name in cmbx_rate.Items)  //波特率
            {
                if (name == ini_file.currentBaudRate)
                    cmbx_rate.SelectedItem = name;
            }

            foreach (string name in cmbx_frameGap.Items)  //帧间隔
            {
                if (name == ini_file.frameGap)
                    cmbx_frameGap.SelectedItem = name;
            }

            for (int i = 0; i < ini_file.hex.Length; i++)   //hex数据
            {
                txTx[i].Text = ini_file.hex[i];
            }

            for (int i = 0; i < ini_file.comment.Length; i++)  //注释数据
            {
                txComment[i].Text = ini_file.comment[i];
            }
        }

        //窗口关闭时保存数据
        private void app2ini()
        {
            // SelectedItem is null when no entry is selected, and that null is saved as an empty
            // line.
            ini_file.currentBaudRate = (String)cmbx_rate.SelectedItem;  //波特率
            ini_file.currentCommPort = (String)cmbx_port.SelectedItem;  //串口
            ini_file.frameGap = (String)cmbx_frameGap.SelectedItem; //帧间隔
            for (int i = 0; i < ini_file.hex.Length; i++)   //hex数据
            {
                ini_file.hex[i] = txTx[i].Text;
            }

            for (int i = 0; i < ini_file.comment.Length; i++)  //注释数据
            {
                ini_file.comment[i] = txComment[i].Text;
            }

            ini_file.writeIni();  //写入ini文件
        }

        ////////////////////////////////////////////////////////////
        //第一行的端口组件事件
        ////////////////////////////////////////////////////////////
        private void btn_updatePort_Click(object sender, EventArgs e)  //更新端口按键
        {
            getCommPorts();
        }

        private void cmbx_rate_SelectedIndexChanged(object sender, EventArgs e)  //波特率
        {
            set_comm();    //选择波特率后 设置串口
        }

        private void getCommPorts()  //获得当前端口
        {
            // Names are sorted as plain strings, so COM10 comes before COM2.
            string[] port = System.IO.Ports.SerialPort.GetPortNames();
            Array.Sort(port);//可用串口名字排序
            cmbx_port.Items.Clear();
            foreach (string name in port)
                cmbx_port.Items.Add(name);

            try //使COM口选择历史ini当前值
            {
                // The last used port is reselected while it is still present, otherwise the first
                // one is; with no ports, nothing is selected.
                int index = Array.IndexOf(port, ini_file.currentCommPort);
                if(index<0)
                {
                    if (port.Length > 0)
                        cmbx_port.SelectedIndex = 0;
                }
                else
                {
                    cmbx_port.SelectedIndex = index;
                }
                
            }
            catch
            {
                MessageBox.Show("no comm port avaliable!");
            }
        }

        //设置参数
        private void set_comm()
        {
            try
            {
                // With an empty port list this throws, and the catch reports no port.
                if (cmbx_port.SelectedIndex == -1)//如果端口未选择设置为第一个端口
                    cmbx_port.SelectedIndex = 0;
                if (!chkBox_commOn.Checked)
                {
                    myserial.Close();
                    lbl_comStatus.Text = "comm off!";
                }
                else
                {
                    // SerialPort refuses a new PortName while it is open, hence the close first.
                    if (myserial.IsOpen)
                        myserial.Close();
                    // A rate that is not a whole number throws here and ends in the no-port
                    // message.
                    myserial.BaudRate = Convert.ToInt32(cmbx_rate.Text);
                    myserial.StopBits = System.IO.Ports.StopBits.One;
                    myserial.Parity = System.IO.Ports.Parity.None;//None无 Odd奇 Even偶 Mark标记 Space空格
                    myserial.DataBits = 8;
                    ini_file.currentCommPort = (String)cmbx_port.SelectedItem;
                    myserial.PortName = ini_file.currentCommPort;//串口名称
                    myserial.Open();
                    // Removed first, so that reopening leaves the handler subscribed only once.
                    myserial.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(myserial_DataReceived);
                    myserial.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(myserial_DataReceived);
                    lbl_comStatus.Text = "comm on!";
                    lbl_comStatus.ForeColor = Color.Blue;
                }
            }
            catch
            {
                lbl_comStatus.Text = "no comm port!";
                lbl_comStatus.ForeColor = Color.Red;
            }

        }

        //端口列表选择时
        private void cmbx_port_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_comm();
        }

        //串口开关
        private void chkBox_commOn_CheckedChanged(object sender, EventArgs e)
        {
            set_comm();
        }

        //接收数据显示，先确定接收的是8位还是16位
        private void myserial_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // DataReceived runs on a worker thread; the call is reposted to the window's thread
            // and the worker returns.
            if (InvokeRequired)  //串口事件线程交给窗口线程处理
            {
                BeginInvoke(new System.IO.Ports.SerialDataReceivedEventHandler(myserial_DataReceived), sender, e);
                return;
            }
            if (!myserial.IsOpen)  //等待期间串口已关闭
                return;
            // Only the bytes present now are read; later ones raise another event, and a reposted
            // call may find zero here.
            int count = myserial.BytesToRead;
            // The gap is timed from the end of the last batch: at 100 ms, bytes arriving every 20
            // ms share one line and a 150 ms pause ends it.
            timer1.Stop();
            timer1.Enabled = false;
            while (count > 0)//利用计时器辅助判断是否接收完数据
            {
                byte indata = (byte)myserial.ReadByte();//数据接收 1字节数据
                count--;
                rxcnt++;

                if (rbtn_byte.Checked)  //单字节显示模式
                {
                    if (rbtn_hex.Checked) //hex显示模式
                        txt_recv.Text += String.Format("{0,-3}", indata.ToString("X2") );
                    else   //十进制显示模式
                        txt_recv.Text += String.Format("{0,-4}", indata.ToString("G")); 

                }
                else  //16位显示模式
                {
                    // Because rxcnt spans the whole frame, pairs can straddle batches. Example:
                    // bytes 0x12 then 0x34 give 0x1234 (4660) in HL mode and 0x3412 (13330) in LH
                    // mode, shown in hex as "1234 ".
                    if ((rxcnt & 1) == 0)  //如果接收字数为偶数
                    {
                        int indata16;
                        if (rbtn_16HL.Checked)  //大端模式
                            indata16 = exByte * 256 + indata;
                        else                   //小端模式
                            indata16 = exByte + indata * 256; 

                        if (rbtn_hex.Checked) //hex显示模式
                            txt_recv.Text += String.Format("{0,-5}", indata16.ToString("X4") );
                        else  //十进制显示模式
                            txt_recv.Text += String.Format("{0,-6}", indata16.ToString("G"));
                    }
                    else  //如果接收字节数为奇数
                    { 
                        exByte = indata;
                    }
                }
            }
            timer1.Enabled = true;
            timer1.Start();
        }

        //定时器：接收数据完成时
        private void Timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // AutoReset is on by default, so stopping here ends the frame once instead of once
            // every interval.
            timer1.Stop();
            timer1.Enabled = false;
            // A frame with an odd byte count in 16-bit mode ends with the leftover byte marked -H;
            // for example, 12 34 56 in HL hex shows "1234 -H56 ".
            if ((!(rbtn_byte.Checked)) && (rxcnt & 1) > 0)//1为16位显示模式&&接收字数为奇数
            {
                txt_recv.Text += "-H";
                txt_recv.Text += String.Format("{0,-3}", exByte.ToString("X2"));//最后那个多出的字节
            }
            txt_recv.Text += "\r\n";
            rxcnt = 0;
            exByte = 0;
        }

        //清空
        private void btn_clr_Click(object sender, EventArgs e)
        {
            txcnt = 0;
            rxcnt = 0;
            exByte = 0;
            txt_recv.Text = "";
            lbl_tx.Text = "0";
        }

        //帧间隔
        private void cmbx_frameGap_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Interval = Convert.ToInt32(cmbx_frameGap.Text); //设置帧间隔到定时器
        }

        //string 到 byte[]转换
        public byte[] HexStringToByteArray(string s)
        {
            try
            {
                if (s.Length > 0)
                {
                    // Example: "0A 1b" becomes "0A1b" and then the bytes 0x0A, 0x1B. An odd digit
                    // count makes the last Substring throw, and a non-hex digit makes ToByte
                    // throw; both end in the red warning and null.
                    s = s.Replace(" ", "");  //除去空格
                    byte[] buffer = new byte[s.Length / 2];
                    for (int i = 0; i < s.Length; i += 2)
                        buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
                    // The counter rises once per parsed string before any write, so it also counts
                    // sends that then fail; a text of only spaces yields an empty array that still
                    // counts.
                    lbl_tx.Text = (++txcnt).ToString();
                    lbl_warning.Text = "";
                    return buffer;
                }
                else   //如果字符串长度小于1
                { 
                    // An empty box returns null with no warning, and nothing is sent.
                    return null;
                }
            }
            catch
            {
                lbl_warning.Text = "请输入合格的HEX!";
                lbl_warning.ForeColor = Color.Red;
                return null;
            }
        }

        //发送按键
        private void btn_send_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;   //触发事件的组件如何处理
            // One handler serves all thirty buttons; the sender's position in btn_send picks the
            // matching hex box.
            int index = Array.IndexOf(btn_send, button);
            byte[] data = HexStringToByteArray(txTx[index].Text);
            if (data != null)
            {
                try
                {
                    myserial.Write(data, 0, data.Length);//发送字节数组 起始位置，长度
                }
                catch  //串口未打开
                {
                    lbl_comStatus.Text = "no comm port!";
                    lbl_comStatus.ForeColor = Color.Red;
                }
            }
        }

        //动态添加文本框数组和按键数组
        void addBtnTxt()
        {
            for (int i = 0; i < txTx.Length; i++)
            {
                // Rows start at y=130 and step 23 pixels, so row 29 sits at 797, with its button
                // labelled TX29.
                int pos = 130 + i * 23;
                txComment[i] = new TextBox();
                txComment[i].Location = new Point(5, pos);
                txComment[i].Size = new Size(60, 22);
                Controls.Add(txComment[i]);
       
                txTx[i] = new TextBox();
                txTx[i].Location = new Point(68, pos);
                txTx[i].Size = new Size(340, 22);
                Controls.Add(txTx[i]);

                btn_send[i] = new Button();
                btn_send[i].Location = new Point(412, pos);
                btn_send[i].Size = new Size(40, 22);
                btn_send[i].Text = "TX" + i.ToString();
                btn_send[i].Click += new System.EventHandler(this.btn_send_Click);//增加组件点击事件
                Controls.Add(btn_send[i]);
            }
        }

        //窗口改变大小时
        private void main_SizeChanged(object sender, EventArgs e)
        {
            // The receive box starts at x=455, so its size tracks the window's.
            txt_recv.Width = this.Width - 467;
            txt_recv.Height = this.Height - 40;
        }
    }
}
