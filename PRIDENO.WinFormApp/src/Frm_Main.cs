/*
 * Runs a WinForms front end that talks to a controller over one serial port. A start-up sequence
 * handshakes, then reads product info, the one-key speed-limit state and the configuration block.
 * After that a 50 ms timer polls live values, and a refresh thread paints them onto labels every
 * 50 ms. Worker threads (AutoTest, WriteLimitSpeed) send a request every 100 ms and poll
 * CReceiveState, while sPortRS232_DataReceived decodes each reply into shared fields and sets the
 * matching state to 数据收到. Integer flags choose which block runs and which replies the handler
 * accepts, and ReceivedBytesThreshold is set to the expected reply length before each step. Menu
 * dialogs close the port and stop the threads, and their return callback reopens the port and
 * restarts monitoring.
 */
using Sunisoft.IrisSkin;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Common;
using PRIDENO.WinformApplication.Methods;
using PRIDENO.WinFormApp.Properties;

namespace PRIDENO.WinFormApp
{
    public partial class Frm_Main : Form
    {
        [DllImport("user32.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);
        [DllImport("user32.dll", EntryPoint = "UnregisterHotKey", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Stays false until the password dialog raises its callback. That callback,
        /// frmpword_TransparamEventHandler, sets it to true and reveals the SN label, SN box and
        /// send button.
        /// </summary>
        private bool isFactoryMode = false;
        /// <summary>
        /// Records each control's starting size. Frm_Main_SizeChanged later asks it to rescale the
        /// controls whenever the window size changes.
        /// </summary>
        CAutoSizeForm autoSizeForm = new CAutoSizeForm();
        private bool serialOpenFlag = false;           //串口是否打开标志
        private bool clickConfigFlag = false;          //点击配置参数按钮标识，要进行延时，等待串口线程完全关闭
        /// <summary>
        /// Holds the ParamSet section that InitForm reads and btn写入参数_Click writes. The serial port
        /// name, baud rate and the isCheckPorts switch come from FrmSerialPortSet.inifilePath
        /// instead.
        /// </summary>
        string strIniFilePath = System.Windows.Forms.Application.StartupPath + "\\config.ini";
        /// <summary>
        /// Counts the handshake frames that timerHand_Elapsed sends; that handler gives up when it
        /// reaches 50. InitDataValue resets it to 0 on each start.
        /// </summary>
        int HandCount = 0;       //握手计数
        double softwareVer = 0;  //软件版本
        double hardwareVer = 0;  //硬件版本
        string strProductSN = "";//产品序列号
        /// <summary>
        /// The outer group is optional, so an empty string matches. Inside, it accepts an optional
        /// plus sign followed by either digits with an optional decimal part, or a leading point
        /// with digits. For example "12", "3.5", "+7" and ".5" match, while "-1" and "1e3" do not.
        /// </summary>
        string pattern = @"^([+]?(\d+\.?\d*|\.\d+))?$";
        /// <summary>
        /// The receive thread writes these decoded live values and the RefreshUI thread reads them.
        /// Voltage, current and charge arrive as tenths and are multiplied by 0.1 here, so a raw
        /// 524 is stored as 52.4.
        /// </summary>
        double batteryVol = 0;   //电池电压
        double dischargeCurr = 0;//电池放电电流
        int MotSpeed = 0;        //电机速度
        int speedLimitState = 0;  //一键限速开关状态
        double batSOC = 0;      //剩余电量
        int currGear = 0;       //当前档位
        int runState = 0;       //故障码
        /// <summary>
        /// These fields hold the raw codes from the configuration reply. The Get* helpers turn
        /// codes 1, 2, 3… into the matching combo box text, and an unknown code gives an empty
        /// string.
        /// </summary>
        int carTypeSelect = 0; //车型
        int PgearUnlockMode = 0;//P档解锁方式
        int defaultGear = 0;   //默认档位
        int batCapacity = 0;   //电池容量
        int batMaterial = 0;  //电池材质
        int batNum = 0;       //电池串数
        int motPoleNum = 0;   //电机极对数
        double gearRatio = 0;   //齿轮速比
        int tyreSize = 0;     //轮胎直径
        int tyreWidth = 0;    //轮胎宽度
        int tyreHeight = 0;   //轮胎高度
        double correctCoe = 0;  //速度校正系数

        int batType = 0;    //电池类型
        int motType = 0;    //电机类型
        /// <summary>
        /// Holds the complete hex frame built by btn发送_Click. The serial-number block of AutoTest
        /// resends it until the acknowledgement arrives.
        /// </summary>
        string strSendSerialData = "";  //发送的序列号
        string strSendSpeedLimitState = ""; //发送的一键限速
        /// <summary>
        /// Both speed-limit read blocks in AutoTest run only while this is true. After a failed
        /// read it stays false for the life of the form, because only the guarded loop can set it
        /// back to true.
        /// </summary>
        bool IsReadSpeedLimitSucceed = true;//默认读取一键限速成功，如果成功则继续
        /// <summary>
        /// The USB watcher is attached only when isCheckPorts is "1" in the port settings file.
        /// </summary>
        private USB checkUSB = new USB();

        /// <summary>
        /// Each field holds upper-case hex text: one byte as two digits, or two bytes as "LL HH"
        /// with the low byte first. The write checksum relies on Substring(0, 2) and Substring(3,
        /// 2) picking out those two bytes.
        /// </summary>
        string strSendCarType = "";    //发送的车型
        string strSendBatType = "";    //发送的电池类型
        string strSendBatMaterial = "";//发送的电池材质
        string strSendBatNum = "";     //发送的电池串数
        string strSendBatCapacity = "";//发送的电池容量
        string strSendMotPoleNum = ""; //发送的电机极对数
        string strSendTyreWidth = "";  //发送的轮胎宽度
        string strSendTyreHeight = ""; //发送的轮胎高度
        string strSendTyreSize = "";   //发送的轮胎尺寸
        string strSendgearRatio = "";  //发送的变速比
        string strSendcorrectCoe = ""; //发送的速度校正系数
        string strSendMotType = "";    //发送的电机类型
        string strSendPUnlockMode = "";//发送的P档解锁方式
        string strSendDefaultGear = "";//发送的默认档位
        string strSendBrandInfo = "";  //发送的品牌信息


        /// <summary>
        /// These are 0/1 ints shared across threads. ClearAllFlag zeroes them all, and each branch
        /// of the receive handler checks one or two of them before it accepts a frame.
        /// </summary>
        int handSuccessFlag = 0;         //握手成功标志
        int read1_3DataFlag = 0;         //读取1_3成功
        int read10_23DataFlag = 0;       //读取10_23成功
        /// <summary>
        /// The start flags mark that AutoTest has reached a step and now wants that reply. The
        /// matching "read" flags mark that a reply was decoded. For example, configuration replies
        /// are taken only while startRead10_23DataFlag is 1 and read10_23DataFlag is 0, or while
        /// readParamFlag is 1.
        /// </summary>
        int startRead10_23DataFlag = 0;  //开始读10_23内容
        int startRead4_9DataFlag = 0;    //开始读4_9内容
        int readParamFlag = 0;           //读参数成功
        int writeParamFlag = 0;          //写参数成功
        int startTestFlag = 0;           //开始测试
        int writeSerialNumFlag = 0;      //写序列号成功
        int startReadLimitFlag = 0;     //开始读限速
        int readSpeedLimitFlag = 0;     //读限速成功
        int writeSpeedLimitFlag = 0;     //写限速成功

        /// <summary>
        /// These always point to the most recently started worker. Every Abort call on them sits in
        /// a try block, because a field is still null until its first start.
        /// </summary>
        Thread thAutoTest;           //线程
        Thread thRefreshUI;          //状态栏刷新
        /// <summary>
        /// tsbtnStart_Click sets the interval to 50 ms. AutoTest enables the timer once the
        /// configuration read succeeds, and the config button and dialog menu items disable it.
        /// Elapsed is raised on a thread-pool thread, so the handlers touch controls only through
        /// CChangeControl.
        /// </summary>
        private System.Timers.Timer timerSendData = new System.Timers.Timer();
        private System.Timers.Timer timerHand = new System.Timers.Timer();
        /// <summary>
        /// tsbtnSpeedLimit_Click starts this thread. It runs one WriteLimitSpeed pass, independent
        /// of thAutoTest.
        /// </summary>
        Thread thWriteSpeedLimitState; //线程写限速效有

        public Frm_Main()
        {
            // These styles make the form paint through an off-screen buffer and repaint completely
            // on resize. They are set before InitializeComponent creates the child controls.
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            InitializeComponent();
            //获取窗体初始时的大小
            autoSizeForm.controllInitializeSize(this);
        }

        /// <summary>
        /// The steps run in order: hotkey registration, an optional USB watcher, control values
        /// loaded from config.ini, then opening the port and starting monitoring. If LoadEvent
        /// fails to open the port, serialOpenFlag stays false, and the final start call only resets
        /// state without launching threads.
        /// </summary>
        private void Frm_Main_Load(object sender, EventArgs e)
        {
            //获取窗体初始时的大小
            this.autoSizeForm.controllInitializeSize(this);
            // favKey keeps the id returned for Alt+R so that OnHotkey can ignore any other hotkey
            // id.
            hotkeyHelper = new HotkeyHelper(this.Handle);
            favKey = hotkeyHelper.RegisterHotkey(Keys.R, HotkeyHelper.KeyFlags.MOD_ALT);
            hotkeyHelper.OnHotkey += OnHotkey;
            // Only the exact text "1" turns on USB watching. A missing key or any other value
            // leaves it off.
            if (IniFileHelper.ReadValue("Param", "isCheckPorts", FrmSerialPortSet.inifilePath) == "1")
            {
                //监测USB端口状态
                checkUSB.AddUSBEventWatcher(USBEventHandler, USBEventHandler, new TimeSpan(0, 0, 1));
            }
            // InitForm must run before tsbtnStart_Click, so the parameter controls hold the saved
            // values before any device data arrives.
            InitForm();
            LoadEvent();          //加载事件 
            // Calling the handler directly with null arguments reuses the full reset-and-start
            // path that the monitoring button uses.
            tsbtnStart_Click(null, null);//顾客需求：进软件自动加载实时监控画面，并且自动开始连接方式
        }

        int favKey;
        private HotkeyHelper hotkeyHelper;

        /// <summary>
        /// This runs for every hotkey that HotkeyHelper reports, and acts only when the id matches
        /// Alt+R.
        /// </summary>
        private void OnHotkey(int hotkeyID)
        {
            if (hotkeyID == favKey)
            {
                // Each press opens a new non-modal password form. Its callback switches on factory
                // mode and shows the serial-number controls.
                FrmPassword frmpword = new FrmPassword();
                frmpword.TransparamEventHandler += new FrmPassword.TransParam(frmpword_TransparamEventHandler);
                frmpword.Show();
            }
        }

        private void Frm_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Abort throws when no AutoTest thread was ever created; the empty catch swallows
                // that.
                thAutoTest.Abort(); //关闭线程
            }
            catch { }
            // Environment.Exit ends the process, including the RefreshUI thread and both timers,
            // so closing the form is never cancelled.
            System.Environment.Exit(0);//退出本系统
        }

        private void 关于AToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            FrmVersion frmversion = new FrmVersion();
            frmversion.ShowDialog();
        }

        private void 其他设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region 自定义方法

        //加载事件          
        private void LoadEvent()
        {//timerSendData，timerHand响应函数
            // Both timer handlers are attached here only, and LoadEvent runs once from
            // Frm_Main_Load, so each Elapsed event calls its handler a single time.
            timerSendData.Elapsed += new System.Timers.ElapsedEventHandler(timerSendData_Elapsed);
            timerHand.Elapsed += new System.Timers.ElapsedEventHandler(timerHand_Elapsed);
            //读取串口参数
            string strSerialPort = "";
            string strBaudrate = "";
            //打开串口
            strSerialPort = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
            strBaudrate = IniFileHelper.ReadValue("SerialPortInfo", "波特率1", FrmSerialPortSet.inifilePath);
            //若未检测到串口
            if (SerialPort.GetPortNames().Length == 0)
            {
                // Returning here leaves serialOpenFlag false and DataReceived unsubscribed, so the
                // later tsbtnStart_Click starts no worker threads.
                MessageBox.Show("在您的计算机里没有发现串口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            //打开串口
            if (!SerialHelper.InitialSerialPort(sPortRS232, strSerialPort, Convert.ToInt32(strBaudrate)))
            {//打开串口失败提示
                // On failure the method returns before serialOpenFlag is set, so nothing later
                // tries to use the port for monitoring.
                CChangeControl.MsgboxInUI(this, @" 串口" + strSerialPort + "打开失败！", MsgboxType.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            // tsbtnStart_Click checks serialOpenFlag before creating its threads. The receive
            // handler is attached only after the port opened successfully.
            serialOpenFlag = true;
            this.tstripLbl.Text = strSerialPort + "已打开";
            sPortRS232.DataReceived += new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
        }
        //监听USB事件
        private void USBEventHandler(object sender, EventArrivedEventArgs e)
        {
            USBControllerDevice[] usbSummaries = USB.WhoUSBControllerDevice(e);
            foreach (USBControllerDevice usbSummary in usbSummaries)
            {
            }
            // The WMI watcher raises this on its own thread, so the status text is changed through
            // CChangeControl. Only the configured port name matters here; the list of USB devices
            // is not used.
            if (e.NewEvent.ClassPath.ClassName == "__InstanceCreationEvent")
            {//有一个新的USB设备插入而触发事件
                string[] portnames = SerialPort.GetPortNames();//获取到所有的COM
                string serialport = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
                int i;
                // When the configured port is missing, the loop ends with i equal to
                // portnames.Length. That is the "not found" test used just below.
                for (i = 0; i < portnames.Length; i++)
                {//判断读取到的COM和配置中的是否一致
                    if (serialport == portnames[i]) break;
                }
                if (i == portnames.Length)
                {//不一致就先禁用串口  
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl, serialport + "未打开");
                    return;
                }
                //一致就启动串口
                if (sPortRS232.IsOpen == false)
                {
                    try
                    {
                        // The watcher thread waits 5 seconds before opening. If Open throws, only
                        // the status label changes, and serialOpenFlag and the threads are left as
                        // they were.
                        Thread.Sleep(5000);
                        sPortRS232.Open();
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl, serialport + "打开");
                    }
                    catch
                    {
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl, serialport + "未打开");
                    }
                }
                else
                {
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl, serialport + "打开");
                    return;
                }
            }
            else if (e.NewEvent.ClassPath.ClassName == "__InstanceDeletionEvent")
            {//有USB设备拔出触发该事件
                string[] portnames = SerialPort.GetPortNames();//获取到所有的COM
                string serialport = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
                int i;
                for (i = 0; i < portnames.Length; i++)
                {
                    if (serialport == portnames[i]) break;
                }
                // When a device is removed, this only updates the label if the configured port is
                // gone. The SerialPort object is not closed here.
                if (i == portnames.Length)
                {//不一致就提示串口未打开
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl, serialport + "未打开");
                }
            }
        }

