/*
 * Reads a two-byte battery cycle count from a device over a serial port when the form loads, and
 * writes an edited count back when the write button is clicked. Load opens the port named in the
 * ini file, attaches sPortRS232_DataReceived and starts AutoTest on a background thread in read
 * mode. AutoTest sends a command up to 50 times, 100 ms apart, and polls the shared CReceiveState
 * fields that the DataReceived handler sets when a matching 9-byte reply arrives. The write click
 * builds a checksummed frame, aborts any running worker and starts a new one in write mode.
 * Closing aborts the worker, closes and disposes the port owner, and raises
 * BackMainFormEventHandler.
 */
using System;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Methods;
using System.Threading;
using System.IO.Ports;
using PRIDENO.WinformApplication.Common;

namespace PRIDENO.WinFormApp
{
    public partial class FrmBatCount : Form
    {
        /// <summary>
        /// FormClosing invokes this event directly, so the opener must attach a handler before the
        /// form closes.
        /// </summary>
        public delegate void BackMainForm();
        public event BackMainForm BackMainFormEventHandler;

        /// <summary>
        /// Kept so that a write click or closing the form can abort the current worker.
        /// </summary>
        Thread thAutoTest;
        /// <summary>
        /// Two hex bytes of the count, low byte first and separated by a space, e.g. "2C 01" for
        /// 300.
        /// </summary>
        string strSendBatCount = "";
        /// <summary>
        /// Complete write frame, built by btn确定_Click before the worker starts and resent unchanged
        /// on every retry.
        /// </summary>
        string strSendData = "";
        /// <summary>
        /// A separate Frm_Main instance; this form uses only its sPortRS232 and disposes it when
        /// closing.
        /// </summary>
        private Frm_Main frmmain = new Frm_Main();
        /// <summary>
        /// 0 until the handler accepts a read reply, then 1 so that later read frames are ignored.
        /// </summary>
        private int read26DataFlag;
        /// <summary>
        /// btn确定_Click sets this to 0 so the handler accepts one write reply; the handler then sets
        /// it to 1.
        /// </summary>
        private int write26DataFlag;
        /// <summary>
        /// These two flags choose which pass AutoTest runs and which reply the handler accepts:
        /// Load sets read only, the write click sets write only.
        /// </summary>
        private int readParamFlag;
        private int writeParamFlag;
        /// <summary>
        /// The last count decoded from a read reply.
        /// </summary>
        private int batcount;

        public FrmBatCount()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs on a background thread. It does the read pass when readParamFlag is 1 and the write
        /// pass when writeParamFlag is 1. Success is detected only through the CReceiveState fields
        /// that sPortRS232_DataReceived sets.
        /// </summary>
        private void AutoTest()
        {
            //读取电池循环数
            if (readParamFlag == 1)
            {
                // Both replies are 9 bytes long, so the event is raised only once at least a full
                // frame may be buffered.
                frmmain.sPortRS232.ReceivedBytesThreshold = 9;
                //提示给用户
                CChangeControl.ChangeStatusStripText(sStrip,tstripLbl通讯状态, "正在读取电池循环数...");
                //发送读取电池循环数至终端
                //发送读取命令，等待返回状态为数据收到其他状态则继续发，直到次数满了停止
                int i;
                // 50 tries at 100 ms each give about five seconds before the read is reported as
                // failed.
                for (i = 0; i < 50; i++)
                {
                    SerialHelper.SendData(frmmain.sPortRS232, SerialSendData.serialSendData读出26数据, true);
                    Thread.Sleep(100);
                    // The handler sets this from the serial event thread; Load resets it
                    // beforehand so that a stale success is not counted.
                    if (CReceiveState.ReceiveState读取26内容 == EReceiveState.数据收到)
                    {
                        read26DataFlag = 1;
                        //提示给用户
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态,"电池循环数读取成功！");
                        break;
                    }
                    else
                        continue;
                }
                    
                // i reaches 50 only when no try ended in break.
                if (i == 50)
                {
                    CChangeControl.MsgboxInTread(this, "读取电池循环数失败！");
                    //提示给用户
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取电池循环数失败！");
                    return;
                }
            }

