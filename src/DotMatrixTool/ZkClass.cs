/*
 * Reads a fixed-size square block of bytes from a file at a given byte offset into a
 * caller-supplied 2D array. The block size comes from the name string, not from the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DotMatrixTool
{
    public class zkinfo
    {
        public string ZK_PATH = "";
        public string ZK_NAME = "";
    }
    public class ZKClass
    {
        public static void hzk(long i, String Szkpath, String Szkname, int[,] Szi_mo_bit)
        {
            // The name must have at least seven characters; characters 0–2 and 4–6 must match and
            // parse as the size, e.g. "016_016" gives 16; otherwise nothing is read.
            char[] zk_name_array = Szkname.Remove(7).ToCharArray();
            string first = zk_name_array[0].ToString() + zk_name_array[1].ToString() + zk_name_array[2].ToString();
            string end = zk_name_array[4].ToString() + zk_name_array[5].ToString() + zk_name_array[6].ToString();
            if(first == end)
            {
                FileStream ZK = new FileStream(Szkpath, FileMode.Open, FileAccess.Read);
                BinaryReader ZK_br = new BinaryReader(ZK);
                try
                {
                    ZK.Seek(i, SeekOrigin.Begin);
                    // Reads size rows of (size+4)/8 bytes each, e.g. 16 → 2 bytes and 24 → 3, into
                    // [byte, row], so the array must be at least that large.
                    for (int j = 0; j < Convert.ToInt32(first); j++)
                    {
                        for (int k = 0; k < ((Convert.ToInt32(first) + 4) / 8); k++)
                            Szi_mo_bit[k, j] = ZK_br.ReadByte();
                    }
                }
                finally
                {
                    ZK_br.Close();
                    ZK.Close();
                    ZK_br.Dispose();
                    ZK.Dispose();
                }
            }
        }
    }
}
