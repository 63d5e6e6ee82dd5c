/*
 * Wraps the kernel32 private-profile functions to read and write INI settings. ReadValue and
 * WriteValue handle one key; ReadSections and ReadSingleSection list the section names or the keys
 * of one section. The listing methods get a buffer of null-separated names from the API and split
 * it on zero bytes. Nothing is cached, so every call goes to the file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace PRIDENO.WinformApplication.Methods
{
    /// <summary>
    /// 系统配置文件读写的辅助类
    /// </summary>
    public static class IniFileHelper
    {
        /// 写INI文件
        /// 段落
        /// 键
        /// 值
        /// 文件路径
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);


        /// 读INI文件
        /// 段落
        /// 键
        /// 值
        /// 文件路径
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string defVal, StringBuilder retval, int size, string filePath);


        /// <summary>
        /// Binds the same kernel32 function a second time with a byte array, so the null-separated
        /// list can be split byte by byte.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern uint GetPrivateProfileStringA(string lpAppName, string lpKeyName, string lpDefault, Byte[] lpReturnedString, uint nSize, string lpFileName);



        /// 读取ini文件中的值
        /// 段落
        /// 键名
        /// 文件全路径
        public static string ReadValue(string Section, string key, string strFilePath)
        {
            // The buffer is capped at 1024 characters. A missing key or section falls back to the
            // "" default, so callers get an empty string rather than null.
            StringBuilder sb = new StringBuilder(1024);
            GetPrivateProfileString(Section, key, "", sb, 1024, strFilePath);
            return sb.ToString();
        }

        /// 设置ini文件中的值
        /// 段落
        /// 键名
        /// 值
        /// 文件全路径
        public static bool WriteValue(string Section, string key, string value, string filePath)
        {
            // A missing file is never created here; the method returns false instead.
            if (File.Exists(filePath))
            {
                try
                {
                    WritePrivateProfileString(Section, key, value, filePath);
                    // True only means the API call returned without an exception, because its
                    // return value is ignored.
                    return true;
                }
                catch
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }



        /// 读取ini文件所有段落名
        public static List<string> ReadSections(string strFilePath)
        {

            List<string> names = new List<string>();
            byte[] buffer = new byte[65536];
            // With a null section the API fills the buffer with section names, each ending in a
            // zero byte. The returned length excludes the final terminator, so the loop below
            // never reads it.
            uint buffLen = GetPrivateProfileStringA(null, null, null, buffer, (uint)buffer.Length, strFilePath);
            int start = 0;
            for (int i = 0; i < buffLen; i++)
            {
                if (buffer[i] == 0)
                {
                    // Each zero byte closes one name, decoded with the system ANSI code page. For
                    // example, the bytes "A\0BC\0" give "A" and "BC".
                    names.Add(Encoding.Default.GetString(buffer, start, i - start));
                    start = i + 1;
                }
            }

            return names;
        }


        /// 读取ini文件某段落里的所有参数
        public static List<string> ReadSingleSection(string Section, string iniFilename)
        {

            List<string> names = new List<string>();
            byte[] buffer = new byte[65536];
            // With a section but a null key, the API returns that section's key names in the same
            // null-separated form.
            uint buffLen = GetPrivateProfileStringA(Section, null, null, buffer, (uint)buffer.Length, iniFilename);
            int start = 0;
            for (int i = 0; i < buffLen; i++)
            {
                if (buffer[i] == 0)
                {
                    names.Add(Encoding.Default.GetString(buffer, start, i - start));
                    start = i + 1;
                }
            }

            return names;
        }
    }
}
