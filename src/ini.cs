/*
 * Keeps the baud rate, port name, frame gap and thirty hex strings with their comments in a text
 * file in the current directory, one value per line. The constructor loads the file, and writeIni
 * rewrites it whole. The line order is baud rate, port, gap, then each hex string followed by its
 * comment, and both methods must keep that order. Read and write failures are swallowed.
 */
using System;
using System.Windows.Forms;

namespace sscom
{
    class ini //ini文件数据类
    {
        public string currentBaudRate = "";
        public string currentCommPort = "";
        public string frameGap = "";
        public string[] hex = new string[30];
        public string[] comment = new string[30];

        public ini()
        {
            readIni();
        }

        public void writeIni()    //写入ini
        {
            string str = System.Environment.CurrentDirectory + "\\Bravelia_SScom.ini";
            try
            {
                // Create truncates any existing file.
                System.IO.FileStream fs = new System.IO.FileStream(str, System.IO.FileMode.Create);
                System.IO.TextWriter tw = new System.IO.StreamWriter(fs);

                tw.WriteLine(currentBaudRate);   //写入数据
                tw.WriteLine(currentCommPort);
                tw.WriteLine(frameGap);
                for (int i = 0; i < hex.Length; i++)
                {
                    tw.WriteLine(hex[i]);
                    tw.WriteLine(comment[i]);
                }

                tw.Dispose();
                fs.Dispose();
            }
            catch
            {
                return;
            }
        }

        public void readIni()  //读取ini
        {
            string str = System.Environment.CurrentDirectory + "\\Bravelia_SScom.ini";
            try
            {
                // A missing file throws here, which leaves every field at its prior value.
                System.IO.FileStream fs = new System.IO.FileStream(str, System.IO.FileMode.Open);
                System.IO.TextReader tr = new System.IO.StreamReader(fs);

                // ReadLine returns null past the end of the file, so a short file leaves the later
                // fields null.
                currentBaudRate= tr.ReadLine();
                currentCommPort = tr.ReadLine();
                frameGap = tr.ReadLine();
                for (int i = 0; i < hex.Length; i++)
                {
                    hex[i] = tr.ReadLine();
                    comment[i] = tr.ReadLine();
                }

                tr.Dispose();
                fs.Dispose();
            }
            catch
            {
                return;
            }
        }
    }
}