            if (writeParamFlag == 1)
            {
                frmmain.sPortRS232.ReceivedBytesThreshold = 9;
                // The button stays disabled through the retries and is enabled again on both
                // success and failure.
                CChangeControl.EnableBtn(btn确定, false);
                //提示给用户
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态,"正在写入电池循环数...");
                //发送写电池循环数至终端
                //发送写入命令，等待返回状态为ReceiveState电池循环数
                int i;
                for (i = 0; i < 50; i++)
                {
                    SerialHelper.SendData(frmmain.sPortRS232, strSendData, true);

                    Thread.Sleep(100);
                    // btn确定_Click resets this state before starting the thread, so only a reply to
                    // this write can end the loop.
                    if (CReceiveState.ReceiveState写入电池循环数 == EReceiveState.数据收到)
                    {
                        CChangeControl.EnableBtn(btn确定, true);
                        write26DataFlag = 0;
                        //提示给用户
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "电池循环数写入成功！");
                        break;
                    }
                    else
                        continue;
                }
                if (i == 50)
                {
                    CChangeControl.EnableBtn(btn确定, true);
                    //提示给用户
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "电池循环数写入失败！");
                    CChangeControl.MsgboxInTread(this, "电池循环数写入失败！");
                    return;
                }
            }
        }

        /// <summary>
        /// Reads every buffered byte and accepts it only when exactly 9 bytes match one of two
        /// fixed headers: AA 55, then 0x81 for a read reply or 0x86 for a write reply, then 00 1A
        /// 02. Any other chunk is consumed and dropped.
        /// </summary>
        private void sPortRS232_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int n = frmmain.sPortRS232.BytesToRead;                                            //先记录下来，避免某种原因，人为的原因，操作几次之间时间长，缓存不一致
            byte[] buf = new byte[n];                                                       //声明一个临时数组存储当前来的串口数据
            frmmain.sPortRS232.Read(buf, 0, n);

            //读取返回：长度9 返回26段数据，129：读取数据
            if (read26DataFlag == 0 && readParamFlag == 1 && n == 9 && buf[0] == 0xAA && buf[1] == 0x55 && buf[2] == 0x81 && buf[3] == 0x00 && buf[4] == 0x1A && buf[5] == 0x02)
            {
                // Bytes 6 and 7 hold the count low byte first: 2C 01 gives 0x01*256 + 0x2C = 300.
                CReceiveState.ReceiveState读取26内容 = EReceiveState.数据收到;    //在别的类中用它来判断终端是否产生响应
                //电池循环数是第6，7字节，需换位
                batcount = buf[7] * 256 + buf[6];
                //显示出来
                CChangeControl.ChangeTextbox(txtBatCount, batcount.ToString());
                CChangeControl.MovetoTextboxEnd(txtBatCount);
                read26DataFlag = 1;
            }

            //写入成功
            if (writeParamFlag == 1 && write26DataFlag == 0 && n == 9 && buf[0] == 0xAA && buf[1] == 0x55 && buf[2] == 0x86 && buf[3] == 0x00 && buf[4] == 0x1A && buf[5] == 0x02)
            {
                // For a write reply only the header is checked; bytes 6 onward are not looked at.
                CReceiveState.ReceiveState写入电池循环数 = EReceiveState.数据收到;    //在别的类中用它来判断终端是否产生响应
                write26DataFlag = 1;
            }
        }

        private void FrmBatCount_Load(object sender, EventArgs e)
        {
           
            CReceiveState.ReceiveState读取26内容 = EReceiveState.数据未收到;     //置位
            CReceiveState.ReceiveState写入序列号 = EReceiveState.数据未收到;     //置位

            // Convert.ToInt32 below throws if the stored baud rate is not a number.
            string strPortName = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
            string strBaudRate = IniFileHelper.ReadValue("SerialPortInfo", "波特率1", FrmSerialPortSet.inifilePath);
            // On either early return no worker starts and the handler stays detached, so the write
            // click must open the port itself.
            if (System.IO.Ports.SerialPort.GetPortNames().Length <= 0)
            {
                MessageBox.Show("在您的计算机里没有发现串口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            else
            {
                if (!SerialHelper.InitialSerialPort(frmmain.sPortRS232, strPortName, Convert.ToInt32(strBaudRate)))
                {
                    CChangeControl.MsgboxInUI(this, " 串口" + strPortName + "打开失败！", MsgboxType.Warning);
                    tstripLbl.Text = "串口未打开！";
                    return;
                }
                else
                {
                    tstripLbl.Text = strPortName + "已打开";
                    //判断sPortRS232_DataReceived中返回1
                    frmmain.sPortRS232.DataReceived += new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
                    // Only the read pass runs; it fills the text box for the user to edit.
                    readParamFlag = 1;
                    writeParamFlag = 0;
                    //读取电池循环次数并填写电池循环输入框
                    //先get再set
                    thAutoTest = new Thread(AutoTest);
                    thAutoTest.IsBackground = true;
                    thAutoTest.Name = "AutoTest";
                    thAutoTest.Start();
                }               
            }
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            // Reset first, so that an ack from an earlier write cannot end the new loop.
            CReceiveState.ReceiveState写入电池循环数 = EReceiveState.数据未收到;     //置位
            if (String.IsNullOrEmpty(txtBatCount.Text))
            {
                CChangeControl.Msgbox("请输入电池循环数！");
                txtBatCount.Focus();
                return;
            }
            int count;
            // The range keeps the value within two bytes, as the frame below needs.
            if (!int.TryParse(txtBatCount.Text, out count) || count < 0 || count > 65535)
            {
                CChangeControl.Msgbox("请输入0-65535的整数！");
                txtBatCount.Focus();
                return;
            }

            // Attaching the handler here covers the case where Load returned before it could
            // attach one.
            if (!frmmain.sPortRS232.IsOpen)
            {
                try
                {
                    frmmain.sPortRS232.Open();
                    frmmain.sPortRS232.DataReceived += new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
                }
                catch
                {
                    CChangeControl.Msgbox("串口打开失败,请重新设置！");
                    return;
                }
            }
            
            // A read still retrying is stopped, and the read pass is switched off so that the new
            // AutoTest thread only writes.
            if (thAutoTest != null)
                thAutoTest.Abort();
            writeParamFlag = 1;
            write26DataFlag = 0;
            readParamFlag = 0;
            // The value goes low byte first. For example, 300 becomes "012C" and is sent as "2C
            // 01"; the check above keeps it within two bytes.
            strSendBatCount = count.ToString("X4").Substring(2, 2) + " " + count.ToString("X4").Substring(0, 2);
            // 0x22 is 0x06+0x00+0x1A+0x02, so this is the sum of every byte after AA 55; for 300
            // it is 0x22+0x2C+0x01 = 0x4F.
            int checkSum = 0x22 + Convert.ToInt32(strSendBatCount.Substring(0, 2), 16) + Convert.ToInt32(strSendBatCount.Substring(3, 2), 16);
            // Only the low byte of the sum is sent; the largest sum, 0x22+0xFF+0xFF = 0x220, goes
            // out as "20". For 300 the frame is "AA 55 06 00 1A 02 2C 01 4F".
            strSendData = "AA 55 06 00 1A 02 " + strSendBatCount + " " + checkSum.ToString("X4").Substring(2, 2);            

            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Start();
        }

        private void btn取消_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which does the cleanup.
            Close();
        }

        private void FrmBatCount_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭线程
            if (thAutoTest != null)
                thAutoTest.Abort();
            //关闭串口
            frmmain.sPortRS232.Close();
            // Disposing the separate Frm_Main frees the port owner that was created with this
            // form.
            frmmain.Dispose();

            BackMainFormEventHandler();
        }      
    }
}
