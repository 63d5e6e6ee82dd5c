/*
 * Reads a 16-byte battery serial number from a device over a serial port and writes a user-entered
 * one back. Load opens the port named in the ini file, hooks the receive handler and starts a
 * background worker in read mode. The worker resends a request every 100 ms and polls shared
 * CReceiveState values, which the receive handler sets when a matching 23-byte reply arrives. The
 * write button builds a frame from the text box, switches the mode flags and starts a new worker
 * that runs only the write phase. Closing stops the worker, closes the port and raises
 * BackMainFormEventHandler.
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
    public partial class FrmBatSerial : Form
    {
        /// <summary>
        /// Command text for the write phase, built by btn确定_Click before the worker starts; empty
        /// until then.
        /// </summary>
        private string strSendSerialData = "";
        /// <summary>
        /// Hex text of the 16 serial bytes from the last accepted read reply, two digits per byte.
        /// </summary>
        private string strProductSN = "";
        private Thread thAutoTest;
        /// <summary>
        /// Set to 1 once a read reply is accepted; while it is 1, the receive handler ignores later
        /// read replies.
        /// </summary>
        private int read24DataFlag;
        /// <summary>
        /// Cleared before each write attempt and set to 1 by the receive handler on the first
        /// matching acknowledgement.
        /// </summary>
        private int write24DataFlag;
        /// <summary>
        /// readParamFlag and writeParamFlag select which phases AutoTest runs and which reply kinds
        /// the receive handler accepts; Load sets read mode, the write button sets write mode.
        /// </summary>
        private int readParamFlag;
        private int writeParamFlag;
        /// <summary>
        /// A private Frm_Main instance, used here only for its sPortRS232 and disposed in
        /// FormClosing.
        /// </summary>
        private Frm_Main frmmain = new Frm_Main();

        public delegate void BackMainForm();

        /// <summary>
        /// Raised from FormClosing after the port is closed.
        /// </summary>
        public event BackMainForm BackMainFormEventHandler;
        public FrmBatSerial()
        {
            InitializeComponent();
        }

        private void FrmBatSerial_Load(object sender, EventArgs e)
        {
            // Both reply states are reset so the polling loops don't see a result left from an
            // earlier session.
            CReceiveState.ReceiveState读取24内容 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState写入序列号 = EReceiveState.数据未收到;

            // Port name and baud rate come from the SerialPortInfo section of the ini file;
            // Convert.ToInt32 throws if the baud entry isn't a number.
            string strPortName = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
            string strBaudRate = IniFileHelper.ReadValue("SerialPortInfo", "波特率1", FrmSerialPortSet.inifilePath);

            if (SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show("在您的计算机里没有发现串口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }

            // On failure the handler isn't attached and no worker starts, so nothing happens until
            // the write button tries to reopen the port.
            if (!SerialHelper.InitialSerialPort(frmmain.sPortRS232, strPortName, Convert.ToInt32(strBaudRate)))
            {
                CChangeControl.MsgboxInUI(this, " 串口" + strPortName + "打开失败！", MsgboxType.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            tstripLbl.Text = strPortName + "已打开";
            frmmain.sPortRS232.DataReceived += sPortRS232_DataReceived;

            // Read mode only: the first worker reads the stored serial and skips the write phase.
            readParamFlag = 1;
            writeParamFlag = 0;
            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Name = "AutoTest";
            thAutoTest.Start();
        }

        /// <summary>
        /// Runs on a background thread. Each phase sends its command up to 50 times, 100 ms apart
        /// (about 5 s), and stops early once the receive handler has flagged the reply; UI changes
        /// go through CChangeControl helpers.
        /// </summary>
        void AutoTest()
        {
            if (readParamFlag == 1)
            {
                // DataReceived is raised once 23 bytes are buffered, which matches the length the
                // receive handler checks.
                frmmain.sPortRS232.ReceivedBytesThreshold = 23;
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在读取原电池序列号...");
                int ii;
                for (ii = 0; ii < 50; ii++)
                {
                    SerialHelper.SendData(frmmain.sPortRS232, SerialSendData.serialSendData读出24数据, true);
                    Thread.Sleep(100);
                    if (CReceiveState.ReceiveState读取24内容 == EReceiveState.数据收到)
                    {
                        read24DataFlag = 1;
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "原电池序列号读取成功！");
                        break;
                    }
                }
                // ii reaches 50 only when no reply ended the loop early.
                if (ii == 50)
                {
                    CChangeControl.MsgboxInTread(this, "读取原电池序列号失败！", MsgboxType.Error);
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取原电池序列号失败！");
                    return;
                }
            }

            if (writeParamFlag == 1)
            {
                frmmain.sPortRS232.ReceivedBytesThreshold = 23;
                // The write button stays disabled while retries run and is re-enabled on success
                // or after 50 tries.
                CChangeControl.EnableBtn(btn确定, false);
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在写入原电池序列号...");
                int jj;
                for (jj = 0; jj < 50; jj++)
                {
                    SerialHelper.SendData(frmmain.sPortRS232, strSendSerialData, true);
                    Thread.Sleep(100);
                    if (CReceiveState.ReceiveState写入序列号 == EReceiveState.数据收到)
                    {
                        CChangeControl.EnableBtn(btn确定, true);
                        write24DataFlag = 0;
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "原电池序列号写入成功！");
                        break;
                    }
                }
                if (jj == 50)
                {
                    CChangeControl.EnableBtn(btn确定, true);
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "原电池序列号写入失败！");
                    CChangeControl.MsgboxInTread(this, "原电池序列号写入失败！", MsgboxType.Error);
                    return;
                }
            }
        }

        void sPortRS232_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int n = frmmain.sPortRS232.BytesToRead; //直接赋值后，BytesToRead会变成0，因此要先取值
            Byte[] buf = new Byte[n];
            frmmain.sPortRS232.Read(buf, 0, n);

            // A read reply is taken only in read mode and only while read24DataFlag is still 0,
            // with exactly 23 bytes and bytes 0 to 5 matching; anything else falls through to the
            // write check.
            if (read24DataFlag == 0 && readParamFlag == 1
                && n == 23
                && buf[0] == 0xAA
                && buf[1] == 0x55
                && buf[2] == 0x81
                && buf[3] == 0X00
                && buf[4] == 0X18 & buf[5] == 0x10)
            {
                CReceiveState.ReceiveState读取24内容 = EReceiveState.数据收到;

                // Bytes 6 to 21 are the 16 serial bytes, each turned into two uppercase hex
                // digits; for example 0x41 0x42 gives "4142".
                strProductSN =
                    buf[6].ToString("X2") +
                    buf[7].ToString("X2") +
                    buf[8].ToString("X2") +
                    buf[9].ToString("X2") +
                    buf[10].ToString("X2") +
                    buf[11].ToString("X2") +
                    buf[12].ToString("X2") +
                    buf[13].ToString("X2") +
                    buf[14].ToString("X2") +
                    buf[15].ToString("X2") +
                    buf[16].ToString("X2") +
                    buf[17].ToString("X2") +
                    buf[18].ToString("X2") +
                    buf[19].ToString("X2") +
                    buf[20].ToString("X2") +
                    buf[21].ToString("X2")
                    ;

                // The hex text is turned back into bytes and decoded as GB2312 for display,
                // through CChangeControl because DataReceived runs off the UI thread.
                CChangeControl.ChangeTextbox(txtBatSerial, Encoding.GetEncoding("GB2312").GetString(Frm_Main.HexStringToByteArray(strProductSN)));
                CChangeControl.MovetoTextboxEnd(txtBatSerial);

                read24DataFlag = 1;
            }
            // A write acknowledgement is accepted only in write mode and while write24DataFlag is
            // still 0.
            if (writeParamFlag == 1 && write24DataFlag == 0
                && n == 23
                && buf[0] == 0xAA
                && buf[1] == 0x55
                && buf[2] == 0x86
                && buf[3] == 0x00
                && buf[4] == 0x18 & buf[5] == 0x10)
            {
                CReceiveState.ReceiveState写入序列号 = EReceiveState.数据收到;
                write24DataFlag = 1;
            }
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            CReceiveState.ReceiveState写入序列号 = EReceiveState.数据未收到;

            // If Load couldn't open the port, it is opened here and the receive handler is
            // attached.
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

            // Encoding.ASCII turns each non-ASCII character into a single '?', so the length test
            // counts characters; exactly 16 are required.
            byte[] serialBytes = Encoding.ASCII.GetBytes(txtBatSerial.Text);
            string serialFrame = null;
            // The checksum starts at 46 and adds every character code, and only its low byte is
            // sent. For example, sixteen '0' characters (48 each) give 46 + 768 = 814 = 0x032E, so
            // "X4" yields "032E" and Substring(2, 2) keeps "2E".
            int checkSum=46;
            if (serialBytes.Length != 16)
            {
                CChangeControl.MsgboxInUI(this, "请输入16个字符！", MsgboxType.Error);
                txtBatSerial.Focus();
                return;
            }
            for (int i = 0; i < serialBytes.Length; i++)
            {
                int iValue = serialBytes[i];
                checkSum += iValue;
                // Each code is written as lowercase hex followed by a space; for example 'A' (65)
                // becomes "41 ".
                serialFrame += Convert.ToString(iValue, 16) + " ";
            }

            // A read still retrying is stopped, and switching to write mode keeps the new worker
            // from repeating the read phase.
            if (thAutoTest != null)
            {
                thAutoTest.Abort();
            }
            // write24DataFlag is cleared so the handler accepts the next acknowledgement.
            writeParamFlag = 1;
            write24DataFlag = 0;
            readParamFlag = 0;

            strSendSerialData = "AA 55 06 00 18 10" + serialFrame + checkSum.ToString("X4").Substring(2, 2);
            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Start();
        }

        private void FrmBatSerial_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The worker is stopped before the port closes, so it doesn't keep sending on a closed
            // port.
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
