using System;
using System.Linq;
using System.Reflection;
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
                byte[] frame = Frm_Main.HexStringToByteArray((string)field.GetValue(null));
                Assert.True(frame[0] == 0xAA && frame[1] == 0x55, field.Name);
                Assert.True(frame.Last() == (byte)frame.Skip(2).Take(frame.Length - 3).Sum(b => b), field.Name + ": checksum");
                if (frame[2] == 0x01)
                {
                    Assert.True(frame.Length == 7, field.Name + ": a read carries no data");
                }
                else if (frame[2] == 0x06)
                {
                    Assert.True(frame.Length == 7 + frame[5], field.Name + ": data of the given length");
                }
                else
                {
                    Assert.Equal("AA 55 00 5A A5 FF", field.GetValue(null));
                }
            }
        }

        /// A dialog's own port, its receive handler run on a reply, then the port closed.
        static void DialogReply(Form dialog, params byte[] frame)
        {
            Reply(dialog, Get<Frm_Main>(dialog, "frmmain").sPortRS232, frame);
        }

        static void Close(Form dialog)
        {
            Frm_Main main = Get<Frm_Main>(dialog, "frmmain");
            main.sPortRS232.Close();
            main.Dispose();
            dialog.Dispose();
        }

        [Fact]
        public void BatteryCount_ReadReplyShowsTheCount()
        {
            FrmBatCount dialog = new FrmBatCount();
            Set(dialog, "readParamFlag", 1);
            DialogReply(dialog, Frame(0x81, 0, 0x1A, 0x02, 0x2C, 0x01));
            Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState读取26内容);
            Assert.Equal("300", Get<TextBox>(dialog, "txtBatCount").Text);
            Close(dialog);
        }

        [Fact]
        public void BatterySerial_ReadReplyShowsTheSerial()
        {
            FrmBatSerial dialog = new FrmBatSerial();
            Set(dialog, "readParamFlag", 1);
            DialogReply(dialog, Frame(new byte[] { 0x81, 0, 0x18, 0x10 }.Concat(Ascii("BAT0123456789XYZ")).ToArray()));
            Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState读取24内容);
            Assert.Equal("BAT0123456789XYZ", Get<TextBox>(dialog, "txtBatSerial").Text);
            Close(dialog);
        }

        [Fact]
        public void ControllerSerial_ReadAndWriteRepliesAtAddress19()
        {
            FrmCtrlSerial dialog = new FrmCtrlSerial();
            Set(dialog, "readParamFlag", 1);
            DialogReply(dialog, Frame(new byte[] { 0x81, 0, 0x18, 0x10 }.Concat(Ascii("BAT0123456789XYZ")).ToArray()));
            Assert.Equal("", Get<TextBox>(dialog, "txtCtrlSerial").Text);
            DialogReply(dialog, Frame(new byte[] { 0x81, 0, 0x19, 0x10 }.Concat(Ascii("CTL0123456789XYZ")).ToArray()));
            Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState读取25内容);
            Assert.Equal("CTL0123456789XYZ", Get<TextBox>(dialog, "txtCtrlSerial").Text);

            CReceiveState.ReceiveState写入序列号 = EReceiveState.数据未收到;
            Set(dialog, "writeParamFlag", 1);
            DialogReply(dialog, Frame(new byte[] { 0x86, 0, 0x19, 0x10 }.Concat(Ascii("CTL0123456789XYZ")).ToArray()));
            Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState写入序列号);
            Close(dialog);
        }

        [Fact]
        public void BatteryVoltage_ShowsTheVoltageAndTakesTheStepAcknowledgement()
        {
            FrmBatVol dialog = new FrmBatVol();
            Set(dialog, "startRead4DataFlag", 1);
            DialogReply(dialog, Frame(0x81, 0, 0x04, 0x02, 0x2C, 0x01));
            Assert.Equal(30.0, double.Parse(Get<Label>(dialog, "lblVol").Text), 6);

            CReceiveState.ReceiveState电池增加 = EReceiveState.数据未收到;
            Set(dialog, "startRead4DataFlag", 0);
            Set(dialog, "batAddFlag", 1);
            DialogReply(dialog, 0xAA, 0x55, 0x86, 0x00, 0x86);
            Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveState电池增加);
            Assert.Equal(EReceiveState.数据未收到, CReceiveState.ReceiveState电池减少);
            Close(dialog);
        }

        [Fact]
        public void Brand_ReadReplyGivesTheBrandCode()
        {
            FrmBrand dialog = new FrmBrand();
            Set(dialog, "readParamFlag", 1);
            DialogReply(dialog, Frame(0x81, 0, 0x1C, 0x01, 0x02));
            Assert.Equal(EReceiveState.数据收到, CReceiveState.ReceiveStateReadBrand);
            Assert.Equal(2, Get<int>(dialog, "brandCode"));
            Close(dialog);
        }
    }
}
