/*
 * Stand-in for the part of Windows' SerialPort that Mono lacks on Linux: there the setter of
 * ReceivedBytesThreshold throws NotImplementedException, DataReceived is never raised, and
 * Read(buffer, offset, 0) waits for the next bytes instead of returning 0 at once. Install
 * replaces those members at run time with Lib.Harmony:
 * - ReceivedBytesThreshold keeps its value for each port (1 until set) and gives it back;
 * - each Open starts one thread that belongs to that open and ends when the port closes or is
 *   opened again; it raises DataReceived, through Mono's own OnDataReceived, when BytesToRead
 *   reaches the port's threshold and more bytes have come since it last raised it;
 * - Read with a count of 0 returns 0.
 * Main installs these and runs PRIDENO.WinFormApp.exe's entry point in this process. It must sit
 * in the program's folder, since Application.StartupPath (where config.ini is read) is the folder
 * of the process's entry assembly.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using HarmonyLib;

namespace SerialEvents
{
    public static class SerialEventsStandIn
    {
        class PortState
        {
            public int Threshold = 1;
            public int Opens;
        }

        static readonly ConditionalWeakTable<SerialPort, PortState> states = new ConditionalWeakTable<SerialPort, PortState>();
        static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        static readonly SerialDataReceivedEventArgs charsArrived = (SerialDataReceivedEventArgs)Activator.CreateInstance(
            typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
        static bool installed;

        [STAThread]
        static void Main(string[] args)
        {
            Install();
            Assembly program = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PRIDENO.WinFormApp.exe"));
            MethodInfo main = program.EntryPoint;
            main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
        }

        public static void Install()
        {
            if (installed) return;
            installed = true;
            Harmony harmony = new Harmony("PRIDENO.SerialEvents");
            Type port = typeof(SerialPort);
            harmony.Patch(AccessTools.PropertySetter(port, "ReceivedBytesThreshold"), new HarmonyMethod(typeof(SerialEventsStandIn), nameof(SetThreshold)));
            harmony.Patch(AccessTools.PropertyGetter(port, "ReceivedBytesThreshold"), new HarmonyMethod(typeof(SerialEventsStandIn), nameof(GetThreshold)));
            harmony.Patch(AccessTools.Method(port, "Read", new[] { typeof(byte[]), typeof(int), typeof(int) }), new HarmonyMethod(typeof(SerialEventsStandIn), nameof(ReadNothing)));
            harmony.Patch(AccessTools.Method(port, "Open"), postfix: new HarmonyMethod(typeof(SerialEventsStandIn), nameof(Opened)));
        }

        static bool SetThreshold(SerialPort __instance, int value)
        {
            states.GetOrCreateValue(__instance).Threshold = value;
            return false;
        }

        static bool GetThreshold(SerialPort __instance, ref int __result)
        {
            __result = states.GetOrCreateValue(__instance).Threshold;
            return false;
        }

        static bool ReadNothing(int count, ref int __result)
        {
            __result = 0;
            return count != 0;
        }

        static void Opened(SerialPort __instance)
        {
            PortState state = states.GetOrCreateValue(__instance);
            int open = Interlocked.Increment(ref state.Opens);
            Thread watch = new Thread(() => Watch(__instance, state, open));
            watch.IsBackground = true;
            watch.Name = "DataReceived " + __instance.PortName;
            watch.Start();
        }

        static void Watch(SerialPort port, PortState state, int open)
        {
            int raisedAt = 0;
            try
            {
                while (port.IsOpen && state.Opens == open)
                {
                    int n = port.BytesToRead;
                    if (n < raisedAt) raisedAt = n;
                    if (n >= state.Threshold && n > raisedAt)
                    {
                        onDataReceived.Invoke(port, new object[] { charsArrived });
                        raisedAt = port.IsOpen ? port.BytesToRead : 0;
                    }
                    Thread.Sleep(5);
                }
            }
            catch (Exception) when (!port.IsOpen || state.Opens != open)
            {
                // The port closed under the reader: its thread ends, as Windows' does.
            }
        }
    }
}
