/*
 * Tests the main form without showing it: each test calls Frm_Main_Load by reflection, plays the
 * controller on the far end of the pty with Expect, and reads back labels, status texts, fields
 * and message-box texts. Replies are built with Frame, whose last byte is the low byte of the sum
 * after AA 55. Expect passes over any frames sent before the one it waits for, so requests the
 * form repeats or that a test leaves unanswered do no harm. Stop ends the timer, the worker
 * threads and the port after each test, because they outlive the steps and the pty is shared.
 */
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
        /// <summary>
        /// 80 answers the handshake's 00, and 7F is the low byte of 80 + 5A + A5 = 0x17F.
        /// </summary>
        static readonly byte[] handshakeReply = { 0xAA, 0x55, 0x80, 0x5A, 0xA5, 0x7F };

        static byte[] ProductInfo(string serial)
        {
            // 0x12 = 18 is the data length: the two version bytes and a 16-character serial.
            return Frame(new byte[] { 0x81, 0, 0x01, 0x12, 21, 10 }.Concat(Ascii(serial)).ToArray());
        }

        static void Stop(Frm_Main main)
        {
            Get<System.Timers.Timer>(main, "timerSendData").Enabled = false;
            foreach (string name in new[] { "thRefreshUI", "thAutoTest", "thWriteSpeedLimitState" })
            {
                Thread th = Get<Thread>(main, name);
                // Threads the form never started are still null and are skipped.
                if (th != null) th.Abort();
            }
            main.sPortRS232.Close();
            main.Dispose();
        }

        /// Starts the main form the way the program does (its Load opens the port and starts
        /// monitoring), runs the steps, then stops it.
        static void WithMain(Action<Frm_Main> steps)
        {
            Begin();
            Frm_Main main = new Frm_Main();
            try
            {
                Call(main, "Frm_Main_Load", null, EventArgs.Empty);
                steps(main);
            }
            finally
            {
                Stop(main);
            }
        }

        static string Status(Frm_Main main, string name)
        {
            return Get<ToolStripStatusLabel>(main, name).Text;
        }

        [Theory]
        [InlineData("0")]
        [InlineData("1")] // the USB watch can't start here; the program starts without it
        public void Start_ReadsConfigIniAndOpensTheConfiguredPort(string isCheckPorts)
        {
            // Written directly rather than through Begin, because the isCheckPorts value is what
            // varies; the controller's end is not used.
            WriteConfig(isCheckPorts);
            Frm_Main main = new Frm_Main();
            try
            {
                Call(main, "Frm_Main_Load", null, EventArgs.Empty);
                Assert.Equal("M2", Get<ComboBox>(main, "cmb车型模式").Text);
                Assert.Equal("16", Get<TextBox>(main, "txt电池串数").Text);
                Assert.Equal("130", Get<TextBox>(main, "txt轮胎型号1").Text);
                // The status text names the port that WriteConfig put in config.ini, so the form
                // opened the saved port.
                Assert.Equal(Port + "已打开", Status(main, "tstripLbl"));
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
            // The form is never shown; setting Size alone triggers the scaling.
            main.Size = new Size(main.Width * 2, main.Height * 2);
            // One pixel either way allows for rounding when the size doubles.
            Assert.InRange(speed.Left, before.Left * 2 - 1, before.Left * 2 + 1);
            Assert.InRange(speed.Width, before.Width * 2 - 1, before.Width * 2 + 1);
            Assert.Equal(fontSize * 2, speed.Font.Size, 1);
            main.Dispose();
        }

        [Fact]
        public void Start_ReadsTheControllerThenShowsLiveData_AndRunsAgainAfterADialog()
        {
            WithMain(main =>
            {
                Expect(Bytes(SerialSendData.serialSendData握手), handshakeReply);
                // Software 2.1, hardware 1.0 and the serial number.
                Expect(Bytes(SerialSendData.serialSendData读出1_3数据), ProductInfo("SD21-00000000427"));
                // Speed-limit state 1: 81 00 1B 01 01, checksum 81 + 1B + 01 + 01 = 0x9E.
                Expect(Bytes(SerialSendData.serialSendDataReadSppedLimit), Frame(0x81, 0, 0x1B, 0x01, 1));
                // Configuration, little-endian words: capacity 100, ratio 2.50, tyre 120/70-12.
                Expect(Bytes(SerialSendData.serialSendData读出10_23数据),
                    Frame(0x81, 0, 0x0A, 0x12, 7, 2, 3, 0x64, 0, 2, 16, 4, 0xFA, 0, 12, 120, 0, 70, 0, 96, 2, 1));
                // Live data: 50.0 V, -10.0 A (signed high byte), 500 rpm, 100.0 %, gear 3, state 6.
                Expect(Bytes(SerialSendData.serialSendData读出4_9数据),
                    Frame(0x81, 0, 0x04, 0x0B, 0xF4, 0x01, 0x9C, 0xFF, 0xF4, 0x01, 0xE8, 0x03, 3, 6, 0));
                string[] live = { "lbl电池电压", "lbl放电电流", "lbl当前档位", "lbl运行状态", "lbl电池容量", "lbl剩余电量", "lbl时速" };
                // Speed: 500 rpm on a 120/70-12 tyre.
                Until(() => live.Select(name => Get<Label>(main, name).Text).SequenceEqual(new[] { "50V", "-10A", "高速", "正在巡航", "100Ah", "100%", " 44.5" }), "the live data");
                // The bytes 21 and 10 from ProductInfo are what show as 2.1 and 1.0.
                Assert.Equal("软件版本:2.1", Status(main, "tstripLbl软件版本"));
                Assert.Equal("硬件版本:1.0", Status(main, "tstripLbl硬件版本"));
                Assert.Equal("序列号:SD21-00000000427", Status(main, "tstripLbl序列号"));
                Assert.Equal("正在实时读取数据...", Status(main, "tstripLbl通讯状态"));
                // The speed-limit button is enabled by the time the live data shows.
                Assert.True(Get<ToolStripButton>(main, "tsbtnSpeedLimit").Enabled);

                // Back from a dialog the port is reopened, the handler attached again, and the
                // start runs again.
                Call(main, "frmbatserial_BackMainFormEventHandler");
                Expect(Bytes(SerialSendData.serialSendData握手), handshakeReply);
                // A new serial, 428, tells the second product-info read apart from the first.
                Expect(Bytes(SerialSendData.serialSendData读出1_3数据), ProductInfo("SD21-00000000428"));
                Until(() => Status(main, "tstripLbl序列号") == "序列号:SD21-00000000428", "the new serial");
            });
        }

        [Fact]
        public void ParameterTab_ReadsAndWritesTheSettingsAndTheFactorySerial()
        {
            WithMain(main =>
            {
                // tsbtnStop_Click leads to a speed-limit read and a configuration read, which the
                // next two Expect calls answer; the startup's own requests stay unanswered and are
                // passed over.
                Call(main, "tsbtnStop_Click", null, EventArgs.Empty);
                Expect(Bytes(SerialSendData.serialSendDataReadSppedLimit), Frame(0x81, 0, 0x1B, 0x01, 0));
                // Bytes by the box they fill: [0] cmb车型模式, [2] cmb默认档位, [3-4] txt电池容量 100, [6]
                // txt电池串数 14, [7] txt电机极对 4, [8-9] txt中置速比2 100 shown as 1, [10] txt轮胎型号3 12,
                // [11-12] 120, [13-14] 70, [15] txt速度校正 90; 18 bytes in all, the 0x12 length.
                byte[] settings = { 2, 1, 1, 0x64, 0, 1, 14, 4, 0x64, 0, 12, 120, 0, 70, 0, 90, 2, 1 };
                Expect(Bytes(SerialSendData.serialSendData读出10_23数据), Frame(new byte[] { 0x81, 0, 0x0A, 0x12 }.Concat(settings).ToArray()));
                Idle(main);
                Assert.Contains("配置参数读取成功！", Said);
                Assert.Equal("N1S", Get<ComboBox>(main, "cmb车型模式").Text);
                Assert.Equal("按P档解除", Get<ComboBox>(main, "cmbP档解锁方式").Text);
                Assert.Equal("低速", Get<ComboBox>(main, "cmb默认档位").Text);
                Assert.Equal("三元", Get<ComboBox>(main, "cmb电芯材质").Text);
                Assert.Equal("第三方电池", Get<ComboBox>(main, "cmb电池类型").Text);
                Assert.Equal("轮毂电机", Get<ComboBox>(main, "cmb电机类型").Text);
                Assert.Equal(new[] { "14", "100", "4", "1", "12", "120", "70", "90" },
                    new[] { "txt电池串数", "txt电池容量", "txt电机极对", "txt中置速比2", "txt轮胎型号3", "txt轮胎型号1", "txt轮胎型号2", "txt速度校正" }
                        .Select(name => Get<TextBox>(main, name).Text));

                // A material typed in that is none of the items fails the write, which says so and
                // gives the button back; an empty number box is refused.
                Get<ComboBox>(main, "cmb电芯材质").SelectedIndex = -1;
                Call(main, "btn写入参数_Click", null, EventArgs.Empty);
                Idle(main);
                // The failed write adds just its one message after the read's.
                Assert.Equal(new[] { "配置参数读取成功！", "配置参数写入失败！" }, Said);
                Assert.True(Get<Button>(main, "btn写入参数").Enabled);
                Get<ComboBox>(main, "cmb电芯材质").SelectedIndex = 0;
                Get<TextBox>(main, "txt电池串数").Text = "";
                Call(main, "btn写入参数_Click", null, EventArgs.Empty);
                // This refusal is a message box during the click itself, closed by the Begin timer
                // while it is open, so its text is already in Said without Idle.
                Assert.Equal("请输入数字！", Said.Last());

                // 写入参数 with 16 cells: the same fields in the same order, and saved to config.ini.
                Get<TextBox>(main, "txt电池串数").Text = "16";
                Call(main, "btn写入参数_Click", null, EventArgs.Empty);
                // The cell count is byte 6, so typing 16 changes only that byte of the expected
                // write.
                settings[6] = 16;
                // A write is 06 00 0A 12 plus the 18 bytes, and its acknowledgement echoes them
                // under 86.
                Expect(Frame(new byte[] { 0x06, 0, 0x0A, 0x12 }.Concat(settings).ToArray()), Frame(new byte[] { 0x86, 0, 0x0A, 0x12 }.Concat(settings).ToArray()));
                Idle(main);
                Assert.Contains("配置参数写入成功！", Said);
                // A successful write also stores the cell count in config.ini under ParamSet.
                Assert.Equal("16", IniFileHelper.ReadValue("ParamSet", "电池串数", Config));

                // U1D shows three default gears; 高速 is sent as 03.
                Get<ComboBox>(main, "cmb车型模式").SelectedIndex = 5;
                ComboBox gear = Get<ComboBox>(main, "cmb默认档位");
                gear.SelectedIndex = gear.Items.Count - 1;
                Assert.Equal("高速", gear.Text);
                Call(main, "btn写入参数_Click", null, EventArgs.Empty);
                // Model index 5 goes out as 6 in byte 0.
                settings[0] = 6;
                settings[2] = 3;
                Expect(Frame(new byte[] { 0x06, 0, 0x0A, 0x12 }.Concat(settings).ToArray()), Frame(new byte[] { 0x86, 0, 0x0A, 0x12 }.Concat(settings).ToArray()));
                Idle(main);

                // Factory mode's 发送 writes the serial, then reads the product info again.
                Get<TextBox>(main, "txtSN").Text = "SD21-00000000429";
                Call(main, "btn发送_Click", null, EventArgs.Empty);
                // The serial goes to address 03 as 0x10 = 16 ASCII bytes.
                Expect(Frame(new byte[] { 0x06, 0, 0x03, 0x10 }.Concat(Ascii("SD21-00000000429")).ToArray()),
                    Frame(new byte[] { 0x86, 0, 0x03, 0x10 }.Concat(Ascii("SD21-00000000429")).ToArray()));
                Expect(Bytes(SerialSendData.serialSendData读出1_3数据), ProductInfo("SD21-00000000429"));
                Idle(main);
                Assert.Equal("序列号写入成功！", Status(main, "tstripLbl通讯状态"));
                Assert.Equal("序列号:SD21-00000000429", Status(main, "tstripLbl序列号"));
            });
        }

        [Fact]
        public void SpeedLimit_WritesTheOtherStateThenRestartsMonitoring()
        {
            WithMain(main =>
            {
                // Kept so the check below can show that the write replaces the monitoring worker
                // with a new thread.
                Thread monitoring = Get<Thread>(main, "thAutoTest");
                Call(main, "tsbtnSpeedLimit_Click", null, EventArgs.Empty);
                // No startup request is answered in this test; Expect passes over them and waits
                // for the speed-limit write 06 00 1B 01 01.
                Expect(Frame(0x06, 0, 0x1B, 0x01, 1), Frame(0x86, 0, 0x1B, 0x01, 1));
                Until(() => !Get<Thread>(main, "thWriteSpeedLimitState").IsAlive, "the write to end");
                // After the acknowledged write the form holds the new state, 1.
                Assert.Equal(1, Get<int>(main, "speedLimitState"));
                Assert.DoesNotContain("一键限速状态写入失败！", Said);
                Assert.NotSame(monitoring, Get<Thread>(main, "thAutoTest"));
            });
        }
    }
}
