/*
 * Unit tests for the helper classes: INI reads and writes, the whole-number pattern, label changes
 * from a worker thread, current and voltage scaling, the two-point line, text-file append and
 * read, and serial sends and reads over the pty. Tests that raise a message box or use the line
 * call Helpers.Begin first, so the box is answered and recorded in Said and the controller's end
 * is open and empty.
 */
using System.IO;
using System.Linq;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using PRIDENO.WinformApplication.Common;
using PRIDENO.WinformApplication.Methods;
using Xunit;

namespace PRIDENO.Tests
{
    /// IniFileHelper through the kernel32 stand-in, with a path written the Windows way.
    public class IniFileHelperTests
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pridenotests");
        readonly string ini;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from this freshly
        /// written t.ini whatever an earlier test changed.
        /// </summary>
        public IniFileHelperTests()
        {
            Directory.CreateDirectory(dir);
            ini = dir + "\\t.ini";
            // The spaces around '=' in the 串口1 line let the first ReadValue check show that the
            // value comes back without them.
            File.WriteAllText(Path.Combine(dir, "t.ini"), "[SerialPortInfo]\n串口1 = COM3\n波特率1=9600\n\n[Param]\nisCheckPorts=1\n");
        }

        [Fact]
        public void ReadValue_GivesTheValueOrEmpty()
        {
            Assert.Equal("COM3", IniFileHelper.ReadValue("SerialPortInfo", "串口1", ini));
            Assert.Equal("", IniFileHelper.ReadValue("SerialPortInfo", "串口2", ini));
        }

        [Fact]
        public void WriteValue_ChangesOrAddsAKeyButNeedsTheFile()
        {
            // The three writes cover an existing key, a new key in an existing section and a new
            // section; the key listing below shows the new key appended after the two old ones.
            Assert.True(IniFileHelper.WriteValue("SerialPortInfo", "波特率1", "115200", ini));
            Assert.True(IniFileHelper.WriteValue("SerialPortInfo", "校验", "None", ini));
            Assert.True(IniFileHelper.WriteValue("ParamSet", "车型模式", "N1", ini));
            Assert.Equal("115200", IniFileHelper.ReadValue("SerialPortInfo", "波特率1", ini));
            Assert.Equal(new[] { "串口1", "波特率1", "校验" }, IniFileHelper.ReadSingleSection("SerialPortInfo", ini));
            Assert.Equal("N1", IniFileHelper.ReadValue("ParamSet", "车型模式", ini));
            // Against a file that does not exist the write reports false rather than creating it.
            Assert.False(IniFileHelper.WriteValue("Param", "isCheckPorts", "0", dir + "\\missing.ini"));
        }

        [Fact]
        public void ReadSections_ListsEverySection()
        {
            Assert.Equal(new[] { "SerialPortInfo", "Param" }, IniFileHelper.ReadSections(ini));
            // Names past the first 1024 bytes are listed too.
            File.WriteAllText(Path.Combine(dir, "t.ini"), string.Concat(Enumerable.Range(0, 100).Select(i => "[Section" + i.ToString("D12") + "]\n")));
            // Each name is 'Section' plus 12 digits, 19 characters, so 100 of them come to 1900
            // characters, well past the first 1024 bytes.
            Assert.Equal(100, IniFileHelper.ReadSections(ini).Count);
        }

        [Fact]
        public void ReadSingleSection_ListsTheKeysOfOneSection()
        {
            Assert.Equal(new[] { "串口1", "波特率1" }, IniFileHelper.ReadSingleSection("SerialPortInfo", ini));
            Assert.Empty(IniFileHelper.ReadSingleSection("None", ini));
            File.WriteAllText(Path.Combine(dir, "t.ini"), "[Many]\n" + string.Concat(Enumerable.Range(0, 100).Select(i => "Key" + i.ToString("D16") + "=1\n")));
            Assert.Equal(100, IniFileHelper.ReadSingleSection("Many", ini).Count);
        }

