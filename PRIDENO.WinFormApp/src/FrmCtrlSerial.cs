/*
 * Opens the RS-232 port named in config.ini, attaches sPortRS232_DataReceived to it and starts
 * AutoTest in read mode. AutoTest resends a request and polls the static CReceiveState fields. The
 * receive handler flips those fields when a matching 23-byte reply arrives, and the int flags pick
 * the phase and keep one reply from being taken twice. The confirm button checks the text and
 * builds a write frame with its checksum, then stops any running AutoTest, switches the flags to
 * write mode and starts a new thread.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Common;
using PRIDENO.WinformApplication.Methods;

namespace PRIDENO.WinFormApp
{
    /// <summary>
    /// Reads and writes the controller's original 16-character serial number at address 0x19, the
    /// way FrmBatSerial does the battery's at 0x18.
    /// </summary>
    public partial class FrmCtrlSerial : Form
    {
        /// <summary>
        /// Write frame as space-separated hex text, built by the confirm button and sent by the
        /// write phase of AutoTest.
        /// </summary>
        private string strSendSerialData = "";
        private Thread thAutoTest;
        /// <summary>
        /// Set to 1 once a read reply has been taken, so the receive handler ignores any later read
        /// reply.
        /// </summary>
        private int read25DataFlag;
        /// <summary>
        /// 0 while the write phase waits for an acknowledgement; the handler sets 1 when it takes
        /// one.
        /// </summary>
        private int write25DataFlag;
        /// <summary>
        /// readParamFlag and writeParamFlag pick the phase AutoTest runs: load sets read only, and
        /// the confirm button sets write only.
        /// </summary>
        private int readParamFlag;
        private int writeParamFlag;
        /// <summary>
        /// A new Frm_Main used only for its sPortRS232; it is disposed when this form closes.
        /// </summary>
        private Frm_Main frmmain = new Frm_Main();

        public delegate void BackMainForm();

        /// <summary>
        /// Invoked directly in FormClosing, so a handler has to be attached before the form is
        /// closed.
        /// </summary>
        public event BackMainForm BackMainFormEventHandler;
        public FrmCtrlSerial()
        {
            InitializeComponent();
        }

        private void FrmCtrlSerial_Load(object sender, EventArgs e)
        {
            // Both receive states are static and shared, so values left by an earlier session are
            // cleared before any request goes out.
            CReceiveState.ReceiveState读取25内容 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState写入序列号 = EReceiveState.数据未收到;

            string strPortName = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
            string strBaudRate = IniFileHelper.ReadValue("SerialPortInfo", "波特率1", FrmSerialPortSet.inifilePath);

            // With no ports on the machine the form stays open, but no thread starts and the
            // handler is not attached.
            if (SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show("在您的计算机里没有发现串口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }

            // On failure the handler is not attached; the confirm button attaches it when it opens
            // the port itself.
            if (!SerialHelper.InitialSerialPort(frmmain.sPortRS232, strPortName, Convert.ToInt32(strBaudRate)))
            {
                CChangeControl.MsgboxInUI(this, " 串口" + strPortName + "打开失败！", MsgboxType.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            tstripLbl.Text = strPortName + "已打开";
            frmmain.sPortRS232.DataReceived += sPortRS232_DataReceived;

            //先读取原控制器序列号
            readParamFlag = 1;
            writeParamFlag = 0;
            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Name = "AutoTest";
            thAutoTest.Start();
        }

        /// <summary>
        /// Runs on a background thread: each phase sends up to 50 times, 100 ms apart.
        /// </summary>
        void AutoTest()
        {
            if (readParamFlag == 1)
            {
                // Both replies are 23 bytes (6 header, 16 serial, 1 checksum), so DataReceived is
                // raised once a full frame is buffered.
                frmmain.sPortRS232.ReceivedBytesThreshold = 23;
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在读取原控制器序列号...");
                int ii;
                for (ii = 0; ii < 50; ii++)
                {
                    SerialHelper.SendData(frmmain.sPortRS232, SerialSendData.serialSendData读出25数据, true);
                    Thread.Sleep(100);
                    if (CReceiveState.ReceiveState读取25内容 == EReceiveState.数据收到)
                    {
                        read25DataFlag = 1;
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "原控制器序列号读取成功！");
                        break;
                    }
                }
                // The counter only reaches 50 when no reply came in all 50 tries, about 5 seconds.
                if (ii == 50)
                {
                    CChangeControl.MsgboxInTread(this, "读取原控制器序列号失败！", MsgboxType.Error);
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取原控制器序列号失败！");
                    return;
                }
            }

            if (writeParamFlag == 1)
            {
                frmmain.sPortRS232.ReceivedBytesThreshold = 23;
                // The button stays disabled while the write is retried and is enabled again on
                // both success and failure.
                CChangeControl.EnableBtn(btn确定, false);
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在写入原控制器序列号...");
                int jj;
                for (jj = 0; jj < 50; jj++)
                {
                    SerialHelper.SendData(frmmain.sPortRS232, strSendSerialData, true);
                    Thread.Sleep(100);
                    if (CReceiveState.ReceiveState写入序列号 == EReceiveState.数据收到)
                    {
                        CChangeControl.EnableBtn(btn确定, true);
                        write25DataFlag = 0;
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "原控制器序列号写入成功！");
                        break;
                    }
                }
                if (jj == 50)
                {
                    CChangeControl.EnableBtn(btn确定, true);
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "原控制器序列号写入失败！");
                    CChangeControl.MsgboxInTread(this, "原控制器序列号写入失败！", MsgboxType.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Read reply AA 55 81 00 19 10 with the 16 serial bytes at offsets 6 to 21; the write
        /// acknowledgement has 0x86 in place of 0x81.
        /// </summary>
        void sPortRS232_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads whatever is buffered; a read with any count other than 23 is consumed and
            // dropped.
            int n = frmmain.sPortRS232.BytesToRead;
            Byte[] buf = new Byte[n];
            frmmain.sPortRS232.Read(buf, 0, n);

            if (read25DataFlag == 0 && readParamFlag == 1 && n == 23
                && buf[0] == 0xAA && buf[1] == 0x55 && buf[2] == 0x81 && buf[3] == 0x00 && buf[4] == 0x19 && buf[5] == 0x10)
            {
                CReceiveState.ReceiveState读取25内容 = EReceiveState.数据收到;
                // The 16 serial bytes are decoded as GB2312, while the confirm button encodes the
                // text as ASCII.
                CChangeControl.ChangeTextbox(txtCtrlSerial, Encoding.GetEncoding("GB2312").GetString(buf, 6, 16));
                CChangeControl.MovetoTextboxEnd(txtCtrlSerial);
                read25DataFlag = 1;
            }
            if (writeParamFlag == 1 && write25DataFlag == 0 && n == 23
                && buf[0] == 0xAA && buf[1] == 0x55 && buf[2] == 0x86 && buf[3] == 0x00 && buf[4] == 0x19 && buf[5] == 0x10)
            {
                CReceiveState.ReceiveState写入序列号 = EReceiveState.数据收到;
                write25DataFlag = 1;
            }
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            CReceiveState.ReceiveState写入序列号 = EReceiveState.数据未收到;

            // Reopens the port if it is closed, as after a failed load, and attaches the handler
            // only then.
            if (!frmmain.sPortRS232.IsOpen)
            {
                try
                {
                    frmmain.sPortRS232.Open();
                    frmmain.sPortRS232.DataReceived += sPortRS232_DataReceived;
                }
                catch
                {
                    CChangeControl.Msgbox("串口打开失败,请重新设置！", MsgboxType.Error);
                    return;
                }
            }

            // Encoding.ASCII turns any non-ASCII char into '?' (0x3F), so such chars are sent as
            // '?' rather than rejected.
            byte[] serialBytes = Encoding.ASCII.GetBytes(txtCtrlSerial.Text);
            string serialFrame = null;
            // The header sum 0x06+0x00+0x19+0x10 = 0x2F; the low byte of it plus the 16 codes is
            // the checksum.
            int checkSum = 0x06 + 0x00 + 0x19 + 0x10;
            if (serialBytes.Length != 16)
            {
                CChangeControl.MsgboxInUI(this, "请输入16个字符！", MsgboxType.Error);
                txtCtrlSerial.Focus();
                return;
            }
            for (int i = 0; i < serialBytes.Length; i++)
            {
                // Example: text ABCDEFGHIJKLMNOP (0x41 to 0x50) sums to 0x488, and adding 0x2F
                // gives 0x4B7.
                checkSum += serialBytes[i];
                serialFrame += serialBytes[i].ToString("X2") + " ";
            }

            // Stops a read still retrying, so only one thread sends on the port.
            if (thAutoTest != null)
            {
                thAutoTest.Abort();
            }
            // Write mode only: the new AutoTest skips the read phase, and the handler takes only
            // 0x86 acknowledgements.
            writeParamFlag = 1;
            write25DataFlag = 0;
            readParamFlag = 0;

            // X4 of 0x4B7 is "04B7" and Substring(2, 2) keeps "B7", the low byte; the sum is at
            // most 0x2F + 16 × 0xFF = 0x101F, so it always fits in four hex digits.
            strSendSerialData = "AA 55 06 00 19 10 " + serialFrame + checkSum.ToString("X4").Substring(2, 2);
            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Start();
        }

        private void FrmCtrlSerial_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any retrying thread before the port it sends on is closed.
            if (thAutoTest != null)
            {
                thAutoTest.Abort();
            }
            frmmain.sPortRS232.Close();
            frmmain.Dispose();
            BackMainFormEventHandler();
        }

        private void btn取消_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
