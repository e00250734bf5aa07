/*
 * Converts a square one-bit glyph bitmap between storage layouts. The input is an int[,] indexed
 * [byte within row, row]. Each row packs DotMatrixSize pixels into (DotMatrixSize + 4) / 8 bytes,
 * and 0x80 holds the pixel with the lowest column index in each byte. FormatConversion picks a
 * layout by number and returns an array of the same shape. Formats 1 to 4 and 9 to 12 move whole
 * bytes and may bit-reverse them through CharReverse. Formats 5 to 8 rebuild the matrix pixel by
 * pixel as a transpose or quarter turn, and 13 to 16 reverse the rows after such a pass.
 */
using System;

namespace TalmeRio
{
    /// <summary>
    /// Holds no fields, so calls do not affect each other; an instance only serves to reach
    /// FormatConversion.
    /// </summary>
    public class FormatConvClass
    {
        // Char Reverse
        private int CharReverse(int stemp)
        {
            // Only the low 8 bits take part; higher bits of the input are dropped, so the result
            // always lies in 0..255.
            stemp = stemp & 0xFF;
            // Bits are copied one at a time into mirrored positions: bit 7 goes to bit 0, bit 6 to
            // bit 1, and so on. Example: 0xC1 (1100 0001) becomes 0x83 (1000 0011).
            int result = 0;

            // Each test checks one input bit, and a set bit is ORed into the mirrored place while
            // a clear bit adds nothing, so 0 stays 0 and 0xFF stays 0xFF.
            if((stemp&0x80)==0x80)
            {
                result=result|0x01;
            }
            
            if((stemp&0x40)==0x40)
            {
               result=result|0x02;
            }

            if((stemp&0x20)==0x20)
            {
                result=result|0x04;
            }

            if((stemp&0x10)==0x10)
            {
                result=result|0x08;
            }

            if((stemp&0x08)==0x08)
            {
                result=result|0x10;
            }
            
            if((stemp&0x04)==0x04)
            {
               result=result|0x20;
            }

            if((stemp&0x02)==0x02)
            {
                result=result|0x40;
            }

            // The lowest input bit becomes the highest output bit, which completes the mirror.
            if((stemp&0x01)==0x01)
            {
                result=result|0x80;
            }
            // Reversing twice gives the byte back: 0x83 maps to 0xC1 again.
            return result;
        }

