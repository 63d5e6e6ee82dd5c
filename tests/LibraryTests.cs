using System.IO;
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

        public IniFileHelperTests()
        {
            Directory.CreateDirectory(dir);
            ini = dir + "\\t.ini";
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
            Assert.True(IniFileHelper.WriteValue("SerialPortInfo", "波特率1", "115200", ini));
            Assert.True(IniFileHelper.WriteValue("SerialPortInfo", "校验", "None", ini));
            Assert.True(IniFileHelper.WriteValue("ParamSet", "车型模式", "N1", ini));
            Assert.Equal("115200", IniFileHelper.ReadValue("SerialPortInfo", "波特率1", ini));
            Assert.Equal(new[] { "串口1", "波特率1", "校验" }, IniFileHelper.ReadSingleSection("SerialPortInfo", ini));
            Assert.Equal("N1", IniFileHelper.ReadValue("ParamSet", "车型模式", ini));
            Assert.False(IniFileHelper.WriteValue("Param", "isCheckPorts", "0", dir + "\\missing.ini"));
        }

        [Fact]
        public void ReadSections_ListsEverySection()
        {
            Assert.Equal(new[] { "SerialPortInfo", "Param" }, IniFileHelper.ReadSections(ini));
        }

        [Fact]
        public void ReadSingleSection_ListsTheKeysOfOneSection()
        {
            Assert.Equal(new[] { "串口1", "波特率1" }, IniFileHelper.ReadSingleSection("SerialPortInfo", ini));
            Assert.Empty(IniFileHelper.ReadSingleSection("None", ini));
        }

        [Theory]
        [InlineData("", true)] // an empty field reaches the "输入不能为空！" check
        [InlineData("+12", true)]
        [InlineData("1.5", false)]
        [InlineData("-3", false)]
        public void WholeNumberPattern(string text, bool matches)
        {
            Assert.Equal(matches, Regex.IsMatch(text, CRegular.regex整数));
        }
    }
}
