using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using ZenneTro.ResourceManage;

namespace ZenneTro.ZenneTroPage
{
    /// <summary>
    /// One page of the project: its name, size and widgets, with its selection, z-order and
    /// thumbnail.
    /// </summary>
    public class ATKPageUIList
    {
        public int ID { get; set; }

        public string UID { get; set; } = Guid.NewGuid().ToString("N");

        public string Name { get; set; }

        /// <summary>
        /// The page's file name in the project, by which the canvas finds it.
        /// </summary>
        public string Path { get; set; }

        public Size size { get; set; }

        [JsonIgnore]
        public int Width
        {
            get { return size.Width; }
            set { size = new Size(value, size.Height); }
        }

        [JsonIgnore]
        public int Height
        {
            get { return size.Height; }
            set { size = new Size(size.Width, value); }
        }

        public List<ControlBasic> Controls { get; set; } = new List<ControlBasic>();

        /// <summary>
        /// The name of the picture dialog's picture drawn behind the page.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string backgroundPic { get; set; }

        [JsonIgnore]
        public string PicName
        {
            get { return backgroundPic; }
            set { backgroundPic = value; }
        }

        /// <summary>
        /// The next and previous page's names and the text of a page in a module of
        /// PageShowControl, which makes such pages of its own.
        /// </summary>
        [JsonIgnore]
        public string NextPage { get; set; }

        [JsonIgnore]
        public string Before { get; set; }

        [JsonIgnore]
        public string PageText { get; set; }

        /// <summary>
        /// The widgets as the picture dialog walks them; a page is always in use.
        /// </summary>
        [JsonIgnore]
        public List<ControlBasic> baseVisuals
        {
            get { return Controls; }
        }

        [JsonIgnore]
        public bool enable
        {
            get { return true; }
        }

        [JsonIgnore]
        public bool Modified { get; set; }

        /// <summary>
        /// Where the page list shows the thumbnail and the name.
        /// </summary>
        [JsonIgnore]
        public Rectangle RectangleBounds { get; set; }

        [JsonIgnore]
        public Rectangle NameRectangleBounds { get; set; }

        /// <summary>
        /// The last thumbnail made by HBF_UIChooseManageForm.UpdateThumb, if any.
        /// </summary>
        [JsonIgnore]
        public Bitmap Thumb { get; set; }

        // The selection and the z-order are kept by the page itself.
        [JsonIgnore]
        public ATKPageUIList SelectionManager
        {
            get { return this; }
        }

        [JsonIgnore]
        public ATKPageUIList LayoutController
        {
            get { return this; }
        }

        /// <summary>
        /// A page read from a page file is its own design root.
        /// </summary>
        [JsonIgnore]
        public ATKPageUIList RootComponent
        {
            get { return this; }
        }

        /// <summary>
        /// The selected widgets in the order they were selected.
        /// </summary>
        [JsonIgnore]
        public List<ControlBasic> SelectedControls
        {
            get { return Controls.Where(c => c.Selected).OrderBy(c => c.SelectOrder).ToList(); }
        }

        /// <summary>
        /// The page that the emulator shows.
        /// </summary>
        [JsonIgnore]
        public ATKPageUIList curUIList
        {
            get { return this; }
        }

        // The page also renders its widgets, under the names the font panel uses.
        [JsonIgnore]
        public ATKPageUIList eater
        {
            get { return this; }
        }

        [JsonIgnore]
        public ATKPageUIList objRenderer
        {
            get { return this; }
        }

        [JsonIgnore]
        public List<ControlBasic> wid_list
        {
            get { return Controls; }
        }

        /// <summary>
        /// The page's attribute values by name.
        /// </summary>
        [JsonIgnore]
        public Dictionary<AttributeName, AttributeValues> attribute_obj { get; } = new Dictionary<AttributeName, AttributeValues>();

        [JsonIgnore]
        public ControlBasic[] Child
        {
            get { return Controls.ToArray(); }
        }

        /// <summary>
        /// The widget of the given name, or null.
        /// </summary>
        public ControlBasic GetObj(string name)
        {
            return Controls.Find(c => c.Name == name);
        }

        /// <summary>
        /// Puts the widget above all others; the z-order is numbered again from 0.
        /// </summary>
        public void LayoutTop(ControlBasic control)
        {
            control.ZIndex = int.MaxValue;
            Renumber();
        }

        /// <summary>
        /// Puts the widget below all others; the z-order is numbered again from 0.
        /// </summary>
        public void LayoutBottom(ControlBasic control)
        {
            control.ZIndex = int.MinValue;
            Renumber();
        }

        private void Renumber()
        {
            int z = 0;
            foreach (ControlBasic c in Controls.OrderBy(c => c.ZIndex).ToList())
            {
                c.ZIndex = z++;
            }
        }

        /// <summary>
        /// Draws the page at the given scale: its background, then each widget in z-order as a
        /// rectangle with its type and name; selected widgets are framed in blue.
        /// </summary>
        public void Draw(Graphics g, float scale, Font font)
        {
            g.FillRectangle(Brushes.White, 0, 0, size.Width * scale, size.Height * scale);
            foreach (ControlBasic c in Controls.OrderBy(c => c.ZIndex))
            {
                RectangleF r = new RectangleF(c.Left * scale, c.Top * scale, c.Width * scale, c.Height * scale);
                g.FillRectangle(Brushes.AliceBlue, r);
                Image picture = c.PictureID != 0 ? t_Pic.FindPic(c.PictureID)?.Img : null;
                if (picture != null)
                {
                    g.DrawImage(picture, r);
                }
                Pen pen = c.Selected ? Pens.Blue : c.MouseOver ? Pens.Orange : Pens.Gray;
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                g.DrawString(c.Type + " " + c.Name, font, Brushes.Black, r);
            }
        }

        /// <summary>
        /// Draws the thumbnail in RectangleBounds, with the page's number in its corner.
        /// </summary>
        public void DrawThumb(Graphics g, PageStyle style, int id)
        {
            Rectangle r = RectangleBounds;
            Bitmap thumb = Thumb;
            if (thumb != null)
            {
                g.DrawImage(thumb, r);
            }
            else if (size.Width > 0)
            {
                var state = g.Save();
                g.SetClip(r);
                g.TranslateTransform(r.X, r.Y);
                Draw(g, r.Width / (float)size.Width, style.ThumbFont);
                g.Restore(state);
            }
            g.DrawString(id.ToString(), style.ThumbFont, Brushes.Gray, r.X + 2, r.Y + 2);
        }
    }
}
