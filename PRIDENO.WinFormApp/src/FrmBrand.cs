/*
 * Reads a one-byte controller brand code from a device over a serial port when the form loads,
 * shows it in the brand combo box, and writes the selected brand back on request. Load opens the
 * port named in the ini file, attaches the DataReceived handler and starts AutoTest in read mode.
 * AutoTest resends a command every 100 ms, up to 50 times, until the handler flags an 8-byte reply
 * through CReceiveState. The handler stores the received code in brandCode, and AutoTest turns it
 * into combo box text with GetControllerBrand. The write click sends the combo box index as the
 * code on a fresh worker thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using PRIDENO.WinformApplication.Methods;
using PRIDENO.WinformApplication.Common;
using System.IO.Ports;

namespace PRIDENO.WinFormApp
{
    public partial class FrmBrand : Form
    {
        /// <summary>
        /// FormClosing invokes this event directly, so a handler must be attached before the form
        /// closes.
        /// </summary>
        public delegate void BackMainForm();
        public event BackMainForm BackMainFormEventHandler;

        Thread thAutoTest;
        string strSendSerialData = "";

        /// <summary>
        /// Stays -1 until a read reply arrives; GetControllerBrand maps -1 to an empty string.
        /// </summary>
        int brandCode = -1;
        /// <summary>
        /// This form uses only the sPortRS232 of this separate instance, and disposes the instance
        /// when closing.
        /// </summary>
        private Frm_Main frmmain = new Frm_Main();
        /// <summary>
        /// Set to 1 once a reply is accepted; writeBrandDataFlag is reset to 0 by each write click.
        /// </summary>
        int readBrandDataFlag;
        int writeBrandDataFlag;
        /// <summary>
        /// Load sets read mode and the write click sets write mode; AutoTest and the handler both
        /// go by these flags.
        /// </summary>
        int readParamFlag;
        int writeParamFlag;

        public FrmBrand()
        {
            InitializeComponent();
        }

        private void FrmBrand_Load(object sender, EventArgs e)
        {
            CReceiveState.ReceiveStateReadBrand = EReceiveState.数据未收到;
            CReceiveState.ReceiveStateWriteBrand = EReceiveState.数据未收到;

            // Convert.ToInt32 below throws if the stored baud rate is not a number.
            string strPortName = IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath);
            string strBaudRate = IniFileHelper.ReadValue("SerialPortInfo", "波特率1", FrmSerialPortSet.inifilePath);

            // When either check fails, no worker starts and no handler is attached until the write
            // click opens the port.
            if (SerialPort.GetPortNames().Length <= 0)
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
            else
            {
                tstripLbl.Text = strPortName + "已打开";
                //判断sPortRS232_DataReceived中返回1
                frmmain.sPortRS232.DataReceived += new SerialDataReceivedEventHandler(sPortRS232_DataReceived);
                readParamFlag = 1;
                writeParamFlag = 0;
                //读取控制器品牌并填写品牌选择框
                //先get再set
                thAutoTest = new Thread(AutoTest);
                thAutoTest.IsBackground = true;
                thAutoTest.Name = "AutoTest";
                thAutoTest.Start();
            }
        }

        private void AutoTest()
        {
            //读取控制器品牌
            if (readParamFlag == 1)
            {
                // Brand replies are 8 bytes long, one shorter than the battery count frames.
                frmmain.sPortRS232.ReceivedBytesThreshold = 8;
                //提示给用户
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在读取控制器品牌...");
                //发送读取控制器品牌至终端
                //发送读取命令，等待返回状态为数据收到其他状态则继续发，直到次数满了停止
                int i;
                for (i = 0; i < 50; i++)
                {
                    SerialHelper.SendData(frmmain.sPortRS232, SerialSendData.serialSendDataReadBrand, true);
                    Thread.Sleep(100);
                    // Set by the handler on the serial event thread; Load resets it before this
                    // loop starts.
                    if (CReceiveState.ReceiveStateReadBrand == EReceiveState.数据收到)
                    {
                        readBrandDataFlag = 1;
                        //提示给用户
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "控制器品牌读取成功！");
                        // The handler assigns brandCode before it flags success, so the code read
                        // here is the received one.
                        string brand = GetControllerBrand(brandCode);                                                  
                        //显示出来
                        CChangeControl.ChangeComboboxText(cmbBrand,brand);
                        break;
                    }
                    else
                        continue;
                }

                // i reaches 50 only when no try ended in break.
                if (i == 50)
                {
                    CChangeControl.MsgboxInTread(this, "读取控制器品牌失败！");
                    //提示给用户
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "读取控制器品牌失败！");
                    return;
                }
            }

            //写入控制器品牌
            if (writeParamFlag == 1)
            {
                frmmain.sPortRS232.ReceivedBytesThreshold = 8;
                // Disabled during the retries and enabled again on both success and failure.
                CChangeControl.EnableBtn(btn确定, false);
                //提示给用户
                CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "正在写入控制器品牌...");
                //发送写入控制器品牌至终端
                //发送写入命令，等待返回状态为EState写入控制器品牌
                int i;
                for (i = 0; i < 50; i++)
                {
                    SerialHelper.SendData(frmmain.sPortRS232, strSendSerialData, true);
                    Thread.Sleep(100);
                    // The write click resets this state before starting the thread, so only a new
                    // ack ends the loop.
                    if (CReceiveState.ReceiveStateWriteBrand == EReceiveState.数据收到)
                    {
                        CChangeControl.EnableBtn(btn确定, true);
                        writeBrandDataFlag = 0;
                        //提示给用户
                        CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "控制器品牌写入成功！");
                        break;
                    }
                    else
                        continue;
                }
                if (i == 50)
                {
                    CChangeControl.EnableBtn(btn确定, true);
                    //提示给用户
                    CChangeControl.ChangeStatusStripText(sStrip, tstripLbl通讯状态, "控制器品牌写入失败！");
                    CChangeControl.MsgboxInTread(this, "控制器品牌写入失败！");
                    return;
                }
            }

        }
        /// <summary>
        /// Consumes everything buffered and accepts only exact 8-byte frames starting AA 55, then
        /// 0x81 for a read reply or 0x86 for a write reply, then 00 1C 01. It returns after the
        /// first match.
        /// </summary>
        private void sPortRS232_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int n = frmmain.sPortRS232.BytesToRead;                                            //先记录下来，避免某种原因，人为的原因，操作几次之间时间长，缓存不一致
            byte[] buf = new byte[n];                                                       //声明一个临时数组存储当前来的串口数据
            frmmain.sPortRS232.Read(buf, 0, n);

            //读取返回：长度8 返回控制器品牌代码
            if (readBrandDataFlag == 0 && readParamFlag == 1 && n == 8 && buf[0] == 0xAA && buf[1] == 0x55 && buf[2] == 0x81 && buf[3] == 0x00 && buf[4] == 0x1C && buf[5] == 0x01)
            {
                // Read reply 0x81 with address 0x1C and length 1. buf[6] holds the brand code.
                //获取品牌代码
                brandCode = buf[6];
                CReceiveState.ReceiveStateReadBrand = EReceiveState.数据收到;    //在别的类中用它来判断终端是否产生响应
                readBrandDataFlag = 1;
                return;
            }

            //写入成功
            if (writeParamFlag == 1 && writeBrandDataFlag == 0 && n == 8 && buf[0] == 0xAA && buf[1] == 0x55 && buf[2] == 0x86 && buf[3] == 0x00 && buf[4] == 0x1C && buf[5] == 0x01)
            {
                // For a write reply only the header is checked; the echoed bytes are not.
                CReceiveState.ReceiveStateWriteBrand = EReceiveState.数据收到;    //在别的类中用它来判断终端是否产生响应
                writeBrandDataFlag = 1;
                return;
            }
        }

        /// <summary>
        /// The port is opened before the selection is checked, so a rejected selection can still
        /// leave it open.
        /// </summary>
        private void btn确定_Click(object sender, EventArgs e)
        {            
            CReceiveState.ReceiveStateWriteBrand = EReceiveState.数据未收到;    //置位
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

            // An empty selection, or text that is none of the items, is rejected before any flags
            // change or any thread starts.
            if (String.IsNullOrEmpty(cmbBrand.Text.Trim()) || cmbBrand.SelectedIndex < 0)
            {
                CChangeControl.MsgboxInUI(this, "请选择品牌！");
                cmbBrand.Focus();
                return;
            }

            // 0x23 is 0x06+0x00+0x1C+0x01, the header bytes after AA 55; the code is added below.
            int checkSum = 0x23;
            // A read still retrying is stopped so that only the new thread uses the port.
            if (thAutoTest != null)
                thAutoTest.Abort();
            writeParamFlag = 1;
            writeBrandDataFlag = 0;
            readParamFlag = 0;

            // The item order matches the cases in GetControllerBrand, so index 2, "青岳", is sent as
            // "02".
            string strSendBrand = cmbBrand.SelectedIndex.ToString("X2");

            // For index 2 the sum is 0x23+2 = 0x25; only its low byte, "25", is sent.
            checkSum += cmbBrand.SelectedIndex;
            strSendSerialData = "AA 55 06 00 1C 01" + strSendBrand + checkSum.ToString("X4").Substring(2, 2);

            thAutoTest = new Thread(AutoTest);
            thAutoTest.IsBackground = true;
            thAutoTest.Start();
        }        

        private void FrmBrand_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (thAutoTest != null)
                thAutoTest.Abort();
            // The worker is aborted first, so it no longer sends on the port once the port closes.
            frmmain.sPortRS232.Close();
            frmmain.Dispose();

            // The opener is notified only after the port and its owner are released.
            BackMainFormEventHandler();
        }

        private void btn取消_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which does the cleanup.
            Close();
        }

        /// <summary>
        /// Maps codes 0 to 3 to the combo box items in order; any other code, including -1, gives
        /// "", which leaves no item named.
        /// </summary>
        private string GetControllerBrand(int brandCode)
        {
            string controllerBrand="";
            switch (brandCode)
            { 
                case 0:
                    controllerBrand="TORNERIA/华拓公开版";
                    break;
                case 1:
                    controllerBrand = "迅航定制版";
                    break;
                case 2:
                    controllerBrand = "青岳";
                    break;
                case 3:
                    controllerBrand = "其他";
                    break;
            }
            return controllerBrand;
        }
    }
}