        //image Format Conversion
        public int[,] FormatConversion(int FormatType,int[,] Szi_mo_bit,int DotMatrixSize)
        {
            // The output has the input's shape, (DotMatrixSize + 4) / 8 byte columns by
            // DotMatrixSize rows; 16 gives [2, 16] and 24 gives [3, 24]. A new int array starts
            // all zero, and the |= steps in formats 5 to 8 rely on that.
            int[,] Szi_Code = new int[(DotMatrixSize + 4) / 8, DotMatrixSize];
            // temp masks the source pixel's bit and tempS the destination bit in the
            // pixel-by-pixel formats 5 to 8.
            int temp, tempS;
            // Loop counters are UInt16, but index expressions such as DotMatrixSize - 1 - n are
            // still computed as int.
            UInt16 i, j, m, n, mm, nn;
            // n1 and n2 play the roles of temp and tempS inside formats 13 to 16.
            int n1, n2;
            ////正常横向
            if (FormatType == 1)
            {
                // Format 1 returns the caller's array itself, not a copy, so later writes to the
                // result also change Szi_mo_bit; the array allocated above is dropped.
                Szi_Code = Szi_mo_bit;
            }
            ////正常横向取反
            else if (FormatType == 2)
            {
                // Format 2 keeps each byte in its place and bit-reverses it, so each group of
                // eight pixels is mirrored on its own while the groups keep their order.
                for (i = 0; i < DotMatrixSize; i++)
                {
                    // The inner loop covers the (DotMatrixSize + 4) / 8 bytes of row i, and the
                    // outer loop covers every row.
                    for (j = 0; j < ((DotMatrixSize + 4) / 8); j++)
                    {
                        // Example: a 16-pixel row stored as 0xF0, 0x01 becomes 0x0F, 0x80.
                        Szi_Code[j, i] = CharReverse(Szi_mo_bit[j, i]);
                    }
                }
            }
            ////横向镜像
            else if (FormatType == 3)
            {
                // Format 3 reverses the order of bytes within each row and leaves each byte's bits
                // alone; with 2 bytes per row, byte 0 and byte 1 swap.
                for (i = 0; i < DotMatrixSize; i++)
                {
                    for (j = 0; j < ((DotMatrixSize + 4) / 8); j++)
                    {
                        // With B bytes per row, index B - 1 - j walks the source row from its last
                        // byte back to its first.
                        Szi_Code[j, i] = Szi_mo_bit[((DotMatrixSize + 4) / 8 - 1 - j), i];
                    }
                }
            }
            ////横向取反镜像
            else if (FormatType == 4)
            {
                // Format 4 combines formats 2 and 3 by reversing both byte order and bit order.
                // That mirrors the whole row when the width is a multiple of 8: the 16-pixel row
                // 0xF0, 0x01 becomes 0x80, 0x0F.
                for (i = 0; i < DotMatrixSize; i++)
                {
                    for (j = 0; j < ((DotMatrixSize + 4) / 8); j++)
                    {
                        Szi_Code[j, i] = CharReverse(Szi_mo_bit[((DotMatrixSize + 4) / 8 - 1 - j), i]);
                    }
                }
            }
            else
            {
                ////纵向
                if (FormatType == 5)
                {
                    // The compiler does not treat the switches below as covering every value, so
                    // zeroing meets C#'s definite-assignment rule. j % 8 and i % 8 always hit one
                    // of the eight cases anyway.
                    temp = 0;
                    tempS = 0;
                    // In format 5, i is the output pixel column and j the output row. Each step
                    // reads one source pixel and ORs one bit into the zeroed output.
                    for (i = 0; i < DotMatrixSize; i++)
                        for (j = 0; j < DotMatrixSize; j++)
                        {
                            // temp = 0x80 >> (j % 8), the mask for source pixel column j inside
                            // byte j / 8.
                            switch (j % 8)
                            {
                                case 0:
                                    temp = 0x80;
                                    break;
                                case 1:
                                    temp = 0x40;
                                    break;
                                case 2:
                                    temp = 0x20;
                                    break;
                                case 3:
                                    temp = 0x10;
                                    break;
                                case 4:
                                    temp = 0x08;
                                    break;
                                case 5:
                                    temp = 0x04;
                                    break;
                                case 6:
                                    temp = 0x02;
                                    break;
                                case 7:
                                    temp = 0x01;
                                    break;
                            }
                            // tempS = 0x80 >> (i % 8), so output pixels are packed high-bit-first
                            // like the input.
                            switch (i % 8)
                            {
                                case 0:
                                    tempS = 0x80;
                                    break;
                                case 1:
                                    tempS = 0x40;
                                    break;
                                case 2:
                                    tempS = 0x20;
                                    break;
                                case 3:
                                    tempS = 0x10;
                                    break;
                                case 4:
                                    tempS = 0x08;
                                    break;
                                case 5:
                                    tempS = 0x04;
                                    break;
                                case 6:
                                    tempS = 0x02;
                                    break;
                                case 7:
                                    tempS = 0x01;
                                    break;
                            }
                            // Output pixel (column i, row j) takes source pixel (column j, row
                            // DotMatrixSize - 1 - i), a quarter turn. The source's top-left pixel
                            // lands at the output's top-right and its bottom-left at the top-left.
                            // For size 16, output (0, 0) reads column 0 of source row 15.
                            Szi_Code[i / 8, j] |= ((Szi_mo_bit[j / 8, DotMatrixSize - 1 - i] & temp) == temp) ? tempS : 0;
                        }
                }
                ////纵向取反
                else if (FormatType == 6)
                {
                    // Format 6 repeats format 5 but packs each output byte low-bit-first, so the
                    // result equals format 5 with every output byte passed through CharReverse.
                    temp = 0;
                    tempS = 0;
                    for (i = 0; i < DotMatrixSize; i++)
                        for (j = 0; j < DotMatrixSize; j++)
                        {
                            switch (j % 8)
                            {
                                case 0:
                                    temp = 0x80;
                                    break;
                                case 1:
                                    temp = 0x40;
                                    break;
                                case 2:
                                    temp = 0x20;
                                    break;
                                case 3:
                                    temp = 0x10;
                                    break;
                                case 4:
                                    temp = 0x08;
                                    break;
                                case 5:
                                    temp = 0x04;
                                    break;
                                case 6:
                                    temp = 0x02;
                                    break;
                                case 7:
                                    temp = 0x01;
                                    break;
                            }
                            // This is the mirrored table: i % 8 == 0 gives 0x01 and 7 gives 0x80,
                            // that is tempS = 0x01 << (i % 8).
                            switch (i % 8)
                            {
                                case 7:
                                    tempS = 0x80;
                                    break;
                                case 6:
                                    tempS = 0x40;
                                    break;
                                case 5:
                                    tempS = 0x20;
                                    break;
                                case 4:
                                    tempS = 0x10;
                                    break;
                                case 3:
                                    tempS = 0x08;
                                    break;
                                case 2:
                                    tempS = 0x04;
                                    break;
                                case 1:
                                    tempS = 0x02;
                                    break;
                                case 0:
                                    tempS = 0x01;
                                    break;
                            }
                            // Reads the same source pixel as format 5; only the destination bit
                            // differs.
                            Szi_Code[i / 8, j] |= ((Szi_mo_bit[j / 8, DotMatrixSize - 1 - i] & temp) == temp) ? tempS : 0;
                        }
                }
                ////纵向取反镜像
                else if (FormatType == 7)
                {
                    // Format 7 reads source pixel (column j, row i) with no row flip, a transpose,
                    // and packs the output low-bit-first as format 6 does.
                    temp = 0;
                    tempS = 0;
                    for (i = 0; i < DotMatrixSize; i++)
                        for (j = 0; j < DotMatrixSize; j++)
                        {
                            switch (j % 8)
                            {
                                case 0:
                                    temp = 0x80;
                                    break;
                                case 1:
                                    temp = 0x40;
                                    break;
                                case 2:
                                    temp = 0x20;
                                    break;
                                case 3:
                                    temp = 0x10;
                                    break;
                                case 4:
                                    temp = 0x08;
                                    break;
                                case 5:
                                    temp = 0x04;
                                    break;
                                case 6:
                                    temp = 0x02;
                                    break;
                                case 7:
                                    temp = 0x01;
                                    break;
                            }
                            switch (i % 8)
                            {
                                case 7:
                                    tempS = 0x80;
                                    break;
                                case 6:
                                    tempS = 0x40;
                                    break;
                                case 5:
                                    tempS = 0x20;
                                    break;
                                case 4:
                                    tempS = 0x10;
                                    break;
                                case 3:
                                    tempS = 0x08;
                                    break;
                                case 2:
                                    tempS = 0x04;
                                    break;
                                case 1:
                                    tempS = 0x02;
                                    break;
                                case 0:
                                    tempS = 0x01;
                                    break;

                            }
                            // For size 16, output row 3 holds what was source column 3, and source
                            // row 0 lands in bit 0x01 of that row's first byte.
                            Szi_Code[i / 8, j] |= ((Szi_mo_bit[j / 8, i] & temp) == temp) ? tempS : 0;
                        }

                }
                ////纵向镜像
                else if (FormatType == 8)
                {
                    // Format 8 is the plain transpose: the same source pixel as format 7, packed
                    // high-bit-first as in format 5.
                    temp = 0;
                    tempS = 0;
                    for (i = 0; i < DotMatrixSize; i++)
                        for (j = 0; j < DotMatrixSize; j++)
                        {
                            switch (j % 8)
                            {
                                case 0:
                                    temp = 0x80;
                                    break;
                                case 1:
                                    temp = 0x40;
                                    break;
                                case 2:
                                    temp = 0x20;
                                    break;
                                case 3:
                                    temp = 0x10;
                                    break;
                                case 4:
                                    temp = 0x08;
                                    break;
                                case 5:
                                    temp = 0x04;
                                    break;
                                case 6:
                                    temp = 0x02;
                                    break;
                                case 7:
                                    temp = 0x01;
                                    break;
                            }
                            switch (i % 8)
                            {
                                case 0:
                                    tempS = 0x80;
                                    break;
                                case 1:
                                    tempS = 0x40;
                                    break;
                                case 2:
                                    tempS = 0x20;
                                    break;
                                case 3:
                                    tempS = 0x10;
                                    break;
                                case 4:
                                    tempS = 0x08;
                                    break;
                                case 5:
                                    tempS = 0x04;
                                    break;
                                case 6:
                                    tempS = 0x02;
                                    break;
                                case 7:
                                    tempS = 0x01;
                                    break;

                            }
                            // The source's top-right pixel (column N-1, row 0) ends up at the
                            // bottom-left (column 0, row N-1).
                            Szi_Code[i / 8, j] |= ((Szi_mo_bit[j / 8, i] & temp) == temp) ? tempS : 0;
                        }

                }
                ////横向镜像
                else if (FormatType == 9)
                {
                    // Format 9 reverses the row order and leaves every byte as it is, so the
                    // bitmap turns upside down.
                    for (m = 0; m < (DotMatrixSize + 4) / 8; m++)
                    {
                        for (n = 0; n < DotMatrixSize; n++)
                        {
                            // For size 16, output row 0 copies source row 15 and output row 15
                            // copies source row 0.
                            Szi_Code[m, n] = Szi_mo_bit[m, DotMatrixSize - 1 - n];
                        }
                    }
                }
                ////横向镜像取反
                else if (FormatType == 10)
                {
                    // Format 10 is format 9 plus a bit reversal of each byte: the rows are
                    // reversed and each 8-pixel group is mirrored in place.
                    for (m = 0; m < (DotMatrixSize + 4) / 8; m++)
                    {
                        for (n = 0; n < DotMatrixSize; n++)
                        {
                            // Example, size 16: byte 0 of output row 0 is byte 0 of source row 15
                            // with its bits reversed.
                            Szi_Code[m, n] = CharReverse(Szi_mo_bit[m, DotMatrixSize - 1 - n]);
                        }
                    }
                }
                ////横向上下右左镜像
                else if (FormatType == 11)
                {
                    // Format 11 reverses both the row order and the byte order within rows,
                    // without touching bit order.
                    for (m = 0; m < (DotMatrixSize + 4) / 8; m++)
                    {
                        for (n = 0; n < DotMatrixSize; n++)
                        {
                            // For size 16 with 2 bytes per row, byte 0 of output row 0 is byte 1
                            // of source row 15.
                            Szi_Code[m, n] = Szi_mo_bit[((DotMatrixSize + 4) / 8 - 1 - m), DotMatrixSize - 1 - n];
                        }
                    }
                }
                ////横向取反上下右左镜像
                else if (FormatType == 12)
                {
                    // Format 12 reverses row order, byte order and bit order. For widths that are
                    // a multiple of 8 this is a half turn, moving the top-left pixel to the
                    // bottom-right.
                    for (m = 0; m < (DotMatrixSize + 4) / 8; m++)
                    {
                        for (n = 0; n < DotMatrixSize; n++)
                        {
                            // Example, size 16: byte 0 of output row 0 is byte 1 of source row 15
                            // with its bits reversed.
                            Szi_Code[m, n] = CharReverse(Szi_mo_bit[((DotMatrixSize + 4) / 8 - 1 - m), DotMatrixSize - 1 - n]);
                        }
                    }
                }

                //4种旋转模式170度       **
                else if (FormatType == 13)
                {
                    // Format 13 works in two passes: it builds the format 5 quarter turn in a
                    // scratch buffer, then copies that out with the rows reversed.
                    n1 = 0;
                    n2 = 0;
                    // The second pass reads row DotMatrixSize - 1 - n while writing row n, so
                    // building the first pass straight into Szi_Code would leave no intact copy to
                    // read from. A fresh allocation gives the all-zero start that the |= below
                    // depends on.
                    int[,] szi_bitbuff = new int[(DotMatrixSize + 4) / 8, DotMatrixSize];
                    // mm is the buffer's pixel column and nn its row, as i and j are in format 5.
                    for (mm = 0; mm < DotMatrixSize; mm++)
                    {
                        for (nn = 0; nn < DotMatrixSize; nn++)
                        {
                            switch (nn % 8)
                            {
                                case 0:
                                    n1 = 0x80;
                                    break;
                                case 1:
                                    n1 = 0x40;
                                    break;
                                case 2:
                                    n1 = 0x20;
                                    break;
                                case 3:
                                    n1 = 0x10;
                                    break;
                                case 4:
                                    n1 = 0x08;
                                    break;
                                case 5:
                                    n1 = 0x04;
                                    break;
                                case 6:
                                    n1 = 0x02;
                                    break;
                                case 7:
                                    n1 = 0x01;
                                    break;
                            }
                            switch (mm % 8)
                            {
                                case 0:
                                    n2 = 0x80;
                                    break;
                                case 1:
                                    n2 = 0x40;
                                    break;
                                case 2:
                                    n2 = 0x20;
                                    break;
                                case 3:
                                    n2 = 0x10;
                                    break;
                                case 4:
                                    n2 = 0x08;
                                    break;
                                case 5:
                                    n2 = 0x04;
                                    break;
                                case 6:
                                    n2 = 0x02;
                                    break;
                                case 7:
                                    n2 = 0x01;
                                    break;
                            }
                            // Same mapping as format 5: buffer (column mm, row nn) equals source
                            // (column nn, row DotMatrixSize - 1 - mm).
                            szi_bitbuff[mm / 8, nn] |= ((Szi_mo_bit[nn / 8, DotMatrixSize - 1 - mm] & n1) == n1) ? n2 : 0;
                        }
                    }

                    // Reversing the rows of the quarter turn gives output (column x, row y) =
                    // source (column N-1-y, row N-1-x), a flip across the anti-diagonal. The
                    // source's top-left pixel ends up at the bottom-right.
                    for (m = 0; m < (DotMatrixSize + 4) / 8; m++)
                    {
                        for (n = 0; n < DotMatrixSize; n++)
                        {
                            // Output row n is buffer row DotMatrixSize - 1 - n, copied byte for
                            // byte.
                            Szi_Code[m, n] = szi_bitbuff[m, DotMatrixSize - 1 - n];
                        }
                    }
                }
                //5种旋转模式170度取反       **
                else if (FormatType == 14)
                {
                    // Format 14 fills the buffer with format 6's pass (low-bit-first packing),
                    // then reverses rows as format 13 does. The result is format 13 with every
                    // byte bit-reversed.
                    int[,] szi_bitbuff = new int[(DotMatrixSize + 4) / 8, DotMatrixSize];
                    n1 = 0;
                    n2 = 0;
                    for (mm = 0; mm < DotMatrixSize; mm++)
                    {
                        for (nn = 0; nn < DotMatrixSize; nn++)
                        {
                            switch (nn % 8)
                            {
                                case 0:
                                    n1 = 0x80;
                                    break;
                                case 1:
                                    n1 = 0x40;
                                    break;
                                case 2:
                                    n1 = 0x20;
                                    break;
                                case 3:
                                    n1 = 0x10;
                                    break;
                                case 4:
                                    n1 = 0x08;
                                    break;
                                case 5:
                                    n1 = 0x04;
                                    break;
                                case 6:
                                    n1 = 0x02;
                                    break;
                                case 7:
                                    n1 = 0x01;
                                    break;
                            }
                            switch (mm % 8)
                            {
                                case 7:
                                    n2 = 0x80;
                                    break;
                                case 6:
                                    n2 = 0x40;
                                    break;
                                case 5:
                                    n2 = 0x20;
                                    break;
                                case 4:
                                    n2 = 0x10;
                                    break;
                                case 3:
                                    n2 = 0x08;
                                    break;
                                case 2:
                                    n2 = 0x04;
                                    break;
                                case 1:
                                    n2 = 0x02;
                                    break;
                                case 0:
                                    n2 = 0x01;
                                    break;
                            }
                            // Only the destination bit differs from format 13; n2 here is 0x01 <<
                            // (mm % 8).
                            szi_bitbuff[mm / 8, nn] |= ((Szi_mo_bit[nn / 8, DotMatrixSize - 1 - mm] & n1) == n1) ? n2 : 0;
                        }
                    }

                    // In the second pass, output row n takes buffer row DotMatrixSize - 1 - n.
                    for (m = 0; m < (DotMatrixSize + 4) / 8; m++)
                    {
                        for (n = 0; n < DotMatrixSize; n++)
                        {
                            Szi_Code[m, n] = szi_bitbuff[m, DotMatrixSize - 1 - n];
                        }
                    }
                }
                //6种旋转模式190度           **
                else if (FormatType == 15)
                {
                    // Format 15 fills the buffer with format 7's transpose (no row flip,
                    // low-bit-first packing), then reverses the rows.
                    int[,] szi_bitbuff = new int[(DotMatrixSize + 4) / 8, DotMatrixSize];
                    n1 = 0;
                    n2 = 0;
                    for (mm = 0; mm < DotMatrixSize; mm++)
                    {
                        for (nn = 0; nn < DotMatrixSize; nn++)
                        {
                            switch (nn % 8)
                            {
                                case 0:
                                    n1 = 0x80;
                                    break;
                                case 1:
                                    n1 = 0x40;
                                    break;
                                case 2:
                                    n1 = 0x20;
                                    break;
                                case 3:
                                    n1 = 0x10;
                                    break;
                                case 4:
                                    n1 = 0x08;
                                    break;
                                case 5:
                                    n1 = 0x04;
                                    break;
                                case 6:
                                    n1 = 0x02;
                                    break;
                                case 7:
                                    n1 = 0x01;
                                    break;
                            }
                            switch (mm % 8)
                            {
                                case 7:
                                    n2 = 0x80;
                                    break;
                                case 6:
                                    n2 = 0x40;
                                    break;
                                case 5:
                                    n2 = 0x20;
                                    break;
                                case 4:
                                    n2 = 0x10;
                                    break;
                                case 3:
                                    n2 = 0x08;
                                    break;
                                case 2:
                                    n2 = 0x04;
                                    break;
                                case 1:
                                    n2 = 0x02;
                                    break;
                                case 0:
                                    n2 = 0x01;
                                    break;
                            }
                            // Buffer (column mm, row nn) equals source (column nn, row mm).
                            szi_bitbuff[mm / 8, nn] |= ((Szi_mo_bit[nn / 8, mm] & n1) == n1) ? n2 : 0;
                        }
                    }

                    // After the row reversal, output row n holds source column DotMatrixSize - 1 -
                    // n, so output row 0 is the source's last column.
                    for (m = 0; m < (DotMatrixSize + 4) / 8; m++)
                    {
                        for (n = 0; n < DotMatrixSize; n++)
                        {
                            Szi_Code[m, n] = szi_bitbuff[m, DotMatrixSize - 1 - n];
                        }
                    }
                }
                //7种旋转模式180度           **
                else if (FormatType == 16)
                {
                    // Format 16 fills the buffer with format 8's high-bit-first transpose, then
                    // reverses the rows. The output (column x, row y) becomes source (column
                    // N-1-y, row x), a quarter turn opposite to format 5 that moves the source's
                    // top-left pixel to the bottom-left.
                    int[,] szi_bitbuff = new int[(DotMatrixSize + 4) / 8, DotMatrixSize];
                    n1 = 0;
                    n2 = 0;
                    for (mm = 0; mm < DotMatrixSize; mm++)
                    {
                        for (nn = 0; nn < DotMatrixSize; nn++)
                        {
                            switch (nn % 8)
                            {
                                case 0:
                                    n1 = 0x80;
                                    break;
                                case 1:
                                    n1 = 0x40;
                                    break;
                                case 2:
                                    n1 = 0x20;
                                    break;
                                case 3:
                                    n1 = 0x10;
                                    break;
                                case 4:
                                    n1 = 0x08;
                                    break;
                                case 5:
                                    n1 = 0x04;
                                    break;
                                case 6:
                                    n1 = 0x02;
                                    break;
                                case 7:
                                    n1 = 0x01;
                                    break;
                            }
                            switch (mm % 8)
                            {
                                case 0:
                                    n2 = 0x80;
                                    break;
                                case 1:
                                    n2 = 0x40;
                                    break;
                                case 2:
                                    n2 = 0x20;
                                    break;
                                case 3:
                                    n2 = 0x10;
                                    break;
                                case 4:
                                    n2 = 0x08;
                                    break;
                                case 5:
                                    n2 = 0x04;
                                    break;
                                case 6:
                                    n2 = 0x02;
                                    break;
                                case 7:
                                    n2 = 0x01;
                                    break;
                            }
                            // Same step as format 8, but written into the scratch buffer.
                            szi_bitbuff[mm / 8, nn] |= ((Szi_mo_bit[nn / 8, mm] & n1) == n1) ? n2 : 0;
                        }
                    }

                    // For size 16, output row 0 holds source column 15 read top to bottom, packed
                    // high bit first.
                    for (m = 0; m < (DotMatrixSize + 4) / 8; m++)
                    {
                        for (n = 0; n < DotMatrixSize; n++)
                        {
                            Szi_Code[m, n] = szi_bitbuff[m, DotMatrixSize - 1 - n];
                        }
                    }
                }
            }
            // Any format outside 1 to 16 skips every branch, so the caller gets the zero-filled
            // array made at the start.
            return Szi_Code;
        }
    }
}