        //发送数据
        private void timerSendData_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {//读取4_9的内容
                // Each 50 ms tick sends one live-value request. Any exception from sending is
                // discarded, and the next tick simply tries again.
                SerialHelper.SendData(sPortRS232, SerialSendData.serialSendData读出4_9数据, true);
            }
            catch
            { }
        }

        //发送握手
        private void timerHand_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // handSuccessFlag is set by the receive handler, so this handler only keeps resending
            // until the handshake reply has been decoded.
            if (handSuccessFlag == 0)
            {
                // After 50 handshake frames without a reply, the timer switches itself off and
                // reports failure. HandCount goes back to 0 only through InitDataValue.
                if (HandCount == 50)
                {
                    timerHand.Enabled = false;
    
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "连接失败！");
                    CChangeControl.MsgboxInTread(this, "通信超时，连接失败！", MsgboxType.Error);
                }
                else
                {
                    SerialHelper.SendData(sPortRS232, SerialSendData.serialSendData握手, true);
                    HandCount++;
                }
            }
            else
            {
                // Once the handshake succeeded, the next tick stops the timer and shows success.
                timerHand.Enabled = false;
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "连接成功！");
            }
        }

        //串口接受
        private delegate void delDataDelegate(List<int> lstData);
        static delDataDelegate delData;

        /// <summary>
        /// This runs on the SerialPort event thread and reads every byte that is buffered at that
        /// moment. A reply is recognised by its exact length plus its first six bytes. Two frames
        /// arriving together, or one frame split across two events, match no branch and are
        /// dropped. This is why AutoTest sets ReceivedBytesThreshold to the expected length and
        /// resends every 100 ms.
        /// </summary>
        private void sPortRS232_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            //获取接收的字符的长度
            int length = sPortRS232.BytesToRead;
            byte[] buffer = new byte[length];
            sPortRS232.Read(buffer, 0, length);

            //汇报握手成功
            if (handSuccessFlag == 0 && length == 6 && buffer[0] == 0xaa && buffer[1] == 0x55 && buffer[2] == 0x80 &&
                buffer[3] == 0x5a && buffer[4] == 0xa5 && buffer[5] == 0x7f)
            {
                // The handshake reply is exactly six bytes. It sets both the state that AutoTest
                // polls and handSuccessFlag, which timerHand_Elapsed checks.
                CReceiveState.ReceiveState握手应答 = EReceiveState.数据收到;
                handSuccessFlag = 1;
            }

            //读取1_3产品信息成功
            if (read1_3DataFlag == 0 && length == 25 && buffer[0] == 0xaa && buffer[1] == 0x55 && buffer[2] == 0x81 &&
                buffer[3] == 0 && buffer[4] == 0x1 && buffer[5] == 0x12)
            {
                // Reply length is 7 plus the count in byte 5. Here 0x12 = 18 payload bytes at
                // indexes 6 to 23 gives 25. Versions are tenths, so a raw 21 shows as "2.1".
                CReceiveState.ReceiveState读取1_3内容 = EReceiveState.数据收到;
                read1_3DataFlag = 1;
                softwareVer = buffer[6] * 0.1;
                hardwareVer = buffer[7] * 0.1;
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl软件版本, "软件版本:" + softwareVer.ToString("F1"));
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl硬件版本, "硬件版本:" + hardwareVer.ToString("F1"));
                // The 16 serial bytes become a 32-character hex string, which HexStringToByteArray
                // turns back into the same 16 bytes for GB2312 decoding in the status bar.
                // strProductSN keeps the hex form.
                strProductSN = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}{8:X2}{9:X2}{10:X2}{11:X2}{12:X2}{13:X2}{14:X2}{15:X2}",
                                             buffer[8], buffer[9], buffer[10], buffer[11],
                                             buffer[12], buffer[13], buffer[14], buffer[15],
                                             buffer[16], buffer[17], buffer[18], buffer[19],
                                             buffer[20], buffer[21], buffer[22], buffer[23]);  //序列号
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl序列号, "序列号:" + (System.Text.Encoding.GetEncoding("GB2312").GetString(HexStringToByteArray(strProductSN))));
            }

            //读取一键限速开关状态 成功
            if (readSpeedLimitFlag == 0 && startReadLimitFlag == 1 && length == 8 &&
           buffer[0] == 0xaa && buffer[1] == 0x55 && buffer[2] == 0x81 &&
           buffer[3] == 0 && buffer[4] == 0x1B && buffer[5] == 0x1)
            {
                // This eight-byte reply carries one payload byte, which is the limit state. A
                // value of 1 shows the 限速开 image and any other value shows 限速关. The reply is
                // accepted only after AutoTest has set startReadLimitFlag.
                CReceiveState.ReceiveStateReadSpeedLimit = EReceiveState.数据收到;
                readSpeedLimitFlag = 1;
                speedLimitState = buffer[6];
                if (speedLimitState == 1)
                {
                    CChangeControl.ChangeToolstripButtonImage(toolStripCtrl, tsbtnSpeedLimit, Resources.限速开);
                }
                else
                {
                    CChangeControl.ChangeToolstripButtonImage(toolStripCtrl, tsbtnSpeedLimit, Resources.限速关);
                }
            }

            //读取10_23配置内容成功
            if ((read10_23DataFlag == 0 && startRead10_23DataFlag == 1) || readParamFlag == 1)
            {
                // During start-up this branch takes one configuration reply. While readParamFlag
                // is 1 it takes every matching reply, so repeated manual reads keep overwriting
                // the fields.
                if (length == 25 && buffer[0] == 0xaa && buffer[1] == 0x55 && buffer[2] == 0x81 &&
                    buffer[3] == 0 && buffer[4] == 0xa && buffer[5] == 0x12)
                {
                    CReceiveState.ReceiveState读取10_23内容 = EReceiveState.数据收到;
                    read10_23DataFlag = 1;
                    // Bytes 6 to 23 hold the settings in the same order that btn写入参数_Click uses
                    // for the write frame. Two-byte values come low byte first, so 0x64, 0x00 at
                    // indexes 9 and 10 gives a capacity of 100.
                    carTypeSelect = buffer[6];     //ECU车型
                    PgearUnlockMode = buffer[7];   //P档
                    defaultGear = buffer[8];       //默认档位
                    batCapacity = buffer[10] * 256 + buffer[9];  //电池容量
                    batMaterial = buffer[11];  //电池材质
                    batNum = buffer[12];       //电池串数
                    motPoleNum = buffer[13];   //极对数
                    // The ratio is sent in hundredths. For example 0x5E, 0x01 gives 350, which is
                    // stored as 3.5.
                    gearRatio = (buffer[15] * 256 + buffer[14]) * 0.01; //齿轮速比
                    tyreSize = buffer[16];     //轮胎尺寸
                    tyreWidth = buffer[18] * 256 + buffer[17];  //轮胎宽度
                    tyreHeight = buffer[20] * 256 + buffer[19]; //轮胎高度
                    correctCoe = buffer[21]; //校正系数
                    batType = buffer[22];     //电池类型
                    motType = buffer[23];     //电机类型
                }
            }

            //读取4_9内容成功
            if (startRead4_9DataFlag == 1 && length == 18 && buffer[0] == 0xaa && buffer[1] == 0x55 && buffer[2] == 0x81 &&
                buffer[3] == 0 && buffer[4] == 0x4 && buffer[5] == 0xb)
            {
                // No flag is set here. Every matching poll reply overwrites the live fields as
                // long as startRead4_9DataFlag is 1. For example, bytes 0x0C, 0x02 give 524, which
                // is 52.4 V.
                batteryVol = (buffer[7] * 256 + buffer[6]) * 0.1;  //电池电压 
                // The high byte is cast to signed, so the current can be negative. For example
                // 0xF6, 0xFF gives -1 × 256 + 246 = -10, which is -1.0 A.
                SByte currHighByte = (SByte)buffer[9];
                dischargeCurr = (currHighByte * 256 + buffer[8]) * 0.1;  //电池电流
                // Speed and fault code are unsigned 16-bit values with the low byte first. The
                // gear is the single byte at index 14.
                MotSpeed = buffer[11] * 256 + buffer[10];  //电机速度
                batSOC = (buffer[13] * 256 + buffer[12]) * 0.1; //电池剩余电量
                currGear = buffer[14]; //当前档位
                runState = buffer[16] * 256 + buffer[15];  //故障码
            }

            //写入10_23成功
            if (writeParamFlag == 1 && length == 25 && buffer[0] == 0xaa && buffer[1] == 0x55 && buffer[2] == 0x86 &&
                buffer[3] == 0 && buffer[4] == 0xa && buffer[5] == 0x12)
            {
                // The write acknowledgement has 0x86 in byte 2 and the same 25-byte length as the
                // write request. No fields are decoded from it.
                CReceiveState.ReceiveState写入10_23内容 = EReceiveState.数据收到;
            }

            //写入序列号成功
            if (writeSerialNumFlag == 1 && length == 23 && buffer[0] == 0xaa && buffer[1] == 0x55 && buffer[2] == 0x86 &&
                buffer[3] == 0 && buffer[4] == 0x3 && buffer[5] == 0x10)
            {
                // The serial-number acknowledgement is 7 + 0x10 = 23 bytes, matching the threshold
                // the serial-number block sets.
                CReceiveState.ReceiveState写入序列号 = EReceiveState.数据收到;
            }

            //写入一键限速状态开关成功
            if (writeSpeedLimitFlag == 1 && length == 8 && buffer[0] == 0xaa && buffer[1] == 0x55 && buffer[2] == 0x86 &&
                buffer[3] == 0 && buffer[4] == 0x1B && buffer[5] == 0x1)
            {
                // The limit-write acknowledgement is eight bytes. Only the state changes here; the
                // button image is updated by WriteLimitSpeed.
                CReceiveState.ReceiveStateWriteSpeedLimit = EReceiveState.数据收到;
            }
        }
        #endregion

        #region  自动测试线程
        int errorCode = 0;
        /// <summary>
        /// AutoTest is one pass through a sequence chosen by the flags: the start-up sequence when
        /// startTestFlag is 1, then the read, write or serial-write block if its flag is set. Each
        /// step sends a request every 100 ms and polls CReceiveState, which the receive handler
        /// sets to 数据收到.
        /// </summary>
        private void AutoTest()
        {
            // The empty outer catch also catches the ThreadAbortException from the Abort calls
            // elsewhere. The runtime raises it again when the catch ends, so an aborted pass still
            // stops.
            try
            {
                if (startTestFlag == 1)
                {//握手
                    int i;
                    if (handSuccessFlag == 0)
                    {
                        // Each step first sets the threshold to the length of the reply it
                        // expects: 6 here, then 25, 8, 25 and finally 18 for polling.
                        sPortRS232.ReceivedBytesThreshold = 6;
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "连接中...");
                        // Each round sends one handshake, sleeps 100 ms, then checks the state.
                        // 500 rounds take at least 50 seconds before giving up.
                        for (i = 0; i < 500; i++)
                        {//1分钟
                            SerialHelper.SendData(sPortRS232, SerialSendData.serialSendData握手, true);
                            Thread.Sleep(100);
                            if (CReceiveState.ReceiveState握手应答 == EReceiveState.数据收到)
                            {//握手成功
                                handSuccessFlag = 1;
                                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "连接成功！");
                                break;//退出循环
                            }
                        }
                        // i reaches 500 only when no round hit break. The return ends the pass, so
                        // no later step runs.
                        if (i == 500)
                        {//连接失败
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "连接失败！");
                            CChangeControl.MsgboxInTread(this, "通信超时，连接失败！", MsgboxType.Error);
                            return;
                        }
                    }

                    //读取1_3产品信息
                    if (read1_3DataFlag == 0)
                    {
                        sPortRS232.ReceivedBytesThreshold = 25;
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在读取产品信息...");
                        for (i = 0; i < 500; i++)
                        {
                            SerialHelper.SendData(sPortRS232, SerialSendData.serialSendData读出1_3数据, true);
                            Thread.Sleep(100);
                            if (CReceiveState.ReceiveState读取1_3内容 == EReceiveState.数据收到)
                            {//读取1_3产品信息成功
                                read1_3DataFlag = 1;
                                break;
                            }
                        }
                        if (i == 500)
                        {
                            CChangeControl.MsgboxInTread(this, "读取产品信息失败！", MsgboxType.Error);
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取产品信息失败！");
                            return;
                        }
                    }

                    //读取一键限速状态开关状态
                    startReadLimitFlag = 1;
                    // startReadLimitFlag is set before the loop so the handler will accept the
                    // reply. This read gets only 50 rounds, about 5 seconds, and a failure does
                    // not stop the configuration read that follows.
                    if (readSpeedLimitFlag == 0 && IsReadSpeedLimitSucceed == true)
                    {
                        sPortRS232.ReceivedBytesThreshold = 8;
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在读取一键限速状态...");
                        for (i = 0; i < 50; i++)
                        {
                            SerialHelper.SendData(sPortRS232, SerialSendData.serialSendDataReadSppedLimit, true);
                            Thread.Sleep(100);
                            if (CReceiveState.ReceiveStateReadSpeedLimit == EReceiveState.数据收到)
                            {//读取一键限速状态成功
                                readSpeedLimitFlag = 1;
                                IsReadSpeedLimitSucceed = true;
                                CChangeControl.EnableBtn(toolStripCtrl, tsbtnSpeedLimit, true);
                                break;
                            }
                        }
                        // On failure the speed-limit button stays disabled, because only the
                        // success branch enables it.
                        if (i == 50)
                        {//读一段失败不影响其他功能
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取一键限速开关状态失败");
                            IsReadSpeedLimitSucceed = false;
                        }
                    }
                    //读取10_23配置内容
                    startRead10_23DataFlag = 1;
                    // startRead10_23DataFlag is set before the loop for the same reason. Success
                    // here switches the connection into live polling.
                    if (read10_23DataFlag == 0)
                    {
                        sPortRS232.ReceivedBytesThreshold = 25;
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在读取配置信息...");
                        for (i = 0; i < 500; i++)
                        {
                            SerialHelper.SendData(sPortRS232, SerialSendData.serialSendData读出10_23数据, true);
                            Thread.Sleep(100);
                            if (CReceiveState.ReceiveState读取10_23内容 == EReceiveState.数据收到)
                            {//读取10_23配置信息成功
                                read10_23DataFlag = 1;
                                // The threshold drops to 18 before the timer starts, so the first
                                // poll reply raises DataReceived as one whole frame. A 25-byte
                                // threshold would wait for bytes that never come.
                                sPortRS232.ReceivedBytesThreshold = 18;//开启读取4_9内容
                                timerSendData.Enabled = true;//打开读取4_9定时器
                                startRead4_9DataFlag = 1;//开始读取4_9内容
                                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在实时读取数据...");
                                break;
                            }
                        }
                        if (i == 500)
                        {
                          
                            CChangeControl.MsgboxInTread(this, "读取配置信息失败！", MsgboxType.Error);
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取配置信息失败");
                            return;
                        }
                    }
                }

                //读取参数
                try
                {
                    // This block runs for the manual read and for the read started by the config
                    // button. In both cases ClearAllFlag or the button has left startTestFlag at
                    // 0, so the start-up sequence above is skipped.
                    if (readParamFlag == 1)
                    {
                        // This 200 ms pause happens only when the config button started the read.
                        // The flag is cleared so a later manual read does not wait.
                        if (clickConfigFlag == true)//是否点击配置按钮
                        {//需要延时200ms等待串口线程关闭
                            Thread.Sleep(200);
                            clickConfigFlag = false;
                        }

                        //读取一键限速状态开关状态
                        startReadLimitFlag = 1;
                        int i;
                        // tsbtnStop_Click clears readSpeedLimitFlag, so each visit to the config
                        // page reads the limit state again, unless an earlier read failed.
                        if (readSpeedLimitFlag == 0 && IsReadSpeedLimitSucceed == true)
                        {
                            sPortRS232.ReceivedBytesThreshold = 8;
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在读取一键限速状态...");
                            for (i = 0; i < 50; i++)
                            {
                                SerialHelper.SendData(sPortRS232, SerialSendData.serialSendDataReadSppedLimit, true);
                                Thread.Sleep(100);
                                if (CReceiveState.ReceiveStateReadSpeedLimit == EReceiveState.数据收到)
                                {//读取一键限速状态成功
                                    readSpeedLimitFlag = 1;
                                    IsReadSpeedLimitSucceed = true;
                                    CChangeControl.EnableBtn(toolStripCtrl, tsbtnSpeedLimit, true);
                                    break;
                                }
                            }
                            if (i == 50)
                            {//读一段失败不影响其他功能
                                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取一键限速开关状态失败");
                                IsReadSpeedLimitSucceed = false;
                            }
                        }

                        //读取参数阀值25
                        sPortRS232.ReceivedBytesThreshold = 25;

                        // The read button is disabled for the loop and re-enabled on both the
                        // success and the timeout path.
                        CChangeControl.EnableBtn(btn读取参数, false);
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取配置参数...");
                        for (i = 0; i < 50; i++)//每100ms读一次
                        {
                            SerialHelper.SendData(sPortRS232, SerialSendData.serialSendData读出10_23数据, true);
                            Thread.Sleep(100);
                            if (CReceiveState.ReceiveState读取10_23内容 == EReceiveState.数据收到)
                            {
                                CChangeControl.EnableBtn(btn读取参数, true);
                                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "配置参数读取成功！");
                                //读取配置信息成功
                                CChangeControl.ChangeComboboxText(cmb车型模式, GetCarType(carTypeSelect));
                                CChangeControl.ChangeComboboxText(cmb电芯材质, GetCoreMaterial(batMaterial));
                                CChangeControl.ChangeComboboxText(cmb电池类型, GetBatType(batType));
                                CChangeControl.ChangeComboboxText(cmb电机类型, GetMotType(motType));
                                // The text boxes are filled from the decoded fields. tyreWidth
                                // goes into txt轮胎型号1, which the write path encodes back into the
                                // width slot, so a read followed by a write keeps each value in
                                // place.
                                CChangeControl.ChangeTextbox(txt电池串数, batNum.ToString());
                                CChangeControl.ChangeTextbox(txt电池容量, batCapacity.ToString());
                                CChangeControl.ChangeTextbox(txt电机极对, motPoleNum.ToString());
                                CChangeControl.ChangeTextbox(txt轮胎型号1, tyreWidth.ToString());
                                CChangeControl.ChangeTextbox(txt轮胎型号2, tyreHeight.ToString());
                                CChangeControl.ChangeTextbox(txt轮胎型号3, tyreSize.ToString());
                                CChangeControl.ChangeTextbox(txt速度校正, correctCoe.ToString());
                                CChangeControl.ChangeTextbox(txt中置速比2, gearRatio.ToString());
                                // The default gear and P-mode are filled after the car type.
                                // Setting the car type rebuilds the default-gear list and resets
                                // its selection, so filling these first would lose them. A code of
                                // 3 gives "高速", which both lists contain.
                                CChangeControl.ChangeComboboxText(cmb默认档位, GetDefaultGear(defaultGear));
                                CChangeControl.ChangeComboboxText(cmbP档解锁方式, GetPUnlockMode(PgearUnlockMode));
                                CChangeControl.MsgboxInTread(this, "配置参数读取成功！", MsgboxType.Information);
                                break;
                            }
                        }
                        // Unlike the start-up steps, this read gets 50 rounds, about 5 seconds.
                        if (i == 50)
                        {
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "配置参数读取失败！");
                            CChangeControl.MsgboxInTread(this, "读取配置参数失败！", MsgboxType.Error);
                            CChangeControl.EnableBtn(btn读取参数, true);
                            return;
                        }
                    }
                }
                catch { }
                //写参数
                try
                {
                    // This block expects btn写入参数_Click to have filled every strSend field. An
                    // encoded field that is still empty makes the conversion throw, and the
                    // filtered catch below reports that as a write failure.
                    if (writeParamFlag == 1)
                    {
                        sPortRS232.ReceivedBytesThreshold = 25;

                        CChangeControl.EnableBtn(btn写入参数, false);
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "写配置参数...");
                        //计算校验码
                        int checkSum = 0x22 + Convert.ToInt32(strSendCarType, 16) + Convert.ToInt32(strSendPUnlockMode, 16) + Convert.ToInt32(strSendDefaultGear, 16)
                                      + Convert.ToInt32(strSendBatCapacity.Substring(0, 2), 16) + Convert.ToInt32(strSendBatCapacity.Substring(3, 2), 16)
                                      + Convert.ToInt32(strSendBatMaterial, 16) + Convert.ToInt32(strSendBatNum, 16) + Convert.ToInt32(strSendMotPoleNum, 16)
                                      + Convert.ToInt32(strSendgearRatio.Substring(0, 2), 16) + Convert.ToInt32(strSendgearRatio.Substring(3, 2), 16)
                                      + Convert.ToInt32(strSendTyreWidth.Substring(0, 2), 16) + Convert.ToInt32(strSendTyreWidth.Substring(3, 2), 16)
                                      + Convert.ToInt32(strSendTyreHeight.Substring(0, 2), 16) + Convert.ToInt32(strSendTyreHeight.Substring(3, 2), 16)
                                      + Convert.ToInt32(strSendTyreSize, 16) + Convert.ToInt32(strSendcorrectCoe, 16)
                                      + Convert.ToInt32(strSendBatType, 16) + Convert.ToInt32(strSendMotType, 16);
                        // 0x22 is 06+00+0A+12, the header bytes after AA 55. The checksum is
                        // therefore the sum of every byte after AA 55, and two-byte fields count
                        // both halves. Formatting with X4 and taking Substring(2, 2) keeps the low
                        // byte; a sum of 0x3A7 becomes "03A7", which sends "A7". The payload order
                        // matches the read layout at indexes 6 to 23.
                        string serialSendData写参数 = "AA 55 06 00 0A 12 " + strSendCarType + " " + strSendPUnlockMode + " " + strSendDefaultGear + " "
                                                     + strSendBatCapacity + " " + strSendBatMaterial + " " + strSendBatNum + " " + strSendMotPoleNum + " "
                                                     + strSendgearRatio + " " + strSendTyreSize + " " + strSendTyreWidth + " " + strSendTyreHeight + " "
                                                     + strSendcorrectCoe + " " + strSendBatType + " " + strSendMotType + " " + checkSum.ToString("X4").Substring(2, 2);

                        int i;
                        // The same frame is resent every 100 ms. btn写入参数_Click called
                        // InitReceiveState first, so only a new acknowledgement ends the loop.
                        for (i = 0; i < 50; i++)
                        {
                            SerialHelper.SendData(sPortRS232, serialSendData写参数, true);
                            Thread.Sleep(100);
                            if (CReceiveState.ReceiveState写入10_23内容 == EReceiveState.数据收到)
                            {
                                break;
                            }
                        }
                        if (i == 50)
                        {//写入10_23内容失败

                            CChangeControl.EnableBtn(btn写入参数, true);
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "配置参数写入失败！");
                            CChangeControl.MsgboxInTread(this, "配置参数写入失败！", MsgboxType.Error);
                            return;
                        }
                        else
                        {//写入10_23内容成功
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "配置参数写入成功！");
                            CChangeControl.MsgboxInTread(this, "配置参数写入成功！", MsgboxType.Information);
                        }
                        CChangeControl.EnableBtn(btn写入参数, true);
                    }
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    CChangeControl.EnableBtn(btn写入参数, true);
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "配置参数写入失败！");
                    CChangeControl.MsgboxInTread(this, "配置参数写入失败！", MsgboxType.Error);
                }

                //写入序列号
                try
                {
                    if (writeSerialNumFlag == 1)
                    {
                        // The threshold is set to the 23-byte acknowledgement length before the
                        // first send.
                        sPortRS232.ReceivedBytesThreshold = 23;//修改指令返回信息共23位

                        CChangeControl.EnableBtn(btn发送, false);
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在写入序列号...");
                        int i;
                        for (i = 0; i < 50; i++)
                        {
                            SerialHelper.SendData(sPortRS232, strSendSerialData, true);
                            Thread.Sleep(100);
                            if (CReceiveState.ReceiveState写入序列号 == EReceiveState.数据收到)
                            {//写入序列号成功
                                CChangeControl.ChangeTextbox(txtSN, "");
                                CChangeControl.GetFocusTextbox(txtSN);
                                CChangeControl.EnableBtn(btn发送, true);
                                // The flag is cleared on success here, and on timeout below, so a
                                // later AutoTest pass does not write the serial number again.
                                writeSerialNumFlag = 0;//清除写序列号标记
                                break;
                            }
                        }
                        if (i == 50)
                        {//写入失败
                            CChangeControl.EnableBtn(btn发送, true);
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "序列号写入失败！");
                            CChangeControl.MsgboxInTread(this, "序列号写入失败！", MsgboxType.Error);
                            writeSerialNumFlag = 0;//清除写序列号标记
                            return;
                        }
                        //写入成功重新读取产品信息刷新序列号
                        read1_3DataFlag = 0;//清除读1_3内容标记
                        // The receive handler accepts product info only while read1_3DataFlag is
                        // 0, which is why it was cleared just above. btn发送_Click already reset the
                        // receive state, so only a fresh reply can refresh the serial number in
                        // the status bar.
                        sPortRS232.ReceivedBytesThreshold = 25;

                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在刷新产品信息...");
                        for (i = 0; i < 500; i++)
                        {
                            SerialHelper.SendData(sPortRS232, SerialSendData.serialSendData读出1_3数据, true);
                            Thread.Sleep(100);
                            if (CReceiveState.ReceiveState读取1_3内容 == EReceiveState.数据收到)
                            {//读取1_3产品信息成功
                                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "序列号写入成功！");
                                read1_3DataFlag = 1;
                                break;
                            }
                        }
                        if (i == 500)
                        {
                            CChangeControl.MsgboxInTread(this, "读取产品信息失败！", MsgboxType.Error);
                            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取产品信息失败！");
                            return;
                        }
                    }
                }
                catch { }
            }
            catch { }
        }
        #endregion

        #region  界面刷新线程
        /// <summary>
        /// The loop never ends by itself. It stops only through Abort or process exit. Speed is
        /// formatted to one decimal and left-padded to five characters, so 44.5 shows as " 44.5"
        /// and keeps the large label's width steady.
        /// </summary>
        private void RefreshUI()
        {
            while (true)
            {
                Thread.Sleep(50);
                CChangeControl.ChangeLabelText(lbl电池电压, batteryVol.ToString() + "V");
                CChangeControl.ChangeLabelText(lbl放电电流, dischargeCurr.ToString() + "A");
                CChangeControl.ChangeLabelText(lbl当前档位, GetGear(currGear));
                CChangeControl.ChangeLabelText(lbl运行状态, GetRunState(runState));
                CChangeControl.ChangeLabelText(lbl电池容量, batCapacity.ToString() + "Ah");
                CChangeControl.ChangeLabelText(lbl剩余电量, batSOC.ToString() + "%");
                CChangeControl.ChangeLabelText(lbl时速, GetSpeedperHour(MotSpeed, tyreWidth, tyreHeight, tyreSize).ToString("F1").PadLeft(5, ' '));
            }
        }
        #endregion
        #region 写入一键限速状态

        /// <summary>
        /// WriteLimitSpeed only acts when writeSpeedLimitFlag is 1. The receive state is reset to
        /// 数据未收到 first so an old acknowledgement cannot count as success.
        /// </summary>
        private void WriteLimitSpeed()
        {
            // The reset happens before the flag check, so it runs even when no write is pending.
            CReceiveState.ReceiveStateWriteSpeedLimit = EReceiveState.数据未收到;
            if (writeSpeedLimitFlag == 1)
            {
                // Eight bytes is the acknowledgement length. The button stays disabled until
                // success or timeout, so the user cannot queue a second toggle.
                sPortRS232.ReceivedBytesThreshold = 8;
                CChangeControl.EnableBtn(toolStripCtrl, tsbtnSpeedLimit, false);
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在写入一键限速状态...");
                int checkSum = 0x22;
                // The state is flipped before the frame is built, so the frame requests the
                // opposite of what was last read or written.
                if (speedLimitState == 1)  
                {
                    speedLimitState = 0;

                }
                else
                {
                    speedLimitState = 1;
                   
                }
                // For a new state of 1, the checksum is 0x22 + 1 = 0x23, so the frame becomes "AA
                // 55 06 00 1B 01 01 23". 0x22 is again the sum of 06, 00, 1B and 01.
                strSendSpeedLimitState = "AA 55 06 00 1B 01 " + speedLimitState.ToString("X2") + " " + (checkSum + speedLimitState).ToString("X4").Substring(2, 2);
                int i;
                for (i = 0; i < 50; i++)
                {
                    SerialHelper.SendData(sPortRS232, strSendSpeedLimitState, true);
                    Thread.Sleep(100);
                    if (CReceiveState.ReceiveStateWriteSpeedLimit == EReceiveState.数据收到)
                    {
                        CChangeControl.EnableBtn(toolStripCtrl, tsbtnSpeedLimit, true);
                        writeSpeedLimitFlag = 0;//清除写限速标记
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "一键限速状态写入成功！");
                        if (speedLimitState == 1)
                        {
                            CChangeControl.ChangeToolstripButtonImage(toolStripCtrl, tsbtnSpeedLimit, Resources.限速开);
                        }
                        else
                        {
                            CChangeControl.ChangeToolstripButtonImage(toolStripCtrl, tsbtnSpeedLimit, Resources.限速关);
                        }
                        break;
                    }
                }
                if (i == 50)
                {//写入一键限速状态失败
                    CChangeControl.EnableBtn(toolStripCtrl, tsbtnSpeedLimit, true);
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "一键限速状态写入失败！");
                    CChangeControl.MsgboxInTread(this, "一键限速状态写入失败！", MsgboxType.Error);
                    writeSerialNumFlag = 0;//清除写序列号标记
                    // The flip is undone on timeout, so speedLimitState again matches the image
                    // last shown.
                    if (speedLimitState == 1)
                    {
                        speedLimitState = 0;                      
                    }
                    else
                    {
                        speedLimitState = 1;
                    }
                    return;
                }
                else
                {//写入一键限速状态成功
                    // A successful write during monitoring restarts the whole start-up sequence
                    // from this worker thread. That is why tsbtnStart_Click does its control
                    // changes inside Invoke.
                    if (startTestFlag == 1)
                    {
                        tsbtnStart_Click(null, null);
                    }
                }
            }           
        }
        #endregion

        private void delSerialData(List<int> lstData)
        {
            for (int i = 0; i < lstData.Count; i++)
            {
            }
        }

        private void delSerialData2(List<int> lstData)
        {

        }

        /// <summary>
        /// Only the interval is set here; the timer stays disabled until AutoTest enables it.
        /// </summary>
        private void InitTime(System.Timers.Timer timer, double interval)
        {
            timer.Interval = interval;
        }
        /// <summary>
        /// Returns the lowest byte of the bitwise complement. For example num 0x22 gives ~0x22 =
        /// 0xFFFFFFDD, and byte 0 on a little-endian machine is 0xDD.
        /// </summary>
        private byte GetCheckNum(int num)
        {
            byte[] b = BitConverter.GetBytes(~num);
            return b[0];
        }
        /// <summary>
        /// Spaces are removed and letters upper-cased, then each pair of hex digits becomes one
        /// byte. For example "aa 55" gives { 0xAA, 0x55 }.
        /// </summary>
        public static byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "").Trim().ToUpper();
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        #region 读取数据处理

        /// <summary>
        /// tsbtnStart_Click calls this to zero the decoded fields. Until new replies arrive, the
        /// labels show 0 values, and GetGear(0) and GetRunState(0) show "ECU未连接".
        /// </summary>
        private void InitDataValue()
        {
            HandCount = 0;
            softwareVer = 0;  //软件版本
            hardwareVer = 0;  //硬件版本        
            strProductSN = "";//产品序列号
            batteryVol = 0;   //电池电压
            dischargeCurr = 0;//电池放电电流
            MotSpeed = 0;        //电机速度
            batSOC = 0;      //剩余电量
            currGear = 0;       //当前档位
            runState = 0;       //故障码
            carTypeSelect = 0; //车型
            PgearUnlockMode = 0;//P档解锁方式
            defaultGear = 0;   //默认档位
            batCapacity = 0;   //电池容量
            batMaterial = 0;  //电池材质
            batNum = 0;       //电池串数
            motPoleNum = 0;   //电机极对数
            gearRatio = 0;   //齿轮速比
            tyreSize = 0;     //轮胎直径
            tyreWidth = 0;    //轮胎宽度
            tyreHeight = 0;   //轮胎高度
            correctCoe = 0;  //速度校正系数
            batType = 0;    //电池类型
            motType = 0;    //电机类型
            strSendSerialData = "";  //发送的序列号
            strSendCarType = "";    //发送的车型
            strSendBatType = "";    //发送的电池类型
            strSendBatMaterial = "";//发送的电池材质
            strSendBatNum = "";     //发送的电池串数
            strSendBatCapacity = "";//发送的电池容量
            strSendMotPoleNum = ""; //发送的电机极对
            strSendTyreWidth = "";  //发送的轮胎宽度
            strSendTyreHeight = ""; //发送的轮胎高度
            strSendTyreSize = "";     //发送的轮胎尺寸
            strSendgearRatio = "";    //发送的变速比
            strSendcorrectCoe = "";   //发送的速度校正系数
            strSendMotType = "";      //发送的电机类型
            strSendPUnlockMode = "";  //发送的P档解锁方式
            strSendDefaultGear = "";  //发送的默认档位

        }
        #endregion

        #region 初始化窗体信息
        /// <summary>
        /// The serial-number controls start hidden and only factory mode shows them. The
        /// speed-limit button stays disabled until a limit read succeeds.
        /// </summary>
        private void InitForm()
        {
            this.btn发送.Visible = false;
            this.lblSN.Visible = false;
            this.txtSN.Visible = false;
            tsbtnSpeedLimit.Enabled = false;
            // The car type is set first because setting Text to an item selects it and raises
            // SelectedIndexChanged, which rebuilds the default-gear list. The default gear is
            // loaded last for that reason. Text that matches no item leaves the box with no
            // selection.
            cmb车型模式.Text = IniFileHelper.ReadValue("ParamSet", "车型模式", strIniFilePath);
            cmb电池类型.Text = IniFileHelper.ReadValue("ParamSet", "电池类型", strIniFilePath);
            cmb电芯材质.Text = IniFileHelper.ReadValue("ParamSet", "电芯材质", strIniFilePath);
            txt电池串数.Text = IniFileHelper.ReadValue("ParamSet", "电池串数", strIniFilePath);
            txt电池容量.Text = IniFileHelper.ReadValue("ParamSet", "电池容量", strIniFilePath);
            txt电机极对.Text = IniFileHelper.ReadValue("ParamSet", "电机极对", strIniFilePath);
            // txt轮胎型号1 uses the key "轮胎高度" in both this method and btn写入参数_Click, so saving and
            // reloading keep the same box.
            txt轮胎型号1.Text = IniFileHelper.ReadValue("ParamSet", "轮胎高度", strIniFilePath);
            txt轮胎型号2.Text = IniFileHelper.ReadValue("ParamSet", "轮胎宽度", strIniFilePath);
            txt轮胎型号3.Text = IniFileHelper.ReadValue("ParamSet", "轮胎尺寸", strIniFilePath);
            txt速度校正.Text = IniFileHelper.ReadValue("ParamSet", "速度校正", strIniFilePath);
            cmb电机类型.Text = IniFileHelper.ReadValue("ParamSet", "电机类型", strIniFilePath);
            cmbP档解锁方式.Text = IniFileHelper.ReadValue("ParamSet", "P档解锁方式", strIniFilePath);
            cmb默认档位.Text = IniFileHelper.ReadValue("ParamSet", "默认档位", strIniFilePath);

        }
        #endregion

        #region 接受参数并进行处理
        private void RecieveParam(bool flag1, bool flag2)
        { }
        #endregion

        #region 延时函数1ms
        /// <summary>
        /// A busy loop whose iteration count grows linearly with delayms. It blocks the calling
        /// thread for the whole time.
        /// </summary>
        private void Delay(double delayms)
        {
            for (int i = 0; i < 93 * 1000 * delayms; i++)
            { }
        }
        /// <summary>
        /// 清除所有的标志
        /// </summary>
        private void ClearAllFlag()
        {
            // Zeroing these stops the receive handler from accepting configuration, poll and limit
            // replies until a new sequence sets its start flags again.
            handSuccessFlag = 0;      //握手成功标志
            read1_3DataFlag = 0;      //读取1_3成功
            startRead10_23DataFlag = 0; //开始读10_23内容
            read10_23DataFlag = 0;    //读取10_23成功
            startRead4_9DataFlag = 0;   //开始读4_9内容
            readParamFlag = 0;        //读参数成功
            writeParamFlag = 0;       //写参数成功
            startTestFlag = 0;        //开始测试
            writeSerialNumFlag = 0;   //写序列号成功
            startReadLimitFlag = 0; //开始读限速
            readSpeedLimitFlag = 0; //读限速成功                                 
            writeSpeedLimitFlag = 0; //写限速成功
        }
        #endregion

        #region 初始化各个标志状态
        /// <summary>
        /// 初始化各个标志状态
        /// </summary>
        private void InitReceiveState()
        {
            // Every poll loop waits for 数据收到. Resetting all states here makes sure only a reply
            // received after this point can end a loop.
            CReceiveState.ReceiveState读参数 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState读取1_3内容 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState读取10_23内容 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState握手应答 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState写参数 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState写入10_23内容 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState写入序列号 = EReceiveState.数据未收到;
            CReceiveState.ReceiveState写入失败故障码 = EReceiveState.数据未收到;
            CReceiveState.ReceiveStateReadSpeedLimit = EReceiveState.数据未收到;
            CReceiveState.ReceiveStateWriteSpeedLimit = EReceiveState.数据未收到;
        }
        #endregion

        #region 开始测试按钮
        /// <summary>
        /// Order matters here. Flags, receive states and data are all reset before the threads
        /// start, so an old 数据收到 state or stale value cannot pass as a fresh reply.
        /// </summary>
        private void tsbtnStart_Click(object sender, EventArgs e)
        {
            ClearAllFlag();     //清除所有的标志
            InitReceiveState(); //初始化接受状态
            InitDataValue();    //初始化数据值

            // startTestFlag is set after ClearAllFlag, so the new AutoTest pass runs the start-up
            // sequence and not a leftover read or write block.
            startTestFlag = 1;
            clickConfigFlag = false;
            this.Invoke(new Action(() =>
            {
                tsbtn实时监控.Enabled = false;
                tsbtn参数配置.Enabled = true;
                // Giving the monitoring page a parent and removing the config page shows one tab
                // at a time.
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = null;
                this.tabControl1.SelectedTab.Show(); //Mono会让重新加入的TabPage保持隐藏
            }));
            try
            {
                // If thAutoTest is still null, the NullReferenceException is swallowed by the
                // catch. The refresh thread of an earlier start is stopped too.
                if (thAutoTest.IsAlive) thAutoTest.Abort();
                thRefreshUI.Abort();
            }
            catch { }

            // Both threads start only if a port was opened earlier. Otherwise the click just
            // resets state and switches tabs.
            if (serialOpenFlag)
            {
                //打开timerSendData
                InitTime(this.timerSendData, 50);
                //线程
                thAutoTest = new Thread(AutoTest);
                thAutoTest.IsBackground = true;
                thAutoTest.Name = "AutoTest";
                thAutoTest.Start();

                //定义一个线程，刷新status状态
                thRefreshUI = new Thread(RefreshUI);
                thRefreshUI.IsBackground = true;
                thRefreshUI.Name = "ThreadRefreshUI";
                thRefreshUI.Start();
            }
        }
        #endregion

        #region 配置参数按钮
        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            // ClearAllFlag zeroes startRead4_9DataFlag, so poll replies stop being decoded. The
            // timer is disabled and both threads aborted before the read starts.
            ClearAllFlag();     //清除所有的标志
            InitReceiveState(); //初始化接受状态
            // This tells the next AutoTest pass to wait 200 ms first.
            clickConfigFlag = true;//配置参数阀值信号为true
            this.tsbtn实时监控.Enabled = true;
            this.tsbtn参数配置.Enabled = false;
            this.tabPage2.Parent = this.tabControl1;
            this.tabPage1.Parent = null;
            this.tabControl1.SelectedTab.Show(); //Mono会让重新加入的TabPage保持隐藏
            timerSendData.Enabled = false;
            try
            {
                thRefreshUI.Abort();
                thAutoTest.Abort();
            }
            catch { }
            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "配置参数");
            //直接读取一遍配置参数
            btn读取参数_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Only the AutoTest thread is aborted here, so the refresh thread and the poll timer keep
        /// running. Picking a new port calls frmSet_TransparamEventHandler, which restarts
        /// monitoring.
        /// </summary>
        private void 端口设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                thAutoTest.Abort();
            }
            catch { }
            CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "连接失败！");
            FrmSerialPortSet frmset = new FrmSerialPortSet();
            frmset.TransparamEventHandler += new FrmSerialPortSet.TransParam(frmSet_TransparamEventHandler);
            frmset.Show();
        }

        private void 其他设置ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

        }

        #region 改变控件大小

        /// <summary>
        /// Passes the new form size to autoSizeForm so the controls are rescaled.
        /// </summary>
        private void Frm_Main_SizeChanged(object sender, EventArgs e)
        {
            //窗体变化时调用控件变化函数
            this.autoSizeForm.controlAutoSize(this);
        }
        #endregion
        #region 锁用户查询
        private void 切换用户XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmPassword frmpword = new FrmPassword();
            frmpword.TransparamEventHandler += new FrmPassword.TransParam(frmpword_TransparamEventHandler);
            frmpword.Show();
        }

        /// <summary>
        /// This is raised by the password form, whether it was opened from the hidden menu item or
        /// by Alt+R.
        /// </summary>
        private void frmpword_TransparamEventHandler()
        {
            isFactoryMode = true;
            this.lblSN.Visible = true;
            this.txtSN.Visible = true;
            this.btn发送.Visible = true;
        }
        #endregion

        /// <summary>
        /// This repeats the opening steps of LoadEvent. Removing the handler before adding it keeps
        /// exactly one DataReceived subscription however often the port is reconfigured.
        /// </summary>
        private void frmSet_TransparamEventHandler(string strSerialPort, string strBaudrate)
        {//打开串口
            if (!SerialHelper.InitialSerialPort(sPortRS232, strSerialPort, Convert.ToInt32(strBaudrate)))
            {//打开串口失败提示
                CChangeControl.MsgboxInUI(this, @"串口" + strSerialPort + "打开失败！", MsgboxType.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            serialOpenFlag = true;
            this.tstripLbl.Text = strSerialPort + "已打开";
            sPortRS232.DataReceived -= new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
            sPortRS232.DataReceived += new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
            tsbtnStart_Click(null, null);
        }

        #region 写配置参数
        /// <summary>
        /// The settings are saved to config.ini before encoding. A value that later fails to
        /// convert is still saved, and only the device write is skipped.
        /// </summary>
        private void btn写入参数_Click(object sender, EventArgs e)
        {
            //清除标志状态
            InitReceiveState();
            //保存配置到本地
            IniFileHelper.WriteValue("ParamSet", "车型模式", cmb车型模式.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "电池类型", cmb电池类型.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "电芯材质", cmb电芯材质.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "电池串数", txt电池串数.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "电池容量", txt电池容量.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "电机极对", txt电机极对.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "轮胎高度", txt轮胎型号1.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "轮胎宽度", txt轮胎型号2.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "轮胎尺寸", txt轮胎型号3.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "速度校正", txt速度校正.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "电机类型", cmb电机类型.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "中置速比1", txt中置速比1.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "中置速比2", txt中置速比2.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "默认档位", cmb默认档位.Text, strIniFilePath);
            IniFileHelper.WriteValue("ParamSet", "P档解锁方式", cmbP档解锁方式.Text, strIniFilePath);

            //准备串口数据
            switch (cmb车型模式.SelectedIndex)
            {
                // Each code is the combo index plus 1, written as two hex digits. GetCarType and
                // the other Get* helpers map codes back the same way, so read and write agree.
                // With no selection (index -1) the switch leaves the field unchanged.
                case 0: strSendCarType = "01"; break;
                case 1: strSendCarType = "02"; break;
                case 2: strSendCarType = "03"; break;
                case 3: strSendCarType = "04"; break;
                case 4: strSendCarType = "05"; break;
                case 5: strSendCarType = "06"; break;
                case 6: strSendCarType = "07"; break;
                case 7: strSendCarType = "08"; break;
            }
            switch (cmb电池类型.SelectedIndex)
            {
                case 0: strSendBatType = "01"; break;
                case 1: strSendBatType = "02"; break;
            }
            switch (cmb电芯材质.SelectedIndex)
            {
                case 0: strSendBatMaterial = "01"; break;
                case 1: strSendBatMaterial = "02"; break;
            }
            switch (cmb电机类型.SelectedIndex)
            {
                case 0: strSendMotType = "01"; break;
                case 1: strSendMotType = "02"; break;
            }
            switch (cmbP档解锁方式.SelectedIndex)
            {
                case 0: strSendPUnlockMode = "01"; break;
                case 1: strSendPUnlockMode = "02"; break;
                case 2: strSendPUnlockMode = "03"; break;
                case 3: strSendPUnlockMode = "04"; break;
            }
            //类似L1E体制默认档位，实际是低速，高速，不存在中速
            if (cmb车型模式.SelectedIndex == 2 || cmb车型模式.SelectedIndex == 3)
            {
                // For car indexes 2 and 3 the list has only 低速 and 高速, so index 1 must send "03"
                // to mean 高速.
                switch (cmb默认档位.SelectedIndex)
                {
                    case 0: strSendDefaultGear = "01"; break;
                    case 1: strSendDefaultGear = "03"; break;
                }
            }
            else
            {
                switch (cmb默认档位.SelectedIndex)
                {
                    case 0: strSendDefaultGear = "01"; break;
                    case 1: strSendDefaultGear = "02"; break;
                    case 2: strSendDefaultGear = "03"; break;
                }
            }
            try
            {
                strSendBatNum = Convert.ToInt32(txt电池串数.Text).ToString("X2");
                // Two-byte values are sent low byte first. A capacity of 100 gives X4 "0064" and
                // is sent as "64 00", which the read path turns back into 0x00 × 256 + 0x64 = 100.
                strSendBatCapacity = Convert.ToInt32(txt电池容量.Text).ToString("X4").Substring(2, 2) + " " +
                                     Convert.ToInt32(txt电池容量.Text).ToString("X4").Substring(0, 2);
                strSendMotPoleNum = Convert.ToInt32(txt电机极对.Text).ToString("X2");
                strSendTyreWidth = Convert.ToInt32(txt轮胎型号1.Text).ToString("X4").Substring(2, 2) + " " +
                                   Convert.ToInt32(txt轮胎型号1.Text).ToString("X4").Substring(0, 2);
                strSendTyreHeight = Convert.ToInt32(txt轮胎型号2.Text).ToString("X4").Substring(2, 2) + " " +
                                    Convert.ToInt32(txt轮胎型号2.Text).ToString("X4").Substring(0, 2);
                strSendTyreSize = Convert.ToInt32(txt轮胎型号3.Text).ToString("X2");
                // The ratio is sent in hundredths. For example "3.5" gives 350 = 0x015E and is
                // sent as "5E 01". The hub-motor ratio of "1" is sent as "64 00".
                strSendgearRatio = Convert.ToInt32(Convert.ToDouble(txt中置速比2.Text) * 100).ToString("X4").Substring(2, 2) + " " +
                                   Convert.ToInt32(Convert.ToDouble(txt中置速比2.Text) * 100).ToString("X4").Substring(0, 2);
                strSendcorrectCoe = Convert.ToInt32(txt速度校正.Text).ToString("X2");
            }
            catch (FormatException)
            {
                CChangeControl.MsgboxInUI(this, @"请输入数字！", MsgboxType.Warning);
                return;
            }

            //开始写参数
            readParamFlag = 0;
            errorCode = 0;
            // readParamFlag is cleared so that the thread started below runs only the write block,
            // plus the start-up sequence if startTestFlag is still 1.
            writeParamFlag = 1;
            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Start();
        }
        #endregion

        #region 速度换算  家用电动车速度定义为33寸
        /// <summary>
        /// 速度换算

        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        private double GetSpeedperHour(int speed, double width, double height, double size)
        {
            double speedHour = 0;//速度公里小时
            // width × height% × 2 plus the rim size in inches × 25.4 gives the wheel diameter in
            // millimetres. Multiplying by 3.14 and dividing by 1000 gives the circumference in
            // metres. For 120, 70 and 12: 168 + 304.8 = 472.8 mm, which gives about 1.4846 m.
            speedHour = (width * (height / 100) * 2 + size * 25.4) * 3.14 / 1000;
            // This treats speed as wheel revolutions per minute, multiplied by 60 into revolutions
            // per hour, then metres, then kilometres. For example 500 × 60 × 1.4846 / 1000 is
            // about 44.5 km/h.
            return speed * 60 * speedHour / 1000;
        }
        #endregion

        #region 转换档位
        /// <summary>
        /// Codes 1 to 5 have names. Any other code, including the 0 left by InitDataValue, shows
        /// "ECU未连接".
        /// </summary>
        private string GetGear(int gearCode)
        {
            string speedGear = "";
            switch (gearCode)
            {
                case 1: speedGear = "低速"; break;
                case 2: speedGear = "中速"; break;
                case 3: speedGear = "高速"; break;
                case 4: speedGear = "倒车"; break;
                case 5: speedGear = "P档"; break;
                default: speedGear = "ECU未连接"; break;
            }
            return speedGear;
        }
        #endregion

        #region 转换故障码
        /// <summary>
        /// Codes 1 to 14 map to status texts, and anything else, including 0 after a reset, shows
        /// "ECU未连接".
        /// </summary>
        private string GetRunState(int runstateCode)
        {
            string CarRunState = "";
            switch (runstateCode)
            {
                case 1: CarRunState = "电门锁打开"; break;
                case 2: CarRunState = "电门锁关闭"; break;
                case 3: CarRunState = "电机霍尔故障"; break;
                case 4: CarRunState = "调速转把故障"; break;
                case 5: CarRunState = "电流传感器未接入"; break;
                case 6: CarRunState = "正在巡航"; break;
                case 7: CarRunState = "车辆通讯异常"; break;
                case 8: CarRunState = "ECU电源未接入"; break;
                case 9: CarRunState = "电池电量低"; break;
                case 10: CarRunState = "电量已耗尽"; break;
                case 11: CarRunState = "控制器过压"; break;
                case 12: CarRunState = "控制器欠压"; break;
                case 13: CarRunState = "电机堵转保护"; break;
                case 14: CarRunState = "控制器防盗状态"; break;
                default: CarRunState = "ECU未连接"; break;
            }
            return CarRunState;
        }
        #endregion

        #region 转换车型
        /// <summary>
        /// Codes 1 to 8 follow the order of the car-type combo items, matching the index + 1
        /// encoding in btn写入参数_Click. An unknown code gives "", which leaves the combo with no
        /// selection.
        /// </summary>
        private string GetCarType(int carTypeCode)
        {
            string carType = "";
            switch (carTypeCode)
            {
                case 1: carType = "N1"; break;
                case 2: carType = "N1S"; break;
                case 3: carType = "M1/U1/US"; break;
                case 4: carType = "M+/MS"; break;
                case 5: carType = "U+"; break;
                case 6: carType = "U1D"; break;
                case 7: carType = "M2"; break;
                case 8: carType = "M2S"; break;
            }
            return carType;
        }
        #endregion

        #region 转换P档解锁方式
        private string GetPUnlockMode(int PUnlockModeCode)
        {
            string PUnlockMode = "";
            switch (PUnlockModeCode)
            {
                case 1: PUnlockMode = "按P档解除"; break;
                case 2: PUnlockMode = "刹车+P档解除"; break;
                case 3: PUnlockMode = "关闭P档功能"; break;
                case 4: PUnlockMode = "Okgo模式"; break;

            }
            return PUnlockMode;
        }
        #endregion


        #region 转换电芯材料
        private string GetCoreMaterial(int coreMaterialCode)
        {
            string CoreMaterial = "";
            switch (coreMaterialCode)
            {
                case 1: CoreMaterial = "三元"; break;
                case 2: CoreMaterial = "铁锂"; break;
            }
            return CoreMaterial;
        }
        #endregion
        #region 转换默认档位
        /// <summary>
        /// Codes 1, 2 and 3 map to 低速, 中速 and 高速. Matching the two-item list of car indexes 2 and
        /// 3, the write side sends 01 and 03 for it.
        /// </summary>
        private string GetDefaultGear(int DefaultGearCode)
        {
            string DefaultGear = "";
            switch (DefaultGearCode)
            {
                case 1: DefaultGear = "低速"; break;
                case 2: DefaultGear = "中速"; break;
                case 3: DefaultGear = "高速"; break;
            }
            return DefaultGear;
        }
        #endregion

        #region 转换电池类型
        private string GetBatType(int batTypeCode)
        {
            string batType = "";
            switch (batTypeCode)
            {
                case 1: batType = "原厂电池"; break;
                case 2: batType = "第三方电池"; break;
            }
            return batType;
        }
        #endregion

        #region 转换电机类型
        private string GetMotType(int motTypeCode)
        {
            string motType = "";
            switch (motTypeCode)
            {
                case 1: motType = "轮毂电机"; break;
                case 2: motType = "中置电机"; break;
            }
            return motType;
        }
        #endregion

        #region 电池类型发送配置选项
        private void cmb电池类型_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The comparison uses the displayed text. For 原厂电池 the material, cell count and
            // capacity boxes are disabled, but btn写入参数_Click still encodes whatever text they
            // hold.
            if (cmb电池类型.Text == "原厂电池")
            {//不可选择
                cmb电芯材质.Enabled = false;
                txt电池串数.Enabled = false;
                txt电池容量.Enabled = false;
            }
            else
            {//可选择
                cmb电芯材质.Enabled = true;
                txt电池串数.Enabled = true;
                txt电池容量.Enabled = true;
            }
        }
        #endregion

        #region 读写控制器参数
        /// <summary>
        /// Only the receive states are reset here, not the other flags. Callers such as
        /// tsbtnStop_Click have already run ClearAllFlag, so startTestFlag is 0 and the new pass
        /// does only the read.
        /// </summary>
        private void btn读取参数_Click(object sender, EventArgs e)
        {
            //清除标志状态
            InitReceiveState();

            readParamFlag = 1;
            writeParamFlag = 0;
            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Start();
        }
        #endregion
        //通讯状态文本变化触发事件
        private void tstripLbl通讯状态_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void btn发送_Click(object sender, EventArgs e)
        {
            string strSerialPort = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);

            // The port is opened here only if it is closed. The remove-then-add keeps a single
            // DataReceived handler.
            if (sPortRS232.IsOpen == false)
            {//串口也未打开
                try
                {
                    sPortRS232.Open();
                    sPortRS232.DataReceived -= new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
                    sPortRS232.DataReceived += new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
                }
                catch
                {
                    CChangeControl.Msgbox("串口打开失败,请重新设置！", MsgboxType.Error);
                    return;
                }
            }
            writeSerialNumFlag = 1;//写序列号标记
            readParamFlag = 0;//清除读参数标志
            writeParamFlag = 0;//清除写参数标志
            InitReceiveState();//清除CReceiveState状态

            // ASCII encoding turns each non-ASCII character into one '?', so the byte count equals
            // the character count, and the 16-byte check is effectively a 16-character check.
            byte[] serialBytes = Encoding.ASCII.GetBytes(txtSN.Text);//将字符串写入数组中存储

            string serialFrame = null;
            // 0x19 is 06+00+03+10, the header bytes after AA 55, so the sum follows the same rule
            // as the other write frames.
            int checkSum = 0x19;//校验值
            if (serialBytes.Length != 16)//添加校验
            {
                CChangeControl.MsgboxInUI(this, @"请输入16个字符！", MsgboxType.Error);
                txtSN.Focus();
                return;
            }
            else
            {
                for (int i = 0; i < serialBytes.Length; i++)
                {//提取字符
                    int iValue = serialBytes[i];//计算校验值
                    checkSum = checkSum + iValue;//添加校验
                    // Each byte becomes lower-case hex without padding. 'A' (65) becomes "41", so
                    // printable characters always give two digits.
                    serialFrame = serialFrame + Convert.ToString(iValue, 16) + " ";//将数字转换成十六进制
                }
            }
            // The frame is the header, 16 serial bytes and the low byte of the checksum, taken
            // with X4 and Substring(2, 2) as in the other frames.
            strSendSerialData = "AA 55 06 00 03 10 " + serialFrame + " " + checkSum.ToString("X4").Substring(2, 2);

            //开启线程，写入序列号
            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Start();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void tsbtn退出_Click(object sender, EventArgs e)
        {
            try
            {
                thAutoTest.Abort();
                thRefreshUI.Abort();
            }
            catch { }
            // Killing the process ends it at once without raising FormClosing, so
            // Frm_Main_FormClosing does not run on this path.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void rS232ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void txt电池串数_TextChanged(object sender, EventArgs e)
        {

        }
        private void txt电池串数_MouseLeave(object sender, EventArgs e)
        {

        }

        private void txt电池串数_Leave(object sender, EventArgs e)
        {
            // Each Leave handler passes its own inclusive limits to ValueRange_TextLeave. Here 10
            // and 30 are allowed, and 31 brings a warning and focus back to the box.
            ValueRange_TextLeave(txt电池串数, 10, 30);
        }

        private void txt电池容量_TextChanged(object sender, EventArgs e)
        {

        }


        private void txt电池容量_Leave(object sender, EventArgs e)
        {
            ValueRange_TextLeave(txt电池容量, 20, 200);
        }

        private void txt电机极对_TextChanged(object sender, EventArgs e)
        {

        }

        private void txt电机极对_Leave(object sender, EventArgs e)
        {
            ValueRange_TextLeave(txt电机极对, 2, 35);
        }

        private void txt轮胎型号1_TextChanged(object sender, EventArgs e)
        {

        }

        private void txt轮胎型号1_Leave(object sender, EventArgs e)
        {
            ValueRange_TextLeave(txt轮胎型号1, 30, 300);
        }

        private void txt轮胎型号2_TextChanged(object sender, EventArgs e)
        {

        }

        private void txt轮胎型号2_Leave(object sender, EventArgs e)
        {
            ValueRange_TextLeave(txt轮胎型号2, 30, 120);
        }

        private void txt轮胎型号3_TextChanged(object sender, EventArgs e)
        {

        }


        private void txt轮胎型号3_Leave(object sender, EventArgs e)
        {
            ValueRange_TextLeave(txt轮胎型号3, 10, 18);
        }

        private void txt速度校正_Leave(object sender, EventArgs e)
        {
            ValueRange_TextLeave(txt速度校正, 0, 200);
        }

        private void txt速度校正_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Unlike the Leave check, this checks only the upper limit. Text that is not a number, or
        /// not an integer, is cleared.
        /// </summary>
        private void ValueRange_TextChange(TextBox txt, double minValue, double maxValue)
        {
            Match m = Regex.Match(txt.Text, pattern);
            Match m1 = Regex.Match(txt.Text, CRegular.regex整数);
            if (!string.IsNullOrEmpty(txt.Text))
            {
                if (!m.Success)//输入值不为空时验证数字
                {
                    CChangeControl.MsgboxInUI(this, @"请输入数字！", MsgboxType.Warning);
                    txt.Text = "";
                    return;
                }
                else if (!m1.Success)
                {
                    CChangeControl.MsgboxInUI(this, @"请输入整数", MsgboxType.Warning);
                    txt.Text = "";
                    return;
                }
                double value = 0;
                if (txt.Text != "")
                {
                    value = Convert.ToDouble(txt.Text);
                }
                if (value > maxValue)
                {
                    CChangeControl.MsgboxInUI(this, @"输入范围超限！请输入" + minValue + "-" + maxValue + "的数值！", MsgboxType.Warning);
                    txt.Focus();
                    return;
                }
            }
        }
        //验证控件输入范围
        private void ValueRange_TextLeave(TextBox txt, double minValue, double maxValue)
        {
            // An invalid number clears the box and takes back focus. The integer check is skipped
            // for boxes whose name contains 中置速比, so the gear ratio may have decimals. Empty text
            // gets its own warning.
            double value = 0;
            Match m = Regex.Match(txt.Text, pattern);
            Match m1 = Regex.Match(txt.Text, CRegular.regex整数);
            if (!m.Success)
            {
                CChangeControl.MsgboxInUI(this, @"请输入数字！", MsgboxType.Warning);
                txt.Text = "";
                txt.Focus();
                return;
            }
            else if (!txt.Name.Contains("中置速比") && !m1.Success)
            {
                CChangeControl.MsgboxInUI(this, @"请输入整数！", MsgboxType.Warning);
                txt.Text = "";
                txt.Focus();
                return;
            }
            if (txt.Text != "")
            {
                value = Convert.ToDouble(txt.Text);
            }
            else
            {
                CChangeControl.MsgboxInUI(this, @"输入不能为空！", MsgboxType.Warning);
                txt.Focus();
                return;
            }
            // Both limits are inclusive. A value outside them keeps its text but returns focus to
            // the box; clearing happens only for invalid formats.
            if (value > maxValue || value < minValue)
            {
                CChangeControl.MsgboxInUI(this, @"输入范围超限！请输入" + minValue + "-" + maxValue + "的数值！", MsgboxType.Warning);
                txt.Focus();
                return;
            }
        }

        private void txt中置速比2_TextChanged(object sender, EventArgs e)
        {

        }

        private void txt中置速比2_Leave(object sender, EventArgs e)
        {
            // The ratio may be 1 to 20 with decimals. Multiplied by 100 for sending, the largest
            // value is 2000, which fits in two bytes.
            ValueRange_TextLeave(txt中置速比2, 1, 20);
        }

        private void txtSN_TextChanged(object sender, EventArgs e)
        {

        }

        int maxLength = 15; //序列号输入框长度限制，最多可输入maxLength+1个字符
        /// <summary>
        /// Any key is blocked once the trimmed text is longer than 15 characters, except backspace
        /// at exactly 16. So with 15 characters one more may be typed, and with 16 only backspace
        /// gets through.
        /// </summary>
        private void controlMaxLength(int len, KeyPressEventArgs e)
        {
            if (len > maxLength)
            {
                if (len != (maxLength + 1) || e.KeyChar != (Char)8)
                {//超出长度时只允许退格
                    e.Handled = true;
                }
            }
        }

        private void txtSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            int len;
            // The length is measured before the pressed key is added, and with spaces trimmed, so
            // leading or trailing spaces are not counted.
            len = this.txtSN.Text.Trim().Length;
            controlMaxLength(len, e);
        }

        //选中轮毂电机，中置速比不可编辑
        private void cmb电机类型_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the hub motor. The ratio box is forced to "1" and locked, which is sent
            // as "64 00".
            if (cmb电机类型.SelectedIndex == 0)
            {
                txt中置速比2.Enabled = false;
                txt中置速比2.Text = "1";
            }
            else
            {
                txt中置速比2.Enabled = true;
            }
        }

        private void txtSN_KeyDown(object sender, KeyEventArgs e)
        {

            // Return sends the serial number through the same path as the send button.
            if (e.KeyCode == Keys.Return)
            {
                btn发送_Click(null, null);
            }
        }

        private void 参数设置SToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The list is rebuilt on every change, so the previous default-gear choice is lost and
        /// index 0 (低速) is selected. Car index 7 also forces P-mode index 3.
        /// </summary>
        private void cmb车型模式_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmb默认档位.Items.Clear();
            if (cmb车型模式.SelectedIndex == 2 || cmb车型模式.SelectedIndex == 3)
            {
                cmb默认档位.Items.Add("低速");
                cmb默认档位.Items.Add("高速");
                cmb默认档位.SelectedIndex = 0;

            }
            else
            {
                cmb默认档位.Items.Add("低速");
                cmb默认档位.Items.Add("中速");
                cmb默认档位.Items.Add("高速");
                cmb默认档位.SelectedIndex = 0;
            }
            if (cmb车型模式.SelectedIndex == 7)
            {
                cmbP档解锁方式.SelectedIndex = 3;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stops both timers, closes the port and aborts both threads before showing the dialog
        /// modally. If one step throws, the rest of the try block is skipped, but the dialog still
        /// opens. The dialog's return callback reopens the port and restarts monitoring.
        /// </summary>
        private void 原电池序列号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timerHand.Enabled = false;
            timerSendData.Enabled = false;
            if (tstripLbl通讯状态.Text == "连接中...")
            {
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "未连接");
            }
            try
            {
                sPortRS232.Close();
                thRefreshUI.Abort();
                thAutoTest.Abort();
            }
            catch { }
            FrmBatSerial f = new FrmBatSerial();
            f.BackMainFormEventHandler += new FrmBatSerial.BackMainForm(frmbatserial_BackMainFormEventHandler);
            f.ShowDialog();
        }

        //返回主界面
        private void frmbatserial_BackMainFormEventHandler()
        {
            //打开串口
            string strSerialPort = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
            // All five dialog menu items use this as their return callback. It opens the port from
            // the saved settings, keeps a single DataReceived subscription and then restarts the
            // full start-up sequence.
            string strBaudrate = IniFileHelper.ReadValue("SerialPortInfo", "波特率1", FrmSerialPortSet.inifilePath);
            //若未检测到串口
            if (SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show("在您的计算机里没有发现串口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            //打开串口
            if (!SerialHelper.InitialSerialPort(sPortRS232, strSerialPort, Convert.ToInt32(strBaudrate)))
            {//打开串口失败提示
                CChangeControl.MsgboxInUI(this, @" 串口" + strSerialPort + "打开失败！", MsgboxType.Warning);
                tstripLbl.Text = "串口未打开！";
                return;
            }
            serialOpenFlag = true;
            this.tstripLbl.Text = strSerialPort + "已打开";
            sPortRS232.DataReceived -= new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
            sPortRS232.DataReceived += new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
            tsbtnStart_Click(null, null);
        }

        /// <summary>
        /// This follows the same shutdown sequence as the battery serial item, then opens the
        /// controller serial dialog.
        /// </summary>
        private void 原控制器序列号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timerSendData.Enabled = false;
            timerHand.Enabled = false;
            if (tstripLbl通讯状态.Text == "连接中...")
            {
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "未连接");
            }
            try
            {
                sPortRS232.Close();
                thRefreshUI.Abort();
                thAutoTest.Abort();
            }
            catch { }

            FrmCtrlSerial frm = new FrmCtrlSerial();
            frm.BackMainFormEventHandler += new FrmCtrlSerial.BackMainForm(frmbatserial_BackMainFormEventHandler);
            frm.ShowDialog();
        }

        /// <summary>
        /// This uses the same shutdown sequence and return callback for the battery cycle-count
        /// dialog.
        /// </summary>
        private void 电池当前循环数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timerSendData.Enabled = false;
            timerHand.Enabled = false;
            if (tstripLbl通讯状态.Text == "连接中...")
            {
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "未连接");
            }
            try
            {
                sPortRS232.Close();
                thRefreshUI.Abort();
                thAutoTest.Abort();
            }
            catch { }
            FrmBatCount f = new FrmBatCount();
            f.BackMainFormEventHandler += new FrmBatCount.BackMainForm(frmbatserial_BackMainFormEventHandler);
            f.ShowDialog();
        }

        /// <summary>
        /// This uses the same shutdown sequence and return callback for the battery voltage
        /// calibration dialog.
        /// </summary>
        private void 电池电压ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timerSendData.Enabled = false;
            timerHand.Enabled = false;
            if (tstripLbl通讯状态.Text == "连接中...")
            {
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "未连接");
            }
            try
            {
                sPortRS232.Close();
                thRefreshUI.Abort();
                thAutoTest.Abort();
            }
            catch { }
            FrmBatVol f = new FrmBatVol();
            f.BackMainFormEventHandler += new FrmBatVol.BackMainForm(frmbatserial_BackMainFormEventHandler);
            f.ShowDialog();
        }

        private void 控制器品牌ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //关闭主界面线程

            timerSendData.Enabled = false;
            timerHand.Enabled = false;
            if (tstripLbl通讯状态.Text == "连接中...")
            {
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "未连接");
            }
            try
            {

                // Unlike the other dialog items, an exception here returns without showing the
                // dialog. For example, thRefreshUI is still null if monitoring never started, even
                // though the port has already been closed.
                sPortRS232.Close();
                thRefreshUI.Abort();
                thAutoTest.Abort();
            }
            catch
            {
                return;
            }
            FrmBrand f = new FrmBrand();
            f.BackMainFormEventHandler += new FrmBrand.BackMainForm(frmbatserial_BackMainFormEventHandler);
            f.ShowDialog();
        }

        private void tsbtnSpeedLimit_Click(object sender, EventArgs e)
        {
            //开启线程，写入一键限速状态
            writeSpeedLimitFlag = 1;
            thWriteSpeedLimitState = new Thread(WriteLimitSpeed);
            thWriteSpeedLimitState.IsBackground = true;
            thWriteSpeedLimitState.Start();
        }
    }
}
