using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Common;
using PRIDENO.WinformApplication.Methods;
using PRIDENO.WinFormApp;
using Xunit;
using static PRIDENO.Tests.Helpers;

namespace PRIDENO.Tests
{
    public class MainFormTests
    {
        static void Stop(Frm_Main main)
        {
            foreach (string name in new[] { "thRefreshUI", "thAutoTest" })
            {
                Thread th = Get<Thread>(main, name);
                if (th != null) th.Abort();
            }
            main.sPortRS232.Close();
            main.Dispose();
        }

        [Theory]
        [InlineData("0")]
        [InlineData("1")] // the USB watch can't start here; the program starts without it
        public void Start_ReadsConfigIniAndOpensTheConfiguredPort(string isCheckPorts)
        {
            WriteConfig(isCheckPorts);
            Frm_Main main = new Frm_Main();
            try
            {
                Call(main, "Form1_Load", null, EventArgs.Empty);
                Assert.Equal("M2", Get<ComboBox>(main, "cmd车型模式").Text);
                Assert.Equal("16", Get<TextBox>(main, "txt电池串数").Text);
                Assert.Equal("130", Get<TextBox>(main, "txt轮胎型号1").Text);
                Assert.Equal(Port + "已打开", Get<ToolStripStatusLabel>(main, "tstripLbl").Text);
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void Resizing_ScalesTheControls()
        {
            Frm_Main main = new Frm_Main();
            Label speed = Get<Label>(main, "lbl时速");
            Rectangle before = speed.Bounds;
            float fontSize = speed.Font.Size;
            main.Size = new Size(main.Width * 2, main.Height * 2);
            Assert.InRange(speed.Left, before.Left * 2 - 1, before.Left * 2 + 1);
            Assert.InRange(speed.Width, before.Width * 2 - 1, before.Width * 2 + 1);
            Assert.Equal(fontSize * 2, speed.Font.Size, 1);
            main.Dispose();
        }

        [Fact]
        public void Replies_AreDecoded()
        {
            Frm_Main main = new Frm_Main();
            try
            {
                CReceiveState.ReceiveState握手应答 = EReceiveState.数据未收到;
                Reply(main, main.sPortRS232, new byte[] { 0xAA, 0x55, 0x80, 0x5A, 0xA5, 0x7F });
                Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState握手应答);

                // Product info: software 2.1, hardware 1.0 and the serial number.
                Reply(main, main.sPortRS232, Frame(new byte[] { 0x81, 0, 0x01, 0x12, 21, 10 }.Concat(Ascii("SD21-00000000427")).ToArray()));
                Assert.Equal("软件版本:2.1", Get<ToolStripStatusLabel>(main, "tstripLbl软件版本").Text);
                Assert.Equal("硬件版本:1.0", Get<ToolStripStatusLabel>(main, "tstripLbl硬件版本").Text);
                Assert.Equal("序列号:SD21-00000000427", Get<ToolStripStatusLabel>(main, "tstripLbl序列号").Text);

                // Configuration, little-endian words: capacity 100, ratio 2.50, tyre 120/70-12.
                Set(main, "startRead10_23DataFlag", 1);
                Reply(main, main.sPortRS232, Frame(0x81, 0, 0x0A, 0x12, 7, 2, 3, 0x64, 0, 2, 16, 4, 0xFA, 0, 12, 120, 0, 70, 0, 96, 2, 1));
                Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState读取10_23内容);
                Assert.Equal(7, Get<int>(main, "carTypeSelect"));
                Assert.Equal(100, Get<int>(main, "batCapacity"));
                Assert.Equal(2.5, Get<double>(main, "gearRatio"), 6);
                Assert.Equal(120, Get<int>(main, "tyreWidth"));
                Assert.Equal(70, Get<int>(main, "tyreHeight"));
                Assert.Equal(1, Get<int>(main, "motType"));

                // Live data: 50.0 V, -10.0 A (signed high byte), 500 rpm, 100.0 %, gear 3, state 6.
                Set(main, "startRead4_9DataFlag", 1);
                Reply(main, main.sPortRS232, Frame(0x81, 0, 0x04, 0x0B, 0xF4, 0x01, 0x9C, 0xFF, 0xF4, 0x01, 0xE8, 0x03, 3, 6, 0));
                Assert.Equal(50.0, Get<double>(main, "baterryVol"), 6);
                Assert.Equal(-10.0, Get<double>(main, "dischargeCurr"), 6);
                Assert.Equal(500, Get<int>(main, "MotSpeed"));
                Assert.Equal(100.0, Get<double>(main, "batSOC"), 6);
                Assert.Equal(3, Get<int>(main, "currGear"));
                Assert.Equal(6, Get<int>(main, "runState"));
            }
            finally
            {
                Stop(main);
            }
        }
    }
}
