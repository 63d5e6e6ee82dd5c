/*
 * Stand-in for the motor controller, a device, on the far end of the RS232 line (the pty that
 * stubs/serial/pty.sh links). It answers the frames that the program sends, from a memory
 * addressed by item number; each item has the fixed size that the program's frames imply.
 * - Handshake AA 55 00 5A A5 FF: answers AA 55 80 5A A5 7F.
 * - Read AA 55 01 00 item len chk: answers AA 55 81 00 item len, len bytes of memory from that
 *   item on, and the checksum (the low byte of the sum of every byte after AA 55).
 * - Write AA 55 06 00 item len data chk: stores the data and answers the same frame with 86.
 * - The battery voltage calibration step, a one-byte write at item 4 (01 up, 02 down): moves the
 *   voltage by one count (0.1 V) and answers AA 55 86 00 86.
 * A frame with a wrong checksum or an unknown item gets no answer. The memory starts from
 * memory.txt beside this program, one "item=hex bytes" a line; writes last until it stops.
 * Usage: mono Controller.exe [pty, default $PRIDENO_CONTROLLER or /tmp/pty-controller]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Controller
{
    static class Program
    {
        // Item 1 software version, 2 hardware version, 3 product serial; 4 battery voltage,
        // 5 current, 6 motor speed, 7 charge, 8 gear, 9 fault code; 10-23 the configuration;
        // 24 battery serial, 25 controller serial, 26 cycle count, 27 speed limit, 28 brand.
        static readonly int[] sizes = { 0, 1, 1, 16, 2, 2, 2, 2, 1, 2, 1, 1, 1, 2, 1, 1, 1, 2, 1, 2, 2, 1, 1, 1, 16, 16, 2, 1, 1 };
        static readonly int[] offsets = new int[sizes.Length + 1];
        static byte[] memory;
        static FileStream output;

        static void Main(string[] args)
        {
            for (int item = 1; item <= sizes.Length; item++) offsets[item] = offsets[item - 1] + sizes[item - 1];
            memory = new byte[offsets[sizes.Length]];
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "memory.txt")))
            {
                if (line.Trim() == "" || line.StartsWith("#")) continue;
                string[] pair = line.Split('=');
                int item = int.Parse(pair[0]);
                byte[] value = Hex(pair[1]);
                if (item < 1 || item >= sizes.Length || value.Length != sizes[item])
                    throw new InvalidDataException("memory.txt: " + line);
                value.CopyTo(memory, offsets[item]);
            }

            string pty = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("PRIDENO_CONTROLLER") ?? "/tmp/pty-controller";
            using (FileStream input = new FileStream(pty, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (output = new FileStream(pty, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                List<byte> pending = new List<byte>();
                byte[] chunk = new byte[256];
                int n;
                while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
                {
                    pending.AddRange(chunk.Take(n));
                    int used;
                    while ((used = Answer(pending)) > 0) pending.RemoveRange(0, used);
                }
            }
        }

        static byte[] Hex(string text)
        {
            text = text.Replace(" ", "").Trim();
            return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
        }

        static byte Sum(IEnumerable<byte> body)
        {
            return (byte)body.Sum(b => b);
        }

        static void Send(params byte[] body)
        {
            byte[] frame = new byte[] { 0xAA, 0x55 }.Concat(body).Concat(new[] { Sum(body) }).ToArray();
            output.Write(frame, 0, frame.Length);
            output.Flush();
        }

        /// Answers the frame at the start of f; gives the bytes it took, or 0 while it is incomplete.
        static int Answer(List<byte> f)
        {
            if (f.Count > 0 && f[0] != 0xAA || f.Count > 1 && f[1] != 0x55) return 1;
            if (f.Count < 6) return 0;
            int length = f[2] == 0x00 ? 6 : f[2] == 0x01 ? 7 : f[2] == 0x06 ? 7 + f[5] : 1;
            if (f.Count < length) return 0;
            if (length == 1 || f[length - 1] != Sum(f.Skip(2).Take(length - 3))) return length;
            int item = f[4], len = f[5];
            if (f[2] == 0x00)
            {
                if (f[3] == 0x5A && f[4] == 0xA5) Send(0x80, 0x5A, 0xA5);
            }
            else if (item < 1 || item >= sizes.Length || offsets[item] + len > memory.Length)
            {
            }
            else if (f[2] == 0x01)
            {
                Send(new byte[] { 0x81, 0x00, (byte)item, (byte)len }.Concat(memory.Skip(offsets[item]).Take(len)).ToArray());
            }
            else if (item == 4 && len == 1)
            {
                int step = f[6] == 0x01 ? 1 : f[6] == 0x02 ? -1 : 0;
                if (step == 0) return length;
                int voltage = memory[offsets[4]] + memory[offsets[4] + 1] * 256 + step;
                memory[offsets[4]] = (byte)voltage;
                memory[offsets[4] + 1] = (byte)(voltage >> 8);
                Send(0x86, 0x00);
            }
            else
            {
                f.Skip(6).Take(len).ToArray().CopyTo(memory, offsets[item]);
                Send(new byte[] { 0x86, 0x00, (byte)item, (byte)len }.Concat(f.Skip(6).Take(len)).ToArray());
            }
            return length;
        }
    }
}
