/*
 * The helper library's calls that the program itself does not make, run from the command line:
 *   LibraryExample.exe INI SECTION KEY VALUE TEXTFILE LINE COUNT X1 Y1 X2 Y2
 * It writes VALUE under SECTION/KEY of the INI file and reads it back, appends LINE to TEXTFILE and
 * prints its lines, scales the raw 16-bit COUNT, fits the line through (X1,Y1) and (X2,Y2), then
 * sends the controller's handshake on the port PRIDENO_PORT (default /dev/ttyUSB0) as hex text and
 * as bytes and prints each reply.
 */
using System;
using System.IO.Ports;
using System.Threading;
using PRIDENO.WinformApplication.Common;
using PRIDENO.WinformApplication.Methods;

namespace PRIDENO.Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 11)
            {
                Console.Error.WriteLine("usage: LibraryExample.exe INI SECTION KEY VALUE TEXTFILE LINE COUNT X1 Y1 X2 Y2");
                Environment.Exit(2);
            }
            string ini = args[0], section = args[1], key = args[2], text = args[4];
            if (!txtFileHelper.IsFileExist(ini)) txtFileHelper.CreatFile(ini);
            Console.WriteLine("WriteValue: " + IniFileHelper.WriteValue(section, key, args[3], ini));
            Console.WriteLine("ReadValue: " + IniFileHelper.ReadValue(section, key, ini));
            Console.WriteLine("ReadSections: " + string.Join(", ", IniFileHelper.ReadSections(ini)));
            Console.WriteLine("ReadSingleSection: " + string.Join(", ", IniFileHelper.ReadSingleSection(section, ini)));

            if (!txtFileHelper.IsFileExist(text)) txtFileHelper.CreatFile(text);
            txtFileHelper.WriteFile(text, args[5] + "\n");
            Console.WriteLine("ReadFile: " + string.Join(" | ", txtFileHelper.ReadFile(text)));

            int count = int.Parse(args[6]);
            foreach (ERangeType range in Enum.GetValues(typeof(ERangeType)))
            {
                Console.WriteLine("CurrVolCalculate " + range + ": " + CDataCalculate.CurrVolCalculate(range, count));
            }
            Console.WriteLine("VolCalculate: " + CDataCalculate.VolCalculate(ERangeType.Vol0_10V, count));
            double k, b;
            CDataCalculate.CalculateKB(double.Parse(args[7]), double.Parse(args[9]), double.Parse(args[8]), double.Parse(args[10]), out k, out b);
            Console.WriteLine("CalculateKB: k=" + k + " b=" + b);

            string portName = Environment.GetEnvironmentVariable("PRIDENO_PORT") ?? "/dev/ttyUSB0";
            SerialPort port = new SerialPort();
            if (!SerialHelper.InitialSerialPort(port, portName, 9600))
            {
                Console.WriteLine("InitialSerialPort: " + portName + " did not open");
                return;
            }
            SerialHelper.SendData(port, SerialSendData.serialSendData握手, true);
            Thread.Sleep(200);
            Console.WriteLine("ReadData: " + SerialHelper.ReadData(port, true));
            SerialHelper.SendData(port, new byte[] { 0xAA, 0x55, 0x00, 0x5A, 0xA5, 0xFF });
            Thread.Sleep(200);
            Console.WriteLine("ReadDataByte: " + BitConverter.ToString(SerialHelper.ReadDataByte(port)));
            Console.WriteLine("CloseSerialPort: " + SerialHelper.CloseSerialPort(port));
        }
    }
}
