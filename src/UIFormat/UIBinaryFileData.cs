/*
 * Writes a font library file from a FontModel and reads one back into a FontModel. Each cell goes
 * out as packed bits and comes back as one byte per pixel. The reader returns ERROR_FORMAT when
 * the header is short or the length does not match the header.
 */
using System.IO;
using ZenneTro;

namespace HMI.UIFormat
{
    public static class UIDataConstCs
    {
        public const int ERROR_NONE = 0;

        public const int ERROR_FORMAT = 1;
    }

    /// <summary>
    /// The font library file: the font's ID, size, cell width, height and count as 32-bit
    /// integers, then each cell's pixels, one bit a pixel row by row, a cell padded to whole bytes.
    /// </summary>
    public static class UIBinaryFileData
    {
        public static void Ex_FontLibFile(FontModel font, string path)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(font.fontID);
                writer.Write(font.fontSize);
                writer.Write(font.Desc.cellWidth);
                writer.Write(font.Desc.cellHeight);
                writer.Write(font.Desc.cellCount);
                for (int i = 0; i < font.Desc.cellCount; i++)
                {
                    byte[] cell = font.Cell(i);
                    // Cells are packed to whole bytes, with the first pixel in the top bit. For
                    // example, 30 pixels take (30+7)/8 = 4 bytes, and pixel 9 sets bit 0x40 of
                    // byte 1.
                    byte[] bits = new byte[(cell.Length + 7) / 8];
                    for (int p = 0; p < cell.Length; p++)
                    {
                        bits[p / 8] |= (byte)(cell[p] << (7 - p % 8));
                    }
                    writer.Write(bits);
                }
            }
        }

        public static int Ex_FontLibFileRead(string path, ref FontModel font)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                // The five header Int32 values take 20 bytes, so a shorter file cannot hold a
                // header.
                if (reader.BaseStream.Length < 20)
                {
                    return UIDataConstCs.ERROR_FORMAT;
                }
                font.fontName = Path.GetFileName(path);
                font.fontID = reader.ReadInt32();
                font.fontSize = reader.ReadInt32();
                font.Desc = new FontDesc { cellWidth = reader.ReadInt32(), cellHeight = reader.ReadInt32(), cellCount = reader.ReadInt32() };
                long size = (long)font.Desc.cellWidth * font.Desc.cellHeight;
                // The length must be exactly the header plus every packed cell. For example, a
                // 10×3 cell is 4 bytes, so 2 cells need a 28-byte file. Width and height are
                // multiplied as long so that their product cannot overflow.
                if (font.Desc.cellWidth <= 0 || font.Desc.cellHeight <= 0 || font.Desc.cellCount < 0 || reader.BaseStream.Length != 20 + font.Desc.cellCount * ((size + 7) / 8))
                {
                    return UIDataConstCs.ERROR_FORMAT;
                }
                for (int i = 0; i < font.Desc.cellCount; i++)
                {
                    byte[] bits = reader.ReadBytes((int)(size + 7) / 8);
                    byte[] cell = new byte[size];
                    for (int p = 0; p < size; p++)
                    {
                        // Unpacks each pixel back to 0 or 1 by the same bit order as the writer.
                        cell[p] = (byte)((bits[p / 8] >> (7 - p % 8)) & 1);
                    }
                    font.SetCell(i, cell);
                }
            }
            return UIDataConstCs.ERROR_NONE;
        }
    }
}
