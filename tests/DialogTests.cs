/*
 * Drives two settings dialogs through their private handlers by reflection, without showing them,
 * and checks what each hands on through its TransparamEventHandler event. Both tests first rewrite
 * config.ini, which holds the port, the 9600 rate and the password abc123 that the checks expect.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Methods;
using PRIDENO.WinFormApp;
using Xunit;
using static PRIDENO.Tests.Helpers;

namespace PRIDENO.Tests
{
    public class DialogTests
    {
        [Fact]
        public void PortSettings_SavesThePortAndRateAndHandsThemOn()
        {
            WriteConfig("0");
            FrmSerialPortSet dialog = new FrmSerialPortSet();
            string given = null;
            dialog.TransparamEventHandler += (port, rate) => given = port + "@" + rate;
            // Load lists the ports and selects the saved port and rate, which here are the Port
            // and 9600 that WriteConfig just wrote.
            Call(dialog, "FrmSerialPortSet_Load", null, EventArgs.Empty);
            ComboBox ports = Get<ComboBox>(dialog, "cmbSerialPort");
            ComboBox rates = Get<ComboBox>(dialog, "cmbBaudrate");
            Assert.Contains(Port, ports.Items.Cast<string>());
            Assert.Equal(Port, ports.SelectedItem);
            Assert.Equal("9600", rates.SelectedItem);

            rates.SelectedItem = "115200";
            // The click hands port and rate to the event and saves both to the file at
            // FrmSerialPortSet.inifilePath, where the rate then reads 115200.
            Call(dialog, "btn确定_Click", null, EventArgs.Empty);
            Assert.Equal(Port + "@115200", given);
            Assert.Equal("115200", IniFileHelper.ReadValue("SerialPortInfo", "波特率1", FrmSerialPortSet.inifilePath));
            Assert.Equal(Port, IniFileHelper.ReadValue("SerialPortInfo", "串口1", FrmSerialPortSet.inifilePath));
        }

        [Fact]
        public void Password_TheRightOneSwitchesOnFactoryMode()
        {
            WriteConfig("0");
            FrmPassword dialog = new FrmPassword();
            bool accepted = false;
            dialog.TransparamEventHandler += () => accepted = true;
            Get<TextBox>(dialog, "txtPassword").Text = "abc123";
            Call(dialog, "btn确定_Click", null, EventArgs.Empty);
            Assert.True(accepted);
        }
    }
}
