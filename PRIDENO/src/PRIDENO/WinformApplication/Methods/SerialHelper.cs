/*
 * Opens, closes, writes to and reads from a SerialPort the caller owns. Call InitialSerialPort
 * first: the string SendData does nothing on a closed port. Data goes out as text or as bytes
 * parsed from a hex string. ReadData returns whatever is buffered, as text or as one uppercase hex
 * string. The read methods take only the bytes already received and never wait for a full frame.
 */
using System;
using System.IO.Ports;
using System.Threading;
namespace PRIDENO.WinformApplication.Methods
{
    public static class SerialHelper
    {

        /// 初始化串口端口
        /// 串口端口
        /// 串口名称
        /// 波特率
        /// true/false
        public static bool InitialSerialPort(SerialPort sp, string portName, int baudRate)
{
            try
            {
                //如果串口被打开，则先关闭串口
                if(sp.IsOpen){ sp.Close();}
                // The port is closed first because PortName cannot be changed while the port is
                // open. Any failure, such as a missing or busy port, returns false.
                sp.BaudRate = baudRate;
                sp.PortName = portName;
                sp.Parity = Parity.None;
                sp.Open();
                // Clears bytes left over from before the open, so the first read sees only new
                // data.
                sp.DiscardInBuffer();
                return true;
            }catch{
                return false;
            }
        }

        /// 关闭串口
        /// 串口端口
        /// true/false
        public static bool CloseSerialPort(SerialPort sp)
        {
            try
            {
                sp.Close();
                return true;
            }catch{
                return false;
            }
        }

        /// 串口发送数据
        /// 串口端口
        /// 发送的数据
        public static void SendData(SerialPort sp, string data, bool IsHexData)
        {
            if (!sp.IsOpen)
            {
                return;
            }
            if (IsHexData)
            {
                // Spaces are removed and pairs of hex digits become bytes. For example, "01 AF"
                // gives 0x01, 0xAF. Because len is Length/2, a trailing odd digit is dropped. A
                // non-hex pair throws, since nothing here catches the error.
                string ret = data.Replace(" ", "");//清除所有空格
                int len = ret.Length / 2;
                byte[] bytes = new byte[len];
                for (int i = 0; i < len; ++i)
                {
                    bytes[i] = Convert.ToByte(ret.Substring(i * 2, 2), 16);
                }
                sp.Write(bytes, 0, bytes.Length);
            }
            else
            {
                sp.Write(data);
            }
           
        }

        /// 串口发送数据
        /// 串口端口
        /// 发送的数据
        public static void SendData(SerialPort sp, byte[] senddata)
        {
            try
            {
                // Every exception is swallowed, so the caller cannot tell if the write failed.
                sp.Write(senddata, 0, senddata.Length);
            }catch{
            }
        }
       
        /// 串口接收数据
        /// 串口端口
        /// 接收的数据
        public static string ReadData(SerialPort sp, bool IsHexData)
        {
            // Waits 10 ms so more of the reply can arrive before the buffer is read.
            Thread.Sleep(10);
            string recvdata = "";
            if (IsHexData)
            {
                int n = sp.BytesToRead;//先记录下来，避免某种原因，人为的原因，操作几次之间时间长，缓存不一致
                byte[] buf = new byte[n];//声明一个临时数组存储当前来的串口数据
                sp.Read(buf, 0, n);//读取缓冲数据

                foreach (byte chr in buf)
                {
                    // Each byte becomes two uppercase hex digits with no separator. For example,
                    // 0x0A and 0xFF give "0AFF".
                    recvdata += chr.ToString("X2");//16进制格式
                }
            }
            else
            {
                recvdata = sp.ReadExisting();//纯数据格式
            }
            return recvdata;
        }

        /// 读取串口数据，返回字节数组
        public static byte[] ReadDataByte(SerialPort sp)
        {
            // Takes whatever is buffered with no delay. If nothing has arrived, the result is an
            // empty array.
            int n = sp.BytesToRead;//先记录下来，避免某种原因，人为的原因，操作几次之间时间长，缓存不一致
            byte[] buf = new byte[n];//声明一个临时数组存储当前来的串口数据
            sp.Read(buf, 0, n);//读取缓冲数据
            return buf;
        }
    }
}
