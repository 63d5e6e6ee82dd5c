/*
 * Shows a battery voltage that is read over and over from a serial port, and sends step-up or
 * step-down commands. Load opens the port from the ini settings, attaches the receive handler and
 * starts a 50 ms timer that sends the voltage request; the handler decodes 9-byte replies into the
 * label. The + and − buttons pause the timer and voltage parsing, then resend their command on the
 * UI thread until the handler flags a 5-byte acknowledgement in CReceiveState or 50 tries pass.
 * After that, polling resumes. Closing stops the timer, closes the port and raises
 * BackMainFormEventHandler.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Common;
using PRIDENO.WinformApplication.Methods;
using Timer = System.Timers.Timer;

namespace PRIDENO.WinFormApp
{
    public partial class FrmBatVol : Form
    {
        /// <summary>
        /// Its Elapsed event runs on a thread-pool thread, not on the UI thread.
        /// </summary>
        private Timer timerSendData = new Timer();
        private Thread thAutoTest;
        /// <summary>
        /// startRead4DataFlag gates voltage parsing; batAddFlag and batReduceFlag record which
        /// command an acknowledgement belongs to.
        /// </summary>
        private int startRead4DataFlag;
        private int batAddFlag;
        private int batReduceFlag;
        /// <summary>
        /// Last decoded voltage, in volts.
        /// </summary>
        private double batteryVol;
        private Frm_Main frmmain = new Frm_Main();

        public delegate void BackMainForm();

        public event BackMainForm BackMainFormEventHandler;
        public FrmBatVol()
        {
            InitializeComponent();
        }

        private void FrmBatVol_Load(object sender, EventArgs e)
        {
            CReceiveState.ReceiveState电池增加 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState电池减少 = EReceiveState.数据未收到;

            string strPortName = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
            string strBaudRate = IniFileHelper.ReadValue("SerialPortInfo", "波特率1", FrmSerialPortSet.inifilePath);
            if (SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show("在您的计算机里没有发现串口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }

            if (!SerialHelper.InitialSerialPort(frmmain.sPortRS232, strPortName, Convert.ToInt32(strBaudRate)))
            {
                CChangeControl.MsgboxInUI(this, " 串口" + strPortName + "打开失败！", MsgboxType.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            tstripLbl.Text = strPortName + "已打开";
            frmmain.sPortRS232.DataReceived += sPortRS232_DataReceived;

            // Polling starts only after the port has opened; if opening fails, no timer runs.
            startRead4DataFlag = 1;
            InitTime(timerSendData, 50);
            timerSendData.Elapsed += new ElapsedEventHandler(timerSendData_Elapsed);
            timerSendData.Enabled = true;
        }

        void AutoTest()
        {
        }

        void sPortRS232_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int n = frmmain.sPortRS232.BytesToRead; //直接赋值后，BytesToRead会变成0，因此要先取值
            Byte[] buf = new Byte[n];
            frmmain.sPortRS232.Read(buf, 0, n);

            // A voltage reply has exactly 9 bytes with bytes 0 to 5 matching, and is accepted only
            // while polling is on.
            if (startRead4DataFlag == 1
                && n == 9
                && buf[0] == 0xAA
                && buf[1] == 0x55
                && buf[2] == 0x81
                && buf[3] == 0X00
                && buf[4] == 0X04 & buf[5] == 0x02
                )
            {
                // Bytes 6 and 7 form a little-endian count of 0.1 V steps; for example 0x7C, 0x00
                // gives 124 × 0.1 = 12.4.
                batteryVol = (buf[7] * 256 + buf[6]) * 0.1;
                CChangeControl.ChangeLabelText(lblVol, batteryVol.ToString());
            }

            // Both commands get the same 5-byte acknowledgement, so the flags decide which state
            // it sets.
            if (batAddFlag == 1 || batReduceFlag == 1)
            {
                if (n == 5
                    && buf[0] == 0xAA
                    && buf[1] == 0x55
                    && buf[2] == 0x86
                    && buf[3] == 0X00
                    && buf[4] == 0X86)
                {
                    if (batAddFlag == 1)
                    {
                        CReceiveState.ReceiveState电池增加 = EReceiveState.数据收到;
                    }
                    if (batReduceFlag == 1)
                    {
                        CReceiveState.ReceiveState电池减少 = EReceiveState.数据收到;
                    }
                }
            }
        }

        #region 发送时序控制
        /// <summary>
        /// 发送数据Timer
        /// </summary>
        private void timerSendData_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Send errors are ignored here, and the next tick simply tries again.
                SerialHelper.SendData(frmmain.sPortRS232, SerialSendData.serialSendData读出4电池电压数据, true);
            }
            catch { }
        }

        /// <summary>
        /// 初始化定时器
        /// </summary>
        private void InitTime(Timer timer, double interval)
        {
            timer.Interval = interval;
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread and blocks it for up to about 5 s (50 sends, 100 ms apart).
        /// Meanwhile the receive handler, on the port's thread, sets ReceiveState电池增加.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int ii = 0;
            CReceiveState.ReceiveState电池增加 = EReceiveState.数据未收到;
            // DataReceived is raised once 5 bytes are buffered, which matches the acknowledgement
            // length.
            frmmain.sPortRS232.ReceivedBytesThreshold = 5;
            CChangeControl.EnableBtn(btnAdd, false);
            timerSendData.Enabled = false;
            // A timer tick already in progress can still send after Enabled is cleared; the short
            // pause lets it finish before the command loop starts.
            Thread.Sleep(10);
            startRead4DataFlag = 0;
            batAddFlag = 1;
            batReduceFlag = 0;
            for (ii = 0; ii < 50; ii++)
            {
                SerialHelper.SendData(frmmain.sPortRS232, SerialSendData.serialSendData电池加, true);
                Thread.Sleep(100);
                if (CReceiveState.ReceiveState电池增加 == EReceiveState.数据收到)
                {
                    break;
                }
            }
            // ii reaches 50 only if no acknowledgement arrived.
            if (ii == 50)
            {
                CChangeControl.Msgbox("指令发送失败!", MsgboxType.Error);
            }
            CChangeControl.EnableBtn(btnAdd, true);
            timerSendData.Enabled = true;
            startRead4DataFlag = 1;
        }

        /// <summary>
        /// Same steps as btnAdd_Click, using the reduce command and ReceiveState电池减少.
        /// </summary>
        private void btnReduce_Click(object sender, EventArgs e)
        {
            int ii = 0;
            CChangeControl.EnableBtn(btnReduce, false);
            frmmain.sPortRS232.ReceivedBytesThreshold = 5;
            CReceiveState.ReceiveState电池减少 = EReceiveState.数据未收到;
            timerSendData.Enabled = false;
            Thread.Sleep(10);
            startRead4DataFlag = 0;
            batAddFlag = 0;
            batReduceFlag = 1;
            for (ii = 0; ii < 50; ii++)
            {
                SerialHelper.SendData(frmmain.sPortRS232, SerialSendData.serialSendData电池减, true);
                Thread.Sleep(100);
                if (CReceiveState.ReceiveState电池减少 == EReceiveState.数据收到)
                {
                    break;
                }
            }
            if (ii == 50)
            {
                CChangeControl.Msgbox("指令发送失败!", MsgboxType.Error);
            }
            CChangeControl.EnableBtn(btnReduce, true);
            timerSendData.Enabled = true;
            startRead4DataFlag = 1;
        }

        private void FrmBatVol_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so no tick sends on the closed port.
            timerSendData.Enabled = false;
            frmmain.sPortRS232.Close();
            frmmain.Dispose();
            BackMainFormEventHandler();
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
