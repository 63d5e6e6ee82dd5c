using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Methods;
using Xunit;

// The tests share one pty and one config.ini.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PRIDENO.Tests
{
    static class Helpers
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("PRIDENO_PORT") ?? "/dev/ttyUSB0";
        public static readonly string Controller = Environment.GetEnvironmentVariable("PRIDENO_CONTROLLER") ?? "/tmp/pty-controller";
        public static readonly string Config = Application.StartupPath + "\\config.ini";

        /// The config.ini that the program reads beside itself.
        public static void WriteConfig(string isCheckPorts)
        {
            File.WriteAllText(Config.Replace('\\', '/'), "[SerialPortInfo]\n串口1=" + Port + "\n波特率1=9600\n[Param]\nisCheckPorts=" + isCheckPorts +
                "\nPassword=abc123\n[ParamSet]\n车型模式=M2\n电池串数=16\n轮胎高度=130\n");
        }

        static FieldInfo FieldOf(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)FieldOf(o, name).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            FieldOf(o, name).SetValue(o, value);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// A controller reply: AA 55, the body, and the low byte of the body's sum.
        public static byte[] Frame(params byte[] body)
        {
            return new byte[] { 0xAA, 0x55 }.Concat(body).Concat(new[] { (byte)body.Sum(b => b) }).ToArray();
        }

        public static byte[] Ascii(string text)
        {
            return System.Text.Encoding.ASCII.GetBytes(text);
        }

        /// Has the controller end of the pty send the frame, then calls the form's receive
        /// handler as the port's DataReceived event would once the whole frame is buffered.
        public static void Reply(Form form, SerialPort port, byte[] frame)
        {
            if (!port.IsOpen)
            {
                Assert.True(SerialHelper.InitialSerialPort(port, Port, 9600));
            }
            using (FileStream controller = new FileStream(Controller, FileMode.Open, FileAccess.Write))
            {
                controller.Write(frame, 0, frame.Length);
            }
            for (int i = 0; i < 100 && port.BytesToRead < frame.Length; i++)
            {
                Thread.Sleep(20);
            }
            Call(form, "sPortRS485_DataReceived", null, null);
        }
    }
}
