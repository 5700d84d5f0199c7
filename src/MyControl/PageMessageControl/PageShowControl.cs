/*
 * A picture-and-text control that sizes itself from a page model. SetPicShowModel rebuilds the
 * private PageList from the model's pages, then collects the current page and its next and
 * previous neighbours. It applies SetImage to each in reverse order, so the current page's
 * dimensions are applied last. SetImage looks a page up by name in PageList and takes its width
 * and height, or a default size if the name is absent. P_bef and TxtColor only store values.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenneTro.ZenneTroPage;

namespace HMI.MyControl.PageMessageControl
{

    internal class PageShowControl:ShowPicAndTxt
    {
        public PageShowControl()
        {
            
        }

        //记录上次位置
        private Point p_bef = new Point();

        public Point P_bef
        {
            get { return p_bef; }
            set { p_bef = value; }
        }

        //字体颜色
        private Color _txtColor=Color.White;

        public Color TxtColor
        {
            get { return _txtColor; }
            set { _txtColor = value; }
        }

        //记录图片路径 页面名称now-next-before
        private List<ATKPageUIList> PageList=new List<ATKPageUIList>();

        /// <summary>
        /// 设置控件大小
        /// </summary>
        /// <param name="page"></param>
        public  void SetImage(ATKPageUIList page)
        {
            // Find returns the first entry with a matching name, so with duplicate names the
            // earlier entry's size wins.
            var listedPage= PageList.Find(delegate(ATKPageUIList ap){
                 return ap.Name == page.Name;
            });

            if (listedPage != null)
            {
                    if (listedPage.Width != null)
                        if (listedPage.Height != null)
                            this.Size = new Size(listedPage.Width, listedPage.Height);
            }
            else
            {
                    // Fallback when the name is not in PageList: 100 wide, 50 high.
                    this.Size = new Size(100, 50);
            }
        }

        /// <summary>
        /// 设置模块内容
        /// </summary>
        /// <param name="model">模块</param>
        /// <param name="width">宽度</param>
        public void SetPicShowModel(PicShowModel model,int width)
        {
            // Each new model resets the remembered position to the origin.
            this.P_bef=new Point(0,0);
            var list = new List<ATKPageUIList>();
            // Clearing first means PageList holds only the pages of the latest model, with no
            // entries left over from earlier calls.
            PageList.Clear();
            foreach (var page in model.Leave)
            {
                var newPage = new ATKPageUIList();
                newPage.Name = page.EnName;
                newPage.NextPage = page.NextName;
                newPage.Before = page.BeforeName;
                newPage.Height = page.Height;
                newPage.Width = page.Width;
                newPage.PageText = page.PageText;
                PageList.Add(newPage);
            }
            //当前页
            var now= PageList.Find(delegate(ATKPageUIList ap) {
                return ap.Name == model.Enname;
            });
            // The current page's width is overridden by the width argument rather than taken from
            // the model's page entry.
            now.PicName = model.BackImage;
            now.Width = width;
            list.Add(now);

            //寻找未完成列表中该模块的下一页 放入list中
            if (!string.IsNullOrWhiteSpace(now.NextPage))
            {
                var next = PageList.Find(delegate(ATKPageUIList ap) {
                    return ap.Name == now.NextPage;
                });
                list.Add(next);
            }

            //寻找本模块的上一个模块 放入list中
            if (!string.IsNullOrWhiteSpace(now.Before))
            {
                var before = PageList.Find(delegate(ATKPageUIList ap) {
                    return ap.Name == now.Before;
                });

                list.Add(before);
            }

            // The list is built as [now, next, before]; reversed it becomes [before, next, now].
            // SetImage resizes the control on each pass, so the final size is the current page's,
            // e.g. width 300 from the argument and that page's own height.
            list.Reverse();
            foreach (var page in list)
            {
                this.SetImage(page);
            }
        }

        public void SetText(string txt)
        {
            this.ShowText = txt;
        }

        /// <summary>
        /// With no call to the base method, VisibleChanged handlers are not raised when visibility
        /// changes.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
         

        }

    }
}
