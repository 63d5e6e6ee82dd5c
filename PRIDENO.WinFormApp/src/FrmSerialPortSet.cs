/*
 * Lets the user choose a serial port and baud rate and saves them to the config.ini
 * [SerialPortInfo] keys that the serial dialogs read at load. It then passes the same values to
 * any subscriber of TransparamEventHandler.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Methods;

namespace PRIDENO.WinFormApp
{
    public partial class FrmSerialPortSet : Form
    {
        /// <summary>
        /// The config.ini beside the program, which the main form and every dialog read.
        /// </summary>
        public static string inifilePath = Application.StartupPath + "\\config.ini";

        /// <summary>
        /// Raised with the chosen port and baud rate once they are saved.
        /// </summary>
        public delegate void TransParam(string strSerialPort, string strBaudrate);
        public event TransParam TransparamEventHandler;

        public FrmSerialPortSet()
        {
            InitializeComponent();
        }

        private void FrmSerialPortSet_Load(object sender, EventArgs e)
        {
            cmbSerialPort.Items.AddRange(SerialPort.GetPortNames());
            // The port list holds only the ports present now; a stored port or rate that is not in
            // its list leaves that box unselected, so the user must pick again.
            cmbSerialPort.SelectedItem = IniFileHelper.ReadValue("SerialPortInfo", "串口1", inifilePath);
            cmbBaudrate.SelectedItem = IniFileHelper.ReadValue("SerialPortInfo", "波特率1", inifilePath);
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            // Nothing is written unless both boxes have a choice.
            if (cmbSerialPort.SelectedItem == null || cmbBaudrate.SelectedItem == null)
            {
                CChangeControl.MsgboxInUI(this, "请选择串口和波特率！", MsgboxType.Warning);
                return;
            }
            string strSerialPort = cmbSerialPort.SelectedItem.ToString();
            string strBaudrate = cmbBaudrate.SelectedItem.ToString();
            // Both values are written before the event fires, so a subscriber that rereads
            // config.ini sees the new ones.
            IniFileHelper.WriteValue("SerialPortInfo", "串口1", strSerialPort, inifilePath);
            IniFileHelper.WriteValue("SerialPortInfo", "波特率1", strBaudrate, inifilePath);
            if (TransparamEventHandler != null)
            {
                TransparamEventHandler(strSerialPort, strBaudrate);
            }
            Close();
        }

        private void btn取消_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
