using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PRIDENO.WinFormApp;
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

        /// The far end of the pty, where the tests play the controller.
        public static readonly SerialPort ControllerEnd = new SerialPort(Controller, 9600);

        /// What the message boxes said; they are answered as soon as they open.
        public static readonly List<string> Said = new List<string>();
        [ThreadStatic] static System.Windows.Forms.Timer answerer;

        static Helpers()
        {
            SerialEvents.SerialEventsStandIn.Install();
        }

        /// The config.ini that the program reads beside itself.
        public static void WriteConfig(string isCheckPorts, string port = null)
        {
            File.WriteAllText(Config.Replace('\\', '/'), "[SerialPortInfo]\n串口1=" + (port ?? Port) + "\n波特率1=9600\n[Param]\nisCheckPorts=" + isCheckPorts +
                "\nPassword=abc123\n[ParamSet]\n车型模式=M2\n电池串数=16\n轮胎高度=130\n");
        }

        /// Readies config.ini, the controller's end and the message boxes' answers for a test on
        /// this thread.
        public static void Begin(string port = null)
        {
            WriteConfig("0", port);
            if (!ControllerEnd.IsOpen) ControllerEnd.Open();
            ControllerEnd.DiscardInBuffer();
            Said.Clear();
            if (answerer == null)
            {
                answerer = new System.Windows.Forms.Timer { Interval = 20 };
                answerer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                answerer.Start();
            }
        }

        static FieldInfo FieldOf(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)FieldOf(o, name).GetValue(o);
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

        /// Lets the UI thread run what the workers hand it, until the condition holds (5 s at most).
        public static void Until(Func<bool> condition, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "not seen: " + what);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// Waits for the form's worker to end, as a user does before the next click.
        public static void Idle(Form form)
        {
            Until(() => !Get<Thread>(form, "thAutoTest").IsAlive, "the worker to end");
            Application.DoEvents();
        }

        public static byte[] Bytes(string hex)
        {
            return Frm_Main.HexStringToByteArray(hex);
        }

        /// Plays the controller: waits for the request on the line (other frames before it are
        /// passed over), then answers it.
        public static void Expect(byte[] wanted, byte[] reply)
        {
            List<byte> seen = new List<byte>();
            Until(() =>
            {
                while (ControllerEnd.BytesToRead > 0) seen.Add((byte)ControllerEnd.ReadByte());
                return seen.Count >= wanted.Length && seen.Skip(seen.Count - wanted.Length).SequenceEqual(wanted);
            }, "request " + BitConverter.ToString(wanted) + " among " + BitConverter.ToString(seen.ToArray()));
            ControllerEnd.Write(reply, 0, reply.Length);
        }

        /// Shows a dialog the way the main form does (its Load opens the port and starts the
        /// read), and closes it afterwards, checking that it hands the port back. A port named here
        /// stands in config.ini instead of the pty.
        public static void WithDialog<T>(T dialog, Action<T> steps, string port = null) where T : Form
        {
            Begin(port);
            bool back = false;
            dialog.GetType().GetEvent("BackMainFormEventHandler").AddEventHandler(dialog,
                Delegate.CreateDelegate(dialog.GetType().GetNestedType("BackMainForm"), (Action)(() => back = true), "Invoke"));
            dialog.Show();
            try
            {
                steps(dialog);
            }
            finally
            {
                dialog.Close();
                Assert.True(back);
                Assert.False(Get<Frm_Main>(dialog, "frmmain").sPortRS232.IsOpen);
            }
        }
    }
}
