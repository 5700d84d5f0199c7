using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using Newtonsoft.Json;

namespace ZenneTro
{
    /// <summary>
    /// A bitmap font: the glyphs of a TTF/OTF file at a pixel size, one cell per glyph. The cells
    /// are the printable ASCII characters, and with a full cache the CJK ideographs after them.
    /// </summary>
    public class FontModel
    {
        public const int AsciiCount = 0x7F - 0x20;

        private const int CjkCount = 0x9FA6 - 0x4E00;

        private byte[][] cells;

        private Font drawFont;

        public FontModel()
        {
        }

        public FontModel(string file, int size, bool fullCache)
        {
            this.file_path = file;
            this.fontName = System.IO.Path.GetFileName(file);
            this.fontSize = size;
            this.Desc = new FontDesc { cellWidth = size, cellHeight = size, cellCount = AsciiCount + (fullCache ? CjkCount : 0) };
        }

        public int fontID { get; set; }

        /// <summary>
        /// The file name in the project's Font folder.
        /// </summary>
        public string fontName { get; set; }

        public int fontSize { get; set; }

        [JsonIgnore]
        public string file_path { get; set; }

        [JsonIgnore]
        public string showName { get; set; }

        [JsonIgnore]
        public FontDesc Desc { get; set; }

        public static char Glyph(int index)
        {
            return (char)(index < AsciiCount ? 0x20 + index : 0x4E00 + index - AsciiCount);
        }

        /// <summary>
        /// 1 where the glyph's cell has ink at (x, y), else 0.
        /// </summary>
        public int GetCell(int glyph, int x, int y)
        {
            byte[] cell = Cell(glyph);
            return cell[y * Desc.cellWidth + x];
        }

        /// <summary>
        /// The glyph's cell, one byte a pixel row by row, drawn from the font file the first time.
        /// </summary>
        public byte[] Cell(int glyph)
        {
            if (Cells[glyph] == null)
            {
                Cells[glyph] = Draw(Glyph(glyph));
            }
            return Cells[glyph];
        }

        public void SetCell(int glyph, byte[] cell)
        {
            Cells[glyph] = cell;
        }

        private byte[][] Cells
        {
            get { return this.cells ?? (this.cells = new byte[Desc.cellCount][]); }
        }

        private byte[] Draw(char c)
        {
            if (this.drawFont == null)
            {
                PrivateFontCollection fonts = new PrivateFontCollection();
                fonts.AddFontFile(this.file_path);
                // libgdiplus draws a private family as empty boxes; an installed family of the
                // same name is the same font and draws.
                FontFamily family = FontFamily.Families.FirstOrDefault(f => f.Name == fonts.Families[0].Name) ?? fonts.Families[0];
                // The em is sized so that the font's line, ascent and descent, fits the cell.
                this.drawFont = new Font(family, this.fontSize * family.GetEmHeight(FontStyle.Regular) / (float)family.GetLineSpacing(FontStyle.Regular), GraphicsUnit.Pixel);
            }
            byte[] cell = new byte[Desc.cellWidth * Desc.cellHeight];
            using (Bitmap bmp = new Bitmap(Desc.cellWidth, Desc.cellHeight))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // The line's bottom goes to the cell's bottom: libgdiplus lays the line out in
                    // whole pixels (a little taller than the font's) and draws it half a pixel low.
                    g.DrawString(c.ToString(), this.drawFont, Brushes.Black, 0, Desc.cellHeight - 0.5f - g.MeasureString(c.ToString(), this.drawFont, PointF.Empty, StringFormat.GenericTypographic).Height, StringFormat.GenericTypographic);
                }
                for (int i = 0; i < cell.Length; i++)
                {
                    cell[i] = (byte)(bmp.GetPixel(i % Desc.cellWidth, i / Desc.cellWidth).R < 128 ? 1 : 0);
                }
            }
            return cell;
        }
    }

    public class FontDesc
    {
        public int cellWidth;

        public int cellHeight;

        public int cellCount;
    }
}
