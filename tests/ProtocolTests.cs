/*
 * Checks the request frames and the smaller dialogs against the controller protocol on the pty.
 * One test reads every public static hex string of SerialSendData by reflection and checks its
 * header, checksum and length. The others open a dialog through WithDialog, whose Load sends the
 * first read, answer it with Expect, then drive btn确定_Click or a step button and check the frame
 * sent, the box contents and the status text. On close WithDialog also checks that the back event
 * was raised and the main form's port left closed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Common;
using PRIDENO.WinformApplication.Methods;
using PRIDENO.WinFormApp;
using Xunit;
using static PRIDENO.Tests.Helpers;

namespace PRIDENO.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void EveryRequestFrame_FollowsTheFrameRule()
        {
            foreach (FieldInfo field in typeof(SerialSendData).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // Each field is a hex string such as AA 55 00 5A A5 FF, turned into bytes the way
                // the main form does.
                byte[] frame = Frm_Main.HexStringToByteArray((string)field.GetValue(null));
                Assert.True(frame[0] == 0xAA && frame[1] == 0x55, field.Name);
                // The checksum is the low byte of the sum of everything between AA 55 and the last
                // byte; for the handshake 00 + 5A + A5 = FF.
                Assert.True(frame.Last() == (byte)frame.Skip(2).Take(frame.Length - 3).Sum(b => b), field.Name + ": checksum");
                if (frame[2] == 0x01)
                {
                    // A read is AA 55, 01, 00, address, count and checksum: seven bytes.
                    Assert.True(frame.Length == 7, field.Name + ": a read carries no data");
                }
                else if (frame[2] == 0x06)
                {
                    // A write adds as many data bytes as byte 5 gives, such as 02 for the cycle
                    // count.
                    Assert.True(frame.Length == 7 + frame[5], field.Name + ": data of the given length");
                }
                else
                {
                    // Any other function byte is allowed only for the handshake string.
                    Assert.Equal("AA 55 00 5A A5 FF", field.GetValue(null));
                }
            }
        }

        static string Status(Form dialog)
        {
            return Get<ToolStripStatusLabel>(dialog, "tstripLbl通讯状态").Text;
        }

        [Fact]
        public void BatteryCount_ReadsAndWritesTheCycleCount()
        {
            WithDialog(new FrmBatCount(), dialog =>
            {
                TextBox count = Get<TextBox>(dialog, "txtBatCount");
                // Little-endian: 2C 01 is 300.
                Expect(Bytes(SerialSendData.serialSendData读出26数据), Frame(0x81, 0, 0x1A, 0x02, 0x2C, 0x01));
                Idle(dialog);
                Assert.Equal("300", count.Text);
                // A count that is no number, or does not fit in two bytes, is refused.
                foreach (string wrong in new[] { "abc", "65536" })
                {
                    count.Text = wrong;
                    Call(dialog, "btn确定_Click", null, EventArgs.Empty);
                    // Said is cleared after each input, so every input is checked for exactly one
                    // message.
                    Assert.Equal(new[] { "请输入0-65535的整数！" }, Said);
                    Said.Clear();
                }
                // 301 is 0x012D, sent low byte first as 2D 01.
                count.Text = "301";
                Call(dialog, "btn确定_Click", null, EventArgs.Empty);
                Expect(Frame(0x06, 0, 0x1A, 0x02, 0x2D, 0x01), Frame(0x86, 0, 0x1A, 0x02, 0x2D, 0x01));
                Idle(dialog);
                Assert.Equal("电池循环数写入成功！", Status(dialog));
            });
        }

        [Fact]
        public void BatteryCount_WritesThroughAPortThatOpensOnlyAtTheClick()
        {
            // The configured port is not there when the dialog loads, and is plugged in before
            // the click.
            string later = Path.Combine(Path.GetTempPath(), "pridenotests-port");
            // The path must not exist when the dialog loads, so a link left by an earlier run is
            // removed first.
            File.Delete(later);
            WithDialog(new FrmBatCount(), dialog =>
            {
                // The failed open during Load shows its message, closed and recorded by the Begin
                // timer.
                Assert.Equal(new[] { " 串口" + later + "打开失败！" }, Said);
                // A symbolic link to the program's end of the pty makes the configured path appear
                // before the click.
                Process.Start("ln", "-s " + Port + " " + later).WaitForExit();
                Get<TextBox>(dialog, "txtBatCount").Text = "301";
                // The click opens the configured port itself, so the write reaches the
                // controller's end.
                Call(dialog, "btn确定_Click", null, EventArgs.Empty);
                Expect(Frame(0x06, 0, 0x1A, 0x02, 0x2D, 0x01), Frame(0x86, 0, 0x1A, 0x02, 0x2D, 0x01));
                Idle(dialog);
                Assert.Equal("电池循环数写入成功！", Status(dialog));
            }, later);
            File.Delete(later);
        }

        [Theory]
        [InlineData(typeof(FrmBatSerial), "txtBatSerial", 0x18)]
        [InlineData(typeof(FrmCtrlSerial), "txtCtrlSerial", 0x19)]
        public void SerialDialogs_ReadAndWriteTheirOwnSerial(Type type, string box, byte address)
        {
            WithDialog((Form)Activator.CreateInstance(type), dialog =>
            {
                TextBox serial = Get<TextBox>(dialog, box);
                // A read of 0x10 = 16 bytes at the dialog's own address; the serial is 16 ASCII
                // characters.
                Expect(Frame(0x01, 0, address, 0x10), Frame(new byte[] { 0x81, 0, address, 0x10 }.Concat(Ascii("SN01234567890XYZ")).ToArray()));
                Idle(dialog);
                Assert.Equal("SN01234567890XYZ", serial.Text);
                serial.Text = "SN01234567890ABC";
                Call(dialog, "btn确定_Click", null, EventArgs.Empty);
                byte[] written = Ascii("SN01234567890ABC");
                Expect(Frame(new byte[] { 0x06, 0, address, 0x10 }.Concat(written).ToArray()), Frame(new byte[] { 0x86, 0, address, 0x10 }.Concat(written).ToArray()));
                Idle(dialog);
                Assert.EndsWith("序列号写入成功！", Status(dialog));
            });
        }

        [Fact]
        public void BatteryVoltage_ShowsTheVoltageAndStepsItUpAndDown()
        {
            WithDialog(new FrmBatVol(), dialog =>
            {
                // 0B 02 is 0x020B = 523, shown as 52.3.
                Expect(Bytes(SerialSendData.serialSendData读出4电池电压数据), Frame(0x81, 0, 0x04, 0x02, 0x0B, 0x02));
                Until(() => Get<Label>(dialog, "lblVol").Text == "52.3", "the voltage");
                // A step waits for its acknowledgement on the UI thread, so the controller answers
                // from another thread.
                Task answer = Task.Run(() => Expect(Bytes(SerialSendData.serialSendData电池加), new byte[] { 0xAA, 0x55, 0x86, 0x00, 0x86 }));
                Call(dialog, "btnAdd_Click", null, EventArgs.Empty);
                answer.Wait();
                // Each acknowledgement sets only the state of the step it answers: the add step's
                // is received, the reduce step's still not.
                Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState电池增加);
                Assert.Equal(EReceiveState.数据未收到, CReceiveState.ReceiveState电池减少);
                answer = Task.Run(() => Expect(Bytes(SerialSendData.serialSendData电池减), new byte[] { 0xAA, 0x55, 0x86, 0x00, 0x86 }));
                Call(dialog, "btnReduce_Click", null, EventArgs.Empty);
                answer.Wait();
                Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState电池减少);
                // No message box comes up for an acknowledged step.
                Until(() => Said.Count == 0, "no message");
            });
        }

        [Fact]
        public void Brand_ReadsTheCodeAndWritesTheChosenOne()
        {
            WithDialog(new FrmBrand(), dialog =>
            {
                ComboBox brand = Get<ComboBox>(dialog, "cmbBrand");
                // Code 02 is read from address 1C and shown by name in the box.
                Expect(Bytes(SerialSendData.serialSendDataReadBrand), Frame(0x81, 0, 0x1C, 0x01, 0x02));
                Idle(dialog);
                Assert.Equal("青岳", brand.Text);
                // Index 1 is written as the data byte 01.
                brand.SelectedIndex = 1;
                Call(dialog, "btn确定_Click", null, EventArgs.Empty);
                Expect(Frame(0x06, 0, 0x1C, 0x01, 0x01), Frame(0x86, 0, 0x1C, 0x01, 0x01));
                Idle(dialog);
                Assert.Equal("控制器品牌写入成功！", Status(dialog));
            });
        }
    }
}