        [Theory]
        [InlineData("", true)] // an empty field reaches the "输入不能为空！" check
        [InlineData("+12", true)]
        [InlineData("1.5", false)]
        [InlineData("-3", false)]
        public void WholeNumberPattern(string text, bool matches)
        {
            // The cases show that the pattern accepts a leading '+' but not '-', and no decimal
            // point.
            Assert.Equal(matches, Regex.IsMatch(text, CRegular.regex整数));
        }
    }

    public class CChangeControlTests
    {
        [Fact]
        public void AChangeFromAWorker_DoesNotWaitForABusyUIThread()
        {
            using (Form form = new Form())
            {
                Label label = new Label();
                form.Controls.Add(label);
                form.Show();
                // This thread is the UI thread and pumps nothing while it waits: a receive handler
                // that waited for it here would hold up the next reply.
                Task change = Task.Run(() => CChangeControl.ChangeLabelText(label, "52.4"));
                // Wait blocks this UI thread, so the task only ends within 2 s if ChangeLabelText
                // hands the change over without waiting for it to run.
                Assert.True(change.Wait(2000));
                // The handed-over change lands only once Until pumps the UI thread's messages.
                Helpers.Until(() => label.Text == "52.4", "the change");
            }
        }
    }

    public class DataCalculateTests
    {
        [Fact]
        public void CurrentAndVoltage_ScaleTheCountToTheirRange()
        {
            // 65535 is the full-scale count and gives the top of each range, 20 mA or 10 V; count
            // 0 on 4-20 mA gives the bottom, 4 mA.
            Assert.Equal(20.0, CDataCalculate.CurrVolCalculate(ERangeType.Curr0_20mA, 65535), 9);
            Assert.Equal(4.0, CDataCalculate.CurrVolCalculate(ERangeType.Curr4_20mA, 0), 9);
            Assert.Equal(20.0, CDataCalculate.CurrVolCalculate(ERangeType.Curr4_20mA, 65535), 9);
            Assert.Equal(10.0, CDataCalculate.CurrVolCalculate(ERangeType.Vol0_10V, 65535), 9);
            Assert.Equal(20.0, CDataCalculate.CurrVolCalculate((ERangeType)9, 65535), 9); // any other range scales as 0-20 mA
            Assert.Equal(10.0, CDataCalculate.VolCalculate(ERangeType.Curr4_20mA, 65535), 9);
        }

        [Fact]
        public void CalculateKB_GivesTheLineThroughTwoPoints()
        {
            double k, b;
            // Points (2, 8) and (10, 24): k = (24 - 8) / (10 - 2) = 2 and b = 8 - 2 × 2 = 4.
            CDataCalculate.CalculateKB(2, 10, 8, 24, out k, out b);
            Assert.Equal(2.0, k, 9);
            Assert.Equal(4.0, b, 9);
            // Two points with the same x give no line: the error is shown and both stay 0.
            Helpers.Begin();
            CDataCalculate.CalculateKB(3, 3, 8, 24, out k, out b);
            Assert.Equal(new[] { "输入的参数有误！" }, Helpers.Said);
            Assert.Equal(0.0, k);
            Assert.Equal(0.0, b);
        }
    }

    public class TxtFileHelperTests
    {
        [Fact]
        public void WriteFileAppends_CreatFileKeepsWhatIsThere_ReadFileOfNoFileIsNull()
        {
            string file = Path.Combine(Path.GetTempPath(), "pridenotests-log.txt");
            File.Delete(file);
            Assert.False(txtFileHelper.IsFileExist(file));
            Assert.Null(txtFileHelper.ReadFile(file));
            txtFileHelper.CreatFile(file);
            txtFileHelper.WriteFile(file, "first\n");
            // The second CreatFile on an existing file leaves 'first' in place, and the second
            // WriteFile appends after it.
            txtFileHelper.CreatFile(file);
            txtFileHelper.WriteFile(file, "second\n");
            Assert.True(txtFileHelper.IsFileExist(file));
            Assert.Equal(new[] { "first", "second" }, txtFileHelper.ReadFile(file));
        }
    }

    /// SerialHelper on the program's end of the pty, with the tests on the controller's end.
    public class SerialHelperTests
    {
        static byte[] Received(int count)
        {
            // Waits until at least count bytes have arrived, then takes everything waiting, so any
            // extra bytes show up as a failed comparison.
            Helpers.Until(() => Helpers.ControllerEnd.BytesToRead >= count, count + " bytes");
            byte[] got = new byte[Helpers.ControllerEnd.BytesToRead];
            Helpers.ControllerEnd.Read(got, 0, got.Length);
            return got;
        }

        [Fact]
        public void HexTextAndBytes_GoOutAndComeBack()
        {
            Helpers.Begin();
            SerialPort port = new SerialPort();
            Assert.True(SerialHelper.InitialSerialPort(port, Helpers.Port, 9600));
            SerialHelper.SendData(port, "AA 55 00 5A A5 FF", true);
            Assert.Equal(new byte[] { 0xAA, 0x55, 0x00, 0x5A, 0xA5, 0xFF }, Received(6));
            SerialHelper.SendData(port, new byte[] { 1, 2, 0xFE });
            Assert.Equal(new byte[] { 1, 2, 0xFE }, Received(3));

            Helpers.ControllerEnd.Write(new byte[] { 0xAA, 0x55, 0x80, 0x0a }, 0, 4);
            Helpers.Until(() => port.BytesToRead == 4, "the reply");
            // With true the bytes come back as uppercase hex with no spaces.
            Assert.Equal("AA55800A", SerialHelper.ReadData(port, true));
            Helpers.ControllerEnd.Write(new byte[] { 7, 0x7F }, 0, 2);
            Helpers.Until(() => port.BytesToRead == 2, "the reply");
            Assert.Equal(new byte[] { 7, 0x7F }, SerialHelper.ReadDataByte(port));

            Assert.True(SerialHelper.CloseSerialPort(port));
            // Sending after close raises nothing and puts nothing on the line; the 100 ms wait
            // gives any stray bytes time to arrive.
            SerialHelper.SendData(port, "AA 55", true);
            Thread.Sleep(100);
            Assert.Equal(0, Helpers.ControllerEnd.BytesToRead);
        }
    }
}
