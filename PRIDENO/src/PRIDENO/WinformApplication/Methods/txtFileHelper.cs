/*
 * Offers static helpers over whole text files: checking that a file exists, creating it, appending
 * a string, and reading every line.
 */
using System.Linq;
using System.Text;
using System.IO;



namespace PRIDENO.WinformApplication.Methods
{
    public class txtFileHelper
    {
        /// 判断txt文件是否存在
        public static bool IsFileExist(string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                return true;

            }
            return false;
        }

        /// 在文件夹下创建txt文件
        public static void CreatFile(string filename)
        {

            // OpenOrCreate leaves an existing file's content alone, so this only makes sure the
            // file exists.
            FileStream file = new FileStream(filename, FileMode.OpenOrCreate);
            file.Close();

        }

        /// 写文件
        public static void WriteFile(string filename, string content)
        {
            // Append mode creates a missing file and always writes at the end, so earlier content
            // is kept.
            FileStream file = new FileStream(filename, FileMode.Append);
            // Text is encoded as GBK, so this code page must be available on the machine.
            StreamWriter stream = new StreamWriter(file, Encoding.GetEncoding("GBK"));
            stream.Write(content);
            stream.Flush();
            stream.Close();
            file.Close();

        }

        /// 读取全部文本
        /// 路径
        /// 内容字符串
        public static string[] ReadFile(string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                // Lines are decoded as GBK, the encoding WriteFile writes.
                return System.IO.File.ReadAllLines(filename, System.Text.Encoding.GetEncoding("GBK"));
            }
            // A missing file gives null, not an empty array, so callers must check for null.
            return null;
        }

    }
}
