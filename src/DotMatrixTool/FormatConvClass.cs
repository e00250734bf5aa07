/*
 * Rearranges a square dot matrix of size N into one of sixteen numbered layouts. The matrix is
 * stored as an int array [(N+4)/8, N]: the first index picks a group of eight dots, and each
 * element holds those eight dots in its low byte, with 0x80 as the group's first dot.
 * FormatConversion is the single entry point. It allocates a zero-filled result of the same shape,
 * picks a branch by the format number and fills the result from the input, calling CharReverse
 * wherever the dot order inside each byte must be mirrored. Some branches only reorder whole
 * bytes, optionally mirroring them; others visit every dot to rebuild the bytes along the other
 * axis, and four of those then reverse the second index through a temporary array.
 */
namespace DotMatrixTool
{
    /// <summary>
    /// Stateless holder for the conversion routines; both members are static, so callers use it
    /// without creating an instance, and nothing is kept between calls.
    /// </summary>
    public class FormatConvClass
    {
        /// <summary>
        /// Mirrors the bit order of the low byte of stemp, so bit 7 goes to bit 0, bit 6 to bit 1
        /// and so on. For example, 0x12 (bits 4 and 1) becomes 0x48 (bits 3 and 6), and 0x01
        /// becomes 0x80. The result always lies in 0..255.
        /// </summary>
        private static int CharReverse(int stemp)
        {
            // Bits above the low byte are dropped first so they cannot reach the result; 0x1FF is
            // therefore handled as 0xFF and returns 0xFF.
            stemp &= 0xFF;
            // The result starts empty and each test below sets exactly one mirrored bit, so bits
            // that are clear in the input stay clear in the output.
            int stemp2 = 0;
            if ((stemp & 0x80) == 0x80)
                stemp2 |= 0x01;
            if ((stemp & 0x40) == 0x40)
                stemp2 |= 0x02;
            if ((stemp & 0x20) == 0x20)
                stemp2 |= 0x04;
            if ((stemp & 0x10) == 0x10)
                stemp2 |= 0x08;
            if ((stemp & 0x08) == 0x08)
                stemp2 |= 0x10;
            if ((stemp & 0x04) == 0x04)
                stemp2 |= 0x20;
            if ((stemp & 0x02) == 0x02)
                stemp2 |= 0x40;
            if ((stemp & 0x01) == 0x01)
                stemp2 |= 0x80;
            return stemp2;
        }

