using System;
using System.Collections.Generic;
using System.IO;

namespace TalmeRio
{
    /// <summary>
    /// Holds the path and the name of one font file as plain strings.
    /// </summary>
    public class zkinfo
    {
        public string ZK_PATH = "";
        public string ZK_NAME = "";
    }

    public class ZKClass
    {
        //获取单个汉字
        public void hzk(long i, string Szkpath, string Szkname, int[,] Szi_mo_bit)
        {
            FileStream fs = new FileStream(Szkpath, FileMode.Open, FileAccess.Read); //打开字体文件，创建文件流对象
            try
            {
                // The first seven characters of Szkname must be a three-digit width, one separator
                // character, and a three-digit height, for example "016x016". A shorter name makes
                // Remove throw.
                char[] zk_name_array = Szkname.Remove(7).ToCharArray();
                string langkuan = zk_name_array[0].ToString() + zk_name_array[1].ToString() + zk_name_array[2].ToString();
                string langgao = zk_name_array[4].ToString() + zk_name_array[5].ToString() + zk_name_array[6].ToString();
                if (langkuan == langgao)
                {
                    BinaryReader r = new BinaryReader(fs);
                    fs.Seek(i, SeekOrigin.Begin);

                    // Each row reads (size + 4) / 8 bytes one after another, so the file stores the
                    // glyph row by row. A read past the end of the file throws; the stream is still
                    // closed.
                    for (int ii = 0; ii < Convert.ToInt32(langkuan); ii++)
                    {
                        for (int jj = 0; jj < (Convert.ToInt32(langkuan) + 4) / 8; jj++)
                        {
                            Szi_mo_bit[jj, ii] = r.ReadByte();
                        }
                    }
                    r.Close();

                }
            }
            finally
            {
                fs.Close();
            }
        }

    }
}