        /// <summary>
        /// Builds a matrix of shape [(DotMatrixSize+4)/8, DotMatrixSize] from Szi_mo_bit according
        /// to FormatType 1 to 16; any other value yields that array with every element zero.
        /// Szi_mo_bit must be at least that large in both dimensions, or the indexing throws
        /// IndexOutOfRangeException. With format 1 the input array itself is handed back, so later
        /// changes made through either reference show up in both.
        /// </summary>
        public static int[,] FormatConversion(int FormatType,int[,] Szi_mo_bit,int DotMatrixSize)
        {
            // The number of byte groups is (N+4)/8 in integer division: 16 gives 2, 24 gives 3, 12
            // gives 2 and 32 gives 4. C# zero-fills a new int array, and the dot-by-dot branches
            // rely on that because they only ever OR bits in.
            int[,] S_f_o_bit = new int[((DotMatrixSize+4)/8), DotMatrixSize];
            if (FormatType == 1)
            {
                // This is a reference assignment, not a copy: the freshly allocated array is
                // discarded and the caller receives Szi_mo_bit itself.
                S_f_o_bit = Szi_mo_bit;
            }
            else if (FormatType == 2)
            {
                // Format 2 keeps every byte in place and mirrors the dot order inside it. For
                // N=16, a byte 0x80 at [0, i] (the group's first dot) becomes 0x01.
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < ((DotMatrixSize + 4) / 8); j++)
                    {
                        S_f_o_bit[j, i] = CharReverse(Szi_mo_bit[j, i]);
                    }
                }
            }
            else if (FormatType == 3)
            {
                // Format 3 reverses the order of the byte groups along the first index while
                // leaving each byte's bits untouched. With two groups, [0, i] receives [1, i] and
                // [1, i] receives [0, i].
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < ((DotMatrixSize + 4) / 8); j++)
                    {
                        S_f_o_bit[j, i] = Szi_mo_bit[((DotMatrixSize + 4) / 8) - 1 - j, i];
                    }
                }
            }
            else if (FormatType == 4)
            {
                // Format 4 combines formats 3 and 2: groups are taken in reverse order and each
                // byte is bit-mirrored. When N is a multiple of eight this reverses the whole
                // packed axis, so for N=16 dot 0 ends up at dot 15.
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < ((DotMatrixSize + 4) / 8); j++)
                    {
                        S_f_o_bit[j, i] = CharReverse(Szi_mo_bit[((DotMatrixSize + 4) / 8) - 1 - j, i]);
                    }
                }
            }
            else if (FormatType == 5)
            {
                // Formats 5 to 8 visit every dot and swap the two axes: source dot j along the
                // packed axis becomes the output's second index, and i picks the output's packed
                // position. bit1 selects source dot j within its byte and bit2 the target position
                // for i; both are recomputed for every dot.
                int bit1 = 0, bit2 = 0;
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < DotMatrixSize; j++)
                    {
                        // Source bits are read first-dot-first: a j%8 of 0 maps to 0x80 and 7 to
                        // 0x01, which equals 0x80 >> (j%8).
                        switch (j % 8)
                        {
                            case 0:
                                bit1 = 0x80;
                                break;
                            case 1:
                                bit1 = 0x40;
                                break;
                            case 2:
                                bit1 = 0x20;
                                break;
                            case 3:
                                bit1 = 0x10;
                                break;
                            case 4:
                                bit1 = 0x08;
                                break;
                            case 5:
                                bit1 = 0x04;
                                break;
                            case 6:
                                bit1 = 0x02;
                                break;
                            case 7:
                                bit1 = 0x01;
                                break;
                        }
                        // In format 5 the target bits are also written first-dot-first, 0x80 >>
                        // (i%8).
                        switch (i % 8)
                        {
                            case 0:
                                bit2 = 0x80;
                                break;
                            case 1:
                                bit2 = 0x40;
                                break;
                            case 2:
                                bit2 = 0x20;
                                break;
                            case 3:
                                bit2 = 0x10;
                                break;
                            case 4:
                                bit2 = 0x08;
                                break;
                            case 5:
                                bit2 = 0x04;
                                break;
                            case 6:
                                bit2 = 0x02;
                                break;
                            case 7:
                                bit2 = 0x01;
                                break;
                        }
                        // Output packed position i comes from source second index N-1-i, so that
                        // axis is reversed as it is swapped. With N=16, i=2 and j=9, bit1 is 0x40
                        // and bit2 is 0x20; the test reads Szi_mo_bit[1, 13] & 0x40 and, if set,
                        // ORs 0x20 into S_f_o_bit[0, 9]. Each output byte gathers its eight bits
                        // across eight values of i through this OR.
                        S_f_o_bit[i / 8, j] |= ((Szi_mo_bit[j / 8, DotMatrixSize - 1 - i] & bit1) == bit1) ? bit2 : 0;
                    }
                }
            }
            else if (FormatType == 6)
            {
                // Format 6 reads the same source dots as format 5 but stores them last-dot-first
                // inside each output byte.
                int bit1 = 0, bit2 = 0;
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < DotMatrixSize; j++)
                    {
                        switch (j % 8)
                        {
                            case 0:
                                bit1 = 0x80;
                                break;
                            case 1:
                                bit1 = 0x40;
                                break;
                            case 2:
                                bit1 = 0x20;
                                break;
                            case 3:
                                bit1 = 0x10;
                                break;
                            case 4:
                                bit1 = 0x08;
                                break;
                            case 5:
                                bit1 = 0x04;
                                break;
                            case 6:
                                bit1 = 0x02;
                                break;
                            case 7:
                                bit1 = 0x01;
                                break;
                        }
                        // This table is reversed: an i%8 of 7 maps to 0x80 and 0 to 0x01, which
                        // equals 0x01 << (i%8), so each output byte holds its dots in the mirror
                        // order of format 5.
                        switch (i % 8)
                        {
                            case 7:
                                bit2 = 0x80;
                                break;
                            case 6:
                                bit2 = 0x40;
                                break;
                            case 5:
                                bit2 = 0x20;
                                break;
                            case 4 :
                                bit2 = 0x10;
                                break;
                            case 3:
                                bit2 = 0x08;
                                break;
                            case 2:
                                bit2 = 0x04;
                                break;
                            case 1:
                                bit2 = 0x02;
                                break;
                            case 0:
                                bit2 = 0x01;
                                break;
                        }
                        // The source index is the same as in format 5, N-1-i. For N=16, i=0 and
                        // j=0 test Szi_mo_bit[0, 15] & 0x80 and set 0x01 in S_f_o_bit[0, 0].
                        S_f_o_bit[i / 8, j] |= ((Szi_mo_bit[j / 8, DotMatrixSize - 1 - i] & bit1) == bit1) ? bit2 : 0;
                    }
                }
            }
            else if (FormatType == 7)
            {
                // Format 7 swaps the axes without reversing the source second index and writes
                // target bits last-dot-first.
                int bit1 = 0, bit2 = 0;
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < DotMatrixSize; j++)
                    {
                        switch (j % 8)
                        {
                            case 0:
                                bit1 = 0x80;
                                break;
                            case 1:
                                bit1 = 0x40;
                                break;
                            case 2:
                                bit1 = 0x20;
                                break;
                            case 3:
                                bit1 = 0x10;
                                break;
                            case 4:
                                bit1 = 0x08;
                                break;
                            case 5:
                                bit1 = 0x04;
                                break;
                            case 6:
                                bit1 = 0x02;
                                break;
                            case 7:
                                bit1 = 0x01;
                                break;
                        }
                        switch (i % 8)
                        {
                            case 7:
                                bit2 = 0x80;
                                break;
                            case 6:
                                bit2 = 0x40;
                                break;
                            case 5:
                                bit2 = 0x20;
                                break;
                            case 4:
                                bit2 = 0x10;
                                break;
                            case 3:
                                bit2 = 0x08;
                                break;
                            case 2:
                                bit2 = 0x04;
                                break;
                            case 1:
                                bit2 = 0x02;
                                break;
                            case 0:
                                bit2 = 0x01;
                                break;
                        }
                        // The source is read at second index i directly. For N=16, i=5 and j=12
                        // test Szi_mo_bit[1, 5] & 0x08 and set 0x20 in S_f_o_bit[0, 12].
                        S_f_o_bit[i / 8, j] |= ((Szi_mo_bit[j / 8, i] & bit1) == bit1) ? bit2 : 0;
                    }
                }
            }
            else if (FormatType == 8)
            {
                // Format 8 is the plain axis swap: output dot (i, j) equals source dot (j, i),
                // with both reading and writing first-dot-first.
                int bit1 = 0, bit2 = 0;
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < DotMatrixSize; j++)
                    {
                        switch (j % 8)
                        {
                            case 0:
                                bit1 = 0x80;
                                break;
                            case 1:
                                bit1 = 0x40;
                                break;
                            case 2:
                                bit1 = 0x20;
                                break;
                            case 3:
                                bit1 = 0x10;
                                break;
                            case 4:
                                bit1 = 0x08;
                                break;
                            case 5:
                                bit1 = 0x04;
                                break;
                            case 6:
                                bit1 = 0x02;
                                break;
                            case 7:
                                bit1 = 0x01;
                                break;
                        }
                        switch (i % 8)
                        {
                            case 0:
                                bit2 = 0x80;
                                break;
                            case 1:
                                bit2 = 0x40;
                                break;
                            case 2:
                                bit2 = 0x20;
                                break;
                            case 3:
                                bit2 = 0x10;
                                break;
                            case 4:
                                bit2 = 0x08;
                                break;
                            case 5:
                                bit2 = 0x04;
                                break;
                            case 6:
                                bit2 = 0x02;
                                break;
                            case 7:
                                bit2 = 0x01;
                                break;
                        }
                        // For N=16, i=10 and j=3 give bit1 = 0x10 and bit2 = 0x20; the test reads
                        // Szi_mo_bit[0, 10] & 0x10 and, if set, ORs 0x20 into S_f_o_bit[1, 3].
                        S_f_o_bit[i / 8, j] |= ((Szi_mo_bit[j / 8, i] & bit1) == bit1) ? bit2 : 0;
                    }
                }
            }
            else if (FormatType == 9)
            {
                // Format 9 keeps the bytes and their bits and only reverses the second index: for
                // N=16, S_f_o_bit[i, 0] receives Szi_mo_bit[i, 15].
                for (ushort i = 0; i < ((DotMatrixSize + 4) / 8); i++)
                {
                    for (ushort j = 0; j < DotMatrixSize; j++)
                    {
                        S_f_o_bit[i, j] = Szi_mo_bit[i, DotMatrixSize - 1 - j];
                    }
                }
            }
            else if (FormatType == 10)
            {
                // Format 10 is format 9 with each byte bit-mirrored by CharReverse.
                for (ushort i = 0; i < ((DotMatrixSize + 4) / 8); i++)
                {
                    for (ushort j = 0; j < DotMatrixSize; j++)
                    {
                        S_f_o_bit[i, j] = CharReverse(Szi_mo_bit[i,DotMatrixSize - 1 - j]);
                    }
                }
            }
            else if (FormatType == 11)
            {
                // Format 11 reverses both the byte groups and the second index without touching
                // the bits: for N=16, [0, 0] receives [1, 15].
                for (ushort i = 0; i < ((DotMatrixSize + 4) / 8); i++)
                {
                    for (ushort j = 0; j < DotMatrixSize; j++)
                    {
                        S_f_o_bit[i, j] = Szi_mo_bit[((DotMatrixSize + 4) / 8) - 1 - i, DotMatrixSize - 1 - j];
                    }
                }
            }
            else if (FormatType == 12)
            {
                // Format 12 is format 11 plus a bit mirror of every byte. When N is a multiple of
                // eight this reverses both axes of the matrix.
                for (ushort i = 0; i < ((DotMatrixSize + 4) / 8); i++)
                {
                    for (ushort j = 0; j < DotMatrixSize; j++)
                    {
                        S_f_o_bit[i, j] = CharReverse(Szi_mo_bit[((DotMatrixSize + 4) / 8) - 1 - i, DotMatrixSize - 1 - j]);
                    }
                }
            }else if(FormatType == 13){
                // Formats 13 to 16 first build in Temp the same result as formats 5, 6, 7 and 8
                // respectively, then copy it into S_f_o_bit with the second index reversed.
                int bit1 = 0, bit2 = 0;
                // Temp has the output's shape and starts zero-filled, as the OR accumulation
                // needs; S_f_o_bit stays all zero until the copy loop runs.
                int[,] Temp = new int[((DotMatrixSize + 4) / 8), DotMatrixSize];
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < DotMatrixSize; j++)
                    {
                        switch (j % 8)
                        {
                            case 0:
                                bit1 = 0x80;
                                break;
                            case 1:
                                bit1 = 0x40;
                                break;
                            case 2:
                                bit1 = 0x20;
                                break;
                            case 3:
                                bit1 = 0x10;
                                break;
                            case 4:
                                bit1 = 0x08;
                                break;
                            case 5:
                                bit1 = 0x04;
                                break;
                            case 6:
                                bit1 = 0x02;
                                break;
                            case 7:
                                bit1 = 0x01;
                                break;
                        }
                        switch (i % 8)
                        {
                            case 0:
                                bit2 = 0x80;
                                break;
                            case 1:
                                bit2 = 0x40;
                                break;
                            case 2:
                                bit2 = 0x20;
                                break;
                            case 3:
                                bit2 = 0x10;
                                break;
                            case 4:
                                bit2 = 0x08;
                                break;
                            case 5:
                                bit2 = 0x04;
                                break;
                            case 6:
                                bit2 = 0x02;
                                break;
                            case 7:
                                bit2 = 0x01;
                                break;
                        }
                        // This uses the same mapping and bit order as format 5, but writes into
                        // Temp instead of the output.
                        Temp[i / 8, j] |= ((Szi_mo_bit[j / 8, DotMatrixSize - 1 - i] & bit1) == bit1) ? bit2 : 0;
                    }
                }
                // The final step reverses the second index, so S_f_o_bit[i, j] equals Temp[i,
                // N-1-j]; with N=16, position 0 receives Temp position 15. Combined with format
                // 5's reversal of the source second index, the net mapping for output dot (i, j)
                // is source dot (N-1-j, N-1-i).
                for (ushort i = 0; i < ((DotMatrixSize + 4) / 8); i++)
                {
                    for (short j = 0; j < DotMatrixSize; j++)
                    {
                        S_f_o_bit[i, j] = Temp[i, DotMatrixSize - 1 - j];
                    }
                }
            }
            else if (FormatType == 14)
            {
                // Format 14 reproduces format 6 in Temp (source second index N-1-i, target bits
                // last-dot-first) before the same reversing copy.
                int[,] Temp = new int[((DotMatrixSize + 4) / 8), DotMatrixSize];
                int bit1 = 0, bit2 = 0;
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < DotMatrixSize; j++)
                    {
                        switch (j % 8)
                        {
                            case 0:
                                bit1 = 0x80;
                                break;
                            case 1:
                                bit1 = 0x40;
                                break;
                            case 2:
                                bit1 = 0x20;
                                break;
                            case 3:
                                bit1 = 0x10;
                                break;
                            case 4:
                                bit1 = 0x08;
                                break;
                            case 5:
                                bit1 = 0x04;
                                break;
                            case 6:
                                bit1 = 0x02;
                                break;
                            case 7:
                                bit1 = 0x01;
                                break;
                        }
                        switch (i % 8)
                        {
                            case 7:
                                bit2 = 0x80;
                                break;
                            case 6:
                                bit2 = 0x40;
                                break;
                            case 5:
                                bit2 = 0x20;
                                break;
                            case 4:
                                bit2 = 0x10;
                                break;
                            case 3:
                                bit2 = 0x08;
                                break;
                            case 2:
                                bit2 = 0x04;
                                break;
                            case 1:
                                bit2 = 0x02;
                                break;
                            case 0:
                                bit2 = 0x01;
                                break;
                        }
                        // Temp is written exactly as format 6 writes its output.
                        Temp[i / 8, j] |= ((Szi_mo_bit[j / 8, DotMatrixSize - 1 - i] & bit1) == bit1) ? bit2 : 0;
                    }
                }
                // In this reversing copy, output second index j takes Temp's N-1-j, so the bits
                // within each byte keep format 6's last-dot-first order.
                for (ushort i = 0; i < ((DotMatrixSize + 4) / 8); i++)
                {
                    for (ushort j = 0; j < DotMatrixSize; j++)
                    {
                        S_f_o_bit[i, j] = Temp[i, DotMatrixSize - 1 - j];
                    }
                }
            }
            else if (FormatType == 15)
            {
                // Format 15 reproduces format 7 in Temp: source second index i, target bits
                // last-dot-first.
                int[,] Temp = new int[((DotMatrixSize+4) /8),DotMatrixSize];
                int bit1 = 0,bit2=0;
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < DotMatrixSize; j++)
                    {
                        switch (j % 8)
                        {
                            case 0:
                                bit1 = 0x80;
                                break;
                            case 1:
                                bit1 = 0x40;
                                break;
                            case 2:
                                bit1 = 0x20;
                                break;
                            case 3:
                                bit1 = 0x10;
                                break;
                            case 4:
                                bit1 = 0x08;
                                break;
                            case 5:
                                bit1 = 0x04;
                                break;
                            case 6:
                                bit1 = 0x02;
                                break;
                            case 7:
                                bit1 = 0x01;
                                break;
                        }
                        switch (i % 8)
                        {
                            case 7:
                                bit2 = 0x80;
                                break;
                            case 6:
                                bit2 = 0x40;
                                break;
                            case 5:
                                bit2 = 0x20;
                                break;
                            case 4:
                                bit2 = 0x10;
                                break;
                            case 3:
                                bit2 = 0x08;
                                break;
                            case 2:
                                bit2 = 0x04;
                                break;
                            case 1:
                                bit2 = 0x02;
                                break;
                            case 0:
                                bit2 = 0x01;
                                break;
                        }
                        // For N=16, i=9 and j=0 test Szi_mo_bit[0, 9] & 0x80 and set 0x02 in
                        // Temp[1, 0], which the copy below moves to S_f_o_bit[1, 15].
                        Temp[i / 8, j] |= ((Szi_mo_bit[j / 8, i] & bit1) == bit1) ? bit2 : 0;
                    }
                }
                // The net mapping for output dot (i, j) is source dot (N-1-j, i), with the dot
                // order inside each output byte last-dot-first.
                for (ushort i = 0; i < ((DotMatrixSize + 4) / 8); i++)
                {
                    for (short j = 0; j < DotMatrixSize; j++)
                    {
                        S_f_o_bit[i, j] = Temp[i, DotMatrixSize-1-j];
                    }
                }
            }else if(FormatType==16){
                // Format 16 reproduces format 8, the plain axis swap, in Temp.
                int[,] Temp = new int[((DotMatrixSize + 4) / 8), DotMatrixSize];
                int bit1 = 0, bit2 = 0;
                for (int i = 0; i < DotMatrixSize; i++)
                {
                    for (int j = 0; j < DotMatrixSize; j++)
                    {
                        switch (j % 8)
                        {
                            case 0:
                                bit1 = 0x80;
                                break;
                            case 1:
                                bit1 = 0x40;
                                break;
                            case 2:
                                bit1 = 0x20;
                                break;
                            case 3:
                                bit1 = 0x10;
                                break;
                            case 4:
                                bit1 = 0x08;
                                break;
                            case 5:
                                bit1 = 0x04;
                                break;
                            case 6:
                                bit1 = 0x02;
                                break;
                            case 7:
                                bit1 = 0x01;
                                break;
                        }
                        switch (i % 8)
                        {
                            case 0:
                                bit2 = 0x80;
                                break;
                            case 1:
                                bit2 = 0x40;
                                break;
                            case 2:
                                bit2 = 0x20;
                                break;
                            case 3:
                                bit2 = 0x10;
                                break;
                            case 4:
                                bit2 = 0x08;
                                break;
                            case 5:
                                bit2 = 0x04;
                                break;
                            case 6:
                                bit2 = 0x02;
                                break;
                            case 7:
                                bit2 = 0x01;
                                break;
                        }
                        // Reading and first-dot-first writing are the same as in format 8.
                        Temp[i / 8, j] |= ((Szi_mo_bit[j / 8, i] & bit1) == bit1) ? bit2 : 0;
                    }
                }
                // After this reversing copy, output dot (i, j) equals source dot (N-1-j, i) with
                // first-dot-first bytes; it differs from format 15 only in the bit order inside
                // each byte.
                for (ushort i = 0; i < ((DotMatrixSize + 4) / 8); i++)
                {
                    for (short j = 0; j < DotMatrixSize; j++)
                    {
                        S_f_o_bit[i, j] = Temp[i, DotMatrixSize-1-j];
                    }
                }
            }
            // For formats 2 to 16 and unknown values this is the array allocated at the start; for
            // format 1 it is Szi_mo_bit itself.
            return S_f_o_bit;
        }
    }
}
