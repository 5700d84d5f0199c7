/*
 * Shows the pictures of the currently chosen library in a dockable panel, as large or small
 * thumbnails in a grid or as 18-pixel list rows, with a custom vertical scroll bar, and lets the
 * user add, delete, replace, compress and re-import them. Each paint first runs CalculateCoord,
 * which gives every PicModel a Bounds for the current mode and width and sizes the scroll bar.
 * DrawFrame then draws each picture, and the drawing methods rewrite Bounds into scrolled
 * on-screen coordinates. The mouse handlers hit-test those Bounds to set the hover index, the
 * outlined index and the PicModel.Select flags, and the menu and button actions read those flags.
 * Library edits update picList and then call 变更状态_图片 with ProTree.SelectLib. Save_FormClose writes
 * picList through t_Pic and leaves the field null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro;
using HMI.MyControl;
using HMI.Module;
using ZenneTro.ResourceManage;
using HMI.Configuration;
using ZenneTro.ProjectInfo;
using System.ComponentModel.Design;
using System.IO;
using Microsoft.Win32;

namespace HMI.From.ResourcesForm
{
	public partial class ShowPicForm : DockContent
	{
		/// <summary>
		/// Vertical scroll offset in pixels, copied from the scroll bar. Every paint subtracts it
		/// from each picture's layout y.
		/// </summary>
		private int _scrollValue;

		/// <summary>
		/// Content height minus client height. The scroll bar is shown and given this as Maximum
		/// only while the value is positive.
		/// </summary>
		private int _scrollMaxValue;

		/// <summary>
		/// Total layout height of all pictures. Minus the scroll offset, it is also the height of
		/// the outline frame that limits mouse hit tests.
		/// </summary>
		private int _maxHeight;

		private int _maxWidth;

		/// <summary>
		/// Step of one grid row or one list row in pixels. It is passed on as the mouse-wheel step.
		/// </summary>
		private int _lineHeight;

		/// <summary>
		/// Cell size for the current mode, set by CalculateCoord: 400×400 for big, 120×120 for
		/// small, 400×18 for list.
		/// </summary>
		private int _width;

		private int _height;

		/// <summary>
		/// Extra height under each grid cell for the picture name, 25 px.
		/// </summary>
		private int _imgInfoHeight;

		/// <summary>
		/// Gap between grid cells. The same gap is also left above the first row.
		/// </summary>
		private int _l_interval;

		/// <summary>
		/// Together with _endIndex, the half-open range [_startIndex, _endIndex) that the mouse hit
		/// tests walk. DrawFrame resets it to the whole list on each paint.
		/// </summary>
		private int _startIndex;

		private int _endIndex;

		/// <summary>
		/// Index of the picture under the pointer, drawn with mouseMovePen. It becomes -1 after the
		/// pointer leaves the panel.
		/// </summary>
		private int _mouseSelectIndex;

		/// <summary>
		/// Index of the picture outlined as selected and handed on by a double-click. It starts at
		/// 0 and is separate from the PicModel.Select flags that the actions read.
		/// </summary>
		private int _selectIndex;

		private SolidBrush imgInfoBgBrush;

		private SolidBrush imgNameBrush;

		/// <summary>
		/// Centred horizontally and aligned to the bottom. It is used for thumbnail names and the
		/// no-image text.
		/// </summary>
		private StringFormat sf;

		private Pen defPen;

		private Pen selPen;

		private Pen mouseMovePen;

		/// <summary>
		/// Pictures of the current library in display order. NewProject replaces the list and
		/// Save_FormClose sets it to null.
		/// </summary>
		private List<PicModel> picList;

		private MainFrom mainForm;

		private ProjectManage project;

		private PicShowModel showModel;

		/// <summary>
		/// When true, thumbnails are drawn from each PicModel.Img. Otherwise each paint loads the
		/// file at PicModel.Path.
		/// </summary>
		private bool isRes;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Every mouse action is ignored while the selected library is "DeviceS".
			if (!(ProTree.SelectLib == "DeviceS"))
			{
				if (e.Button == MouseButtons.Left)
				{
					MouseDown_Left(e);
				}
				else
				{
					// Any button other than the left one comes here, the middle button included.
					MouseDown_Right(e);
				}
				Invalidate();
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			// Double-click only acts when the panel is docked, whether or not the scroll bar is
			// shown. The selected picture is then handed to the control selector.
			if (!(ProTree.SelectLib == "DeviceS") && !IsFloat)
			{
				MainFrom.FormControlSelect.AddPic(_selectIndex);
				mainForm.ShowRightMenuForm(2);
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Clearing the hover index removes the hover outline at the next paint.
			_mouseSelectIndex = -1;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Move events reported at exactly (0,0) are ignored.
			if (!e.X.Equals(0) || !e.Y.Equals(0))
			{
				// The range is the last paint's. The list may have shrunk since (another library
				// chosen, pictures deleted), so the walk stops at its end.
				for (int i = _startIndex; i < Math.Min(_endIndex, picList.Count); i++)
				{
					Rectangle bounds = picList[i].Bounds;
					if (!bounds.Contains(e.X, e.Y))
					{
						continue;
					}
					// Only this line sets the hover index. Moving over a gap keeps the last
					// hovered picture until OnMouseLeave clears it.
					_mouseSelectIndex = i;
					string path = picList[i].Path;
					// For the common and native libraries the tooltip path is rebuilt from the
					// library name. FileInfo.Length throws if that file does not exist.
					if (ProTree.SelectLib.Equals("CommonPic"))
					{
						path = project.ProjectFilePath + "ResManage\\CommonPic\\" + picList[i].Name;
					}
					else if (ProTree.SelectLib.Equals("NativePic"))
					{
						path = Application.StartupPath + "\\ResManage\\PublicResource\\NativePic\\" + picList[i].Name;
					}
					FileInfo fileInfo = new FileInfo(path);
					string tip = $"{picList[i].Name} \n路径：{path}\n尺寸：{picList[i].Width}X{picList[i].Height}\n大小：{AlarmSomeControl.FormatSize(fileInfo.Length.ToString())}";
					// When ToolTip returns true, the loop ends without the inner Focus and
					// Invalidate calls. The two calls after the loop still run.
					if (ToolTipPro.ToolTip(this, bounds, tip, e.Location))
					{
						break;
					}
					base.Focus();
					Invalidate();
					break;
				}
				Invalidate();
				base.Focus();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// The repaint reruns CalculateCoord, so the number of columns follows the new width.
			Invalidate();
		}

		private void MouseDown_Left(MouseEventArgs e)
		{
			// Keyboard focus moves to one of two controls on MainFrom.FormControlSelect, chosen by
			// whether the library is "CommonPic".
			if (ProTree.SelectLib.Equals("CommonPic"))
			{
				MainFrom.FormControlSelect.FlexControl.Focus();
			}
			else
			{
				MainFrom.FormControlSelect.MEthernetIPControl.Focus();
			}
			// Clicks count only inside the frame that DrawFrame outlines. It starts at x = 2, is
			// 20 px narrower while the scroll bar shows, and is _maxHeight − _scrollValue tall. An
			// empty list ignores every click.
			Rectangle frame = new Rectangle(2, 0, myScrollBar_Pic.Visible ? (Width - 20) : Width, _maxHeight - _scrollValue);
			if (!frame.Contains(e.X, e.Y) || !(picList.Count > 0))
			{
				return;
			}
			int selectIndex = 0;
			// GetSelect returns 0 when no picture or one picture is flagged, and 1 when two or
			// more are.
			int result = GetSelect(ref selectIndex);
			if (result == 0)
			{
				// With at most one flagged picture, a click moves only the outline index. The
				// Select flags stay as they are.
				for (int i = _startIndex; i < _endIndex; i++)
				{
					Rectangle bounds = picList[i].Bounds;
					if (bounds.Contains(e.X, e.Y))
					{
						_selectIndex = i;
						break;
					}
				}
				if (_selectIndex >= picList.Count || _selectIndex <= 0)
				{
					return;
				}
			}
			else
			{
				if (result != 1)
				{
					return;
				}
				// With several flagged pictures, Ctrl alone toggles the clicked picture's flag.
				// Any other click clears all flags and flags only the clicked picture. Clicking
				// the picture at selectIndex, the last flagged one GetSelect found, leaves every
				// flag as it is. ModifierKeys is compared for equality, so Ctrl+Shift counts as a
				// plain click.
				for (int j = _startIndex; j < _endIndex; j++)
				{
					Rectangle bounds = picList[j].Bounds;
					if (!bounds.Contains(e.X, e.Y))
					{
						continue;
					}
					if (j != selectIndex)
					{
						if (ModifierKeys == Keys.Control)
						{
							picList[j].Select = !picList[j].Select;
						}
						else
						{
							AllCancleSelect();
							picList[j].Select = true;
						}
					}
					_selectIndex = j;
					break;
				}
			}
		}

		private void MouseDown_Right(MouseEventArgs e)
		{
			Rectangle frame = new Rectangle(2, 0, myScrollBar_Pic.Visible ? (Width - 20) : Width, _maxHeight - _scrollValue);
			if (!frame.Contains(e.X, e.Y))
			{
				return;
			}
			// Delete and Replace are hidden unless the click lands on a picture. The menu still
			// opens on empty space inside the frame.
			删除图片ToolStripMenuItem.Available = false;
			替换ToolStripMenuItem.Available = false;
			if (picList.Count > 0)
			{
				for (int i = _startIndex; i < _endIndex; i++)
				{
					Rectangle bounds = picList[i].Bounds;
					if (bounds.Contains(e.X, e.Y))
					{
						// The hit picture is flagged without clearing the others, so a right-click
						// adds to an existing multi-selection.
						picList[i].Select = true;
						updatePicProperty(this, picList[i]);
						删除图片ToolStripMenuItem.Available = true;
						替换ToolStripMenuItem.Available = true;
						break;
					}
				}
			}
			menu_MouseRight.Show(Cursor.Position);
		}

		private void Pic_MouseWheelEvent(object sender, MouseEventArgs e)
		{
			// The scroll step passed along is one row height (_lineHeight).
			ScrollBarMouseWheel(_lineHeight, e.Delta);
		}

		private void myScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// Only the offset is stored here. Layout and drawing apply it at the next paint.
			_scrollValue = myScrollBar_Pic.Value;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.CompositingQuality = CompositingQuality.HighQuality;
			g.InterpolationMode = InterpolationMode.High;
			g.Clear(BackColor);
			// Layout is recomputed on every paint, so a change of width, mode or list takes effect
			// without any other call. Every mode then goes through DrawFrame, which picks the
			// drawing method for that mode.
			CalculateCoord();
			switch (showModel)
			{
			case PicShowModel.Big:
				DrawFrame(g);
				break;
			case PicShowModel.Small:
				DrawFrame(g);
				break;
			default:
				DrawFrame(g);
				break;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			Graphics g = e.Graphics;
			g.Clear(BackColor);
		}

		/// <summary>
		/// Sets the cell size for the mode before the layout method uses it. Any other value of
		/// showModel leaves the sizes and Bounds as they were.
		/// </summary>
		private void CalculateCoord()
		{
			switch (showModel)
			{
			case PicShowModel.Big:
				_height = 400;
				_width = 400;
				CalculateCoord_Big();
				break;
			case PicShowModel.Small:
				_height = 120;
				_width = 120;
				CalculateCoord_Small();
				break;
			case PicShowModel.List:
				_height = 18;
				_width = 400;
				CalculateCoord_List();
				break;
			}
		}

		private void CalculateCoord_Big()
		{
			int col = 0;
			int row = 0;
			_imgInfoHeight = 25;
			// 108 / _width is integer division and gives 0 for both 120 and 400. So columns is
			// Width / _width, with a minimum of 1. Example: Width 900 in big mode gives 2 columns.
			int columns = Math.Max((base.Width - 108 / _width) / _width, 1);
			// Leftover width split into columns + 1 gaps. Example: (900 − 800) / 3 = 33 px.
			_l_interval = (base.Width - columns * _width) / (columns + 1);
			// With the 33 px gap from the example above, left = (33 − 20) / 2 = 6. The first cell
			// then starts at x = 8 and the second at 6 + 433 + 2 = 441.
			int left = (_l_interval - 20) / 2;
			for (int i = 0; i < picList.Count; i++)
			{
				if (picList.Count > 0)
				{
					// Cells fill from left to right, and the last cell of a row moves row on and
					// resets col. Example with 2 columns: index 0 is at col 0, row 0. Index 1 is
					// at col 1 and then ends the row. Index 2 is at col 0, row 1, at y = 33 + 458
					// = 491.
					if ((i + 1) % columns == 0)
					{
						picList[i].Bounds = new Rectangle(left + col * (_width + _l_interval) + 2, _l_interval + row * (_height + _imgInfoHeight + _l_interval), _width, _height + _imgInfoHeight);
						row++;
						col = 0;
					}
					else
					{
						picList[i].Bounds = new Rectangle(left + col * (_width + _l_interval) + 2, _l_interval + row * (_height + _imgInfoHeight + _l_interval), _width, _height + _imgInfoHeight);
						col++;
					}
				}
			}
			// Example with 2 columns, a 33 px gap and a 425 px cell height: 4 pictures give (2 +
			// 2)·33 + 2·425 = 982. 5 pictures give 3·33 + 3·425 = 1374.
			_maxHeight = ((picList.Count % columns == 0) ? ((picList.Count / columns + 2) * _l_interval + picList.Count / columns * (_height + _imgInfoHeight)) : ((picList.Count / columns + 1) * _l_interval + (picList.Count / columns + 1) * (_height + _imgInfoHeight)));
			_lineHeight = _height + _imgInfoHeight + _l_interval;
			// The bar shows only when the content is taller than the panel, and LargeChange is one
			// client height. Hiding the bar resets the offset to 0.
			_scrollMaxValue = _maxHeight - base.Height;
			if (_scrollMaxValue > 0)
			{
				myScrollBar_Pic.Visible = true;
				myScrollBar_Pic.Maximum = _scrollMaxValue;
				myScrollBar_Pic.LargeChange = base.Height;
			}
			else
			{
				myScrollBar_Pic.Visible = false;
				_scrollValue = 0;
			}
			// On an empty list picList[0] throws. The empty catch then leaves _startIndex,
			// _endIndex and the heights computed above unchanged.
			try
			{
				int top = picList[0].Bounds.Y - _scrollValue;
				int lastTop = picList[picList.Count - 1].Bounds.Y - _scrollValue;
				if (lastTop <= base.Height)
				{
					int rest = picList.Count % columns;
					_startIndex = 0;
					// Both arms equal picList.Count; for example, 5 pictures in 2 columns give 2·2
					// + 1 = 5. The height is then recomputed as whole rows, e.g. 3 rows give 3·425
					// + 3·33 = 1374.
					_endIndex = (rest != 0) ? (columns * (picList.Count / columns) + rest) : (columns * (picList.Count / columns));
					int rows = (int)Math.Ceiling((double)_endIndex / columns);
					_maxHeight = rows * (_height + _imgInfoHeight) + rows * _l_interval;
					_lineHeight = _height + _imgInfoHeight + _l_interval;
					_scrollMaxValue = _maxHeight - base.Height;
				}
				else
				{
					// The start comes from the last picture whose scrolled top is at or above 0,
					// stepped back by columns − 1. The end is the picture covering the bottom edge
					// plus columns + 1, capped at the list count.
					for (int j = 0; j < picList.Count; j++)
					{
						top = picList[j].Bounds.Y - _scrollValue;
						if (top <= 0)
						{
							_startIndex = j - columns + 1;
						}
					}
					for (int k = _startIndex; k < picList.Count; k++)
					{
						Rectangle bounds = picList[k].Bounds;
						if (bounds.Contains(0, base.Height + _scrollValue - 1))
						{
							_endIndex = k + columns + 1;
							break;
						}
					}
					if (_endIndex > picList.Count)
					{
						_endIndex = picList.Count;
					}
				}
			}
			catch
			{
			}
		}

		private void CalculateCoord_Small()
		{
			int col = 0;
			int row = 0;
			_imgInfoHeight = 25;
			// Uses the same grid arithmetic as big mode with 120 px cells. Width 900 gives 7
			// columns and gaps of (900 − 840) / 8 = 7 px.
			int columns = Math.Max((base.Width - 108 / _width) / _width, 1);
			_l_interval = (base.Width - columns * _width) / (columns + 1);
			int left = (_l_interval - 20) / 2;
			for (int i = 0; i < picList.Count; i++)
			{
				if (picList.Count > 0)
				{
					if ((i + 1) % columns == 0)
					{
						picList[i].Bounds = new Rectangle(left + col * (_width + _l_interval) + 2, _l_interval + row * (_height + _imgInfoHeight + _l_interval), _width, _height + _imgInfoHeight);
						row++;
						col = 0;
					}
					else
					{
						picList[i].Bounds = new Rectangle(left + col * (_width + _l_interval) + 2, _l_interval + row * (_height + _imgInfoHeight + _l_interval), _width, _height + _imgInfoHeight);
						col++;
					}
				}
			}
			_maxHeight = ((picList.Count % columns == 0) ? ((picList.Count / columns + 2) * _l_interval + picList.Count / columns * (_height + _imgInfoHeight)) : ((picList.Count / columns + 1) * _l_interval + (picList.Count / columns + 1) * (_height + _imgInfoHeight)));
			_lineHeight = _height + _imgInfoHeight + _l_interval;
			_scrollMaxValue = _maxHeight - base.Height;
			if (_scrollMaxValue > 0)
			{
				myScrollBar_Pic.Visible = true;
				myScrollBar_Pic.Maximum = _scrollMaxValue;
				myScrollBar_Pic.LargeChange = base.Height;
			}
			else
			{
				myScrollBar_Pic.Visible = false;
				_scrollValue = 0;
			}
			try
			{
				int top = picList[0].Bounds.Y - _scrollValue;
				int lastTop = picList[picList.Count - 1].Bounds.Y - _scrollValue;
				if (lastTop <= base.Height)
				{
					int rest = picList.Count % columns;
					_startIndex = 0;
					_endIndex = (rest != 0) ? (columns * (picList.Count / columns) + rest) : (columns * (picList.Count / columns));
					int rows = (int)Math.Ceiling((double)_endIndex / columns);
					_maxHeight = rows * (_height + _imgInfoHeight) + rows * _l_interval;
					_lineHeight = _height + _imgInfoHeight + _l_interval;
					_scrollMaxValue = _maxHeight - base.Height;
				}
				else
				{
					for (int j = 0; j < picList.Count; j++)
					{
						top = picList[j].Bounds.Y - _scrollValue;
						if (top <= 0)
						{
							_startIndex = j - columns + 1;
						}
					}
					for (int k = _startIndex; k < picList.Count; k++)
					{
						Rectangle bounds = picList[k].Bounds;
						if (bounds.Contains(0, base.Height + _scrollValue - 1))
						{
							_endIndex = k + columns + 1;
							break;
						}
					}
					if (_endIndex > picList.Count)
					{
						_endIndex = picList.Count;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Gives each picture one 18 px row at x = 2 across the full width. Example: 30 pictures in
		/// a 400 px panel give 540 px of content, a scroll Maximum of 140 and a LargeChange of 400.
		/// </summary>
		private void CalculateCoord_List()
		{
			_height = 18;
			_maxHeight = picList.Count * _height;
			_scrollMaxValue = _maxHeight - base.Height;
			if (_scrollMaxValue > 0)
			{
				myScrollBar_Pic.Visible = true;
				myScrollBar_Pic.Maximum = _scrollMaxValue;
				myScrollBar_Pic.LargeChange = base.Height;
			}
			else
			{
				myScrollBar_Pic.Visible = false;
			}
			for (int i = 0; i < picList.Count; i++)
			{
				picList[i].Bounds = new Rectangle(2, i * _height, base.Width, _height);
			}
			try
			{
				int lastTop = picList[picList.Count - 1].Bounds.Y - _scrollValue;
				if (lastTop <= base.Height)
				{
					_startIndex = 0;
					// Here _endIndex equals picList.Count, and the height grows by one extra row:
					// 10 pictures go from 180 to 198.
					_endIndex = (_maxHeight / _height);
					_maxHeight = _height * (_endIndex + 1);
					_scrollMaxValue = _maxHeight - base.Height;
				}
				else
				{
					for (int j = 0; j < picList.Count; j++)
					{
						int top = picList[j].Bounds.Y - _scrollValue;
						if (top <= 0)
						{
							// The start is the last row whose scrolled top is at or above 0. The
							// end is one past the row that covers the bottom edge.
							_startIndex = j;
						}
					}
					for (int k = _startIndex; k < picList.Count; k++)
					{
						Rectangle bounds = picList[k].Bounds;
						if (bounds.Contains(0, base.Height + _scrollValue - 1))
						{
							_endIndex = k + 1;
							break;
						}
					}
					if (_endIndex >= picList.Count)
					{
						_endIndex = picList.Count;
					}
				}
			}
			catch
			{
			}
		}

		private void DrawFrame(Graphics g)
		{
			// This outline matches the frame used by the mouse hit tests.
			g.DrawRectangle(defPen, 2, 0, myScrollBar_Pic.Visible ? (base.Width - 20) : base.Width, _maxHeight - _scrollValue);
			if (picList.Count > 0)
			{
				// The range is reset, so every picture is drawn on each paint. The mouse hit tests
				// then walk this reset range.
				_startIndex = 0;
				_endIndex = picList.Count;
				for (int i = _startIndex; i < _endIndex; i++)
				{
					switch (showModel)
					{
					// Big and small modes both go to DrawPic_Big, which reads showModel to size
					// its image box.
					case PicShowModel.Big:
						DrawPic_Big(g, picList[i], i);
						break;
					case PicShowModel.Small:
						DrawPic_Big(g, picList[i], i);
						break;
					case PicShowModel.List:
						DrawPic_List(g, picList[i], i);
						break;
					}
				}
			}
		}

		private void DrawPic(Graphics g)
		{
			// Works like DrawFrame, but draws only the range left by the layout methods.
			g.DrawRectangle(defPen, 2, 0, myScrollBar_Pic.Visible ? (base.Width - 20) : base.Width, _maxHeight - _scrollValue);
			if (picList.Count <= 0)
			{
				return;
			}
			for (int i = _startIndex; i < _endIndex; i++)
			{
				switch (showModel)
				{
				case PicShowModel.Big:
					DrawPic_Big(g, picList[i], i);
					break;
				case PicShowModel.Small:
					DrawPic_Big(g, picList[i], i);
					break;
				case PicShowModel.List:
					DrawPic_List(g, picList[i], i);
					break;
				}
			}
		}

		private void DrawPic_Big(Graphics g, PicModel pic, int index)
		{
			int x = pic.Bounds.X;
			int y = pic.Bounds.Y - _scrollValue;
			// A hovered picture that is also the outlined one gets selPen, and a hovered picture
			// alone gets mouseMovePen. The outline uses the layout Bounds with _imgInfoHeight
			// added to its height.
			if (index == _mouseSelectIndex)
			{
				if (index == _selectIndex)
				{
					g.DrawRectangle(selPen, pic.Bounds.X, pic.Bounds.Y - _scrollValue, pic.Bounds.Width, pic.Bounds.Height + _imgInfoHeight);
				}
				else
				{
					g.DrawRectangle(mouseMovePen, pic.Bounds.X, pic.Bounds.Y - _scrollValue, pic.Bounds.Width, pic.Bounds.Height + _imgInfoHeight);
				}
			}
			else if (index == _selectIndex)
			{
				g.DrawRectangle(selPen, pic.Bounds.X, pic.Bounds.Y - _scrollValue, pic.Bounds.Width, pic.Bounds.Height + _imgInfoHeight);
			}
			if (isRes)
			{
				if (pic.Img != null)
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.InterpolationMode = InterpolationMode.High;
					g.CompositingQuality = CompositingQuality.HighQuality;
					// SourceCopy stays set on g for the rest of this paint, including the name
					// text drawn afterwards.
					g.CompositingMode = CompositingMode.SourceCopy;
					// The image box is 200×160 in big mode and 80×60 in small mode, inset 2 px
					// right and 4 px down. Bounds then shrinks to this box plus 10 px and moves to
					// scrolled coordinates: 202×174 for big and 82×74 for small. The mouse
					// handlers hit-test against this.
					Rectangle rectangle = new Rectangle(x + 2, y + 4, showModel == PicShowModel.Big ? 200 : 80, showModel == PicShowModel.Big ? 160 : 60);
					pic.Bounds = new Rectangle(x, y, rectangle.Right - x, rectangle.Bottom - y + 10);
					if (showModel == PicShowModel.Big)
					{
						// Images larger than the box are scaled by GetImgRect and centred. Smaller
						// ones are drawn at natural size and centred. Example: a 400×200 image in
						// the big box becomes 200×100, drawn at x + 2, y + 31.
						if (pic.Img.Width > rectangle.Width || pic.Img.Height > rectangle.Height)
						{
							Rectangle destRect = GetImgRect(rectangle, pic.Img);
							int width = destRect.Width;
							rectangle = new Rectangle(x + (rectangle.Width - width) / 2 + 2, y + (160 - destRect.Height) / 2 + 1, width, destRect.Height);
							g.DrawImage(pic.Img, rectangle, new Rectangle(0, 0, pic.Img.Width, pic.Img.Height), GraphicsUnit.Pixel);
						}
						else
						{
							Rectangle rectangle2 = new Rectangle(x + (200 - pic.Img.Width) / 2 + 2, y + (160 - pic.Img.Height) / 2 + 1, pic.Img.Width, pic.Img.Height);
							g.DrawImage(pic.Img, rectangle2, new Rectangle(0, 0, pic.Img.Width, pic.Img.Height), GraphicsUnit.Pixel);
						}
					}
					else
					{
						if (pic.Img.Width > rectangle.Width || pic.Img.Height > rectangle.Height)
						{
							Rectangle destRect2 = GetImgRect(rectangle, pic.Img);
							int width2 = destRect2.Width;
							rectangle = new Rectangle(x + (rectangle.Width - width2) / 2 + 2, y + (60 - destRect2.Height) / 2 + 1, width2, destRect2.Height);
							g.DrawImage(pic.Img, rectangle, new Rectangle(0, 0, pic.Img.Width, pic.Img.Height), GraphicsUnit.Pixel);
						}
						else
						{
							Rectangle rectangle3 = new Rectangle(x + (80 - pic.Img.Width) / 2 + 2, y + (_height - pic.Img.Height) / 2 + 1, pic.Img.Width, pic.Img.Height);
							g.DrawImage(pic.Img, rectangle3, new Rectangle(0, 0, pic.Img.Width, pic.Img.Height), GraphicsUnit.Pixel);
						}
					}
				}
				else
				{
					g.DrawString("No\nImage", new Font(Font.FontFamily, 9f, FontStyle.Bold), imgNameBrush, pic.Bounds, sf);
				}
			}
			else if (File.Exists(pic.Path))
			{
				// Image.FromFile keeps the file open until the image is disposed. The using block
				// releases it once drawing is done.
				using (Image image = Image.FromFile(pic.Path))
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.InterpolationMode = InterpolationMode.High;
					g.CompositingQuality = CompositingQuality.HighQuality;
					g.CompositingMode = CompositingMode.SourceCopy;
					Rectangle rectangle5 = new Rectangle(x + 2, y + 4, showModel == PicShowModel.Big ? 200 : 80, showModel == PicShowModel.Big ? 160 : 60);
					pic.Bounds = new Rectangle(x, y, rectangle5.Right - x, rectangle5.Bottom - y + 10);
					if (showModel == PicShowModel.Big)
					{
						if (image.Width > rectangle5.Width || image.Height > rectangle5.Height)
						{
							Rectangle destRect3 = GetImgRect(rectangle5, image);
							int width3 = destRect3.Width;
							rectangle5 = new Rectangle(x + (rectangle5.Width - width3) / 2 + 2, y + (160 - destRect3.Height) / 2 + 1, width3, destRect3.Height);
							g.DrawImage(image, rectangle5, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
						}
						else
						{
							Rectangle rectangle6 = new Rectangle(x + (200 - image.Width) / 2 + 2, y + (160 - image.Height) / 2 + 1, image.Width, image.Height);
							g.DrawImage(image, rectangle6, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
						}
					}
					else
					{
						if (image.Width > rectangle5.Width || image.Height > rectangle5.Height)
						{
							Rectangle destRect4 = GetImgRect(rectangle5, image);
							int width4 = destRect4.Width;
							rectangle5 = new Rectangle(x + (rectangle5.Width - width4) / 2 + 2, y + (60 - destRect4.Height) / 2 + 1, width4, destRect4.Height);
							g.DrawImage(image, rectangle5, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
						}
						else
						{
							Rectangle rectangle7 = new Rectangle(x + (80 - image.Width) / 2 + 2, y + (_height - image.Height) / 2 + 1, image.Width, image.Height);
							g.DrawImage(image, rectangle7, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
						}
					}
				}
			}
			else
			{
				g.DrawString("No\nImage", new Font(Font.FontFamily, 9f, FontStyle.Bold), imgNameBrush, pic.Bounds, sf);
			}
			// The name sits in the bottom 25 px of the Bounds set above, centred and
			// bottom-aligned by sf.
			g.DrawString(pic.Name, new Font(Font.FontFamily, 9f), imgNameBrush, new RectangleF(pic.Bounds.X, y + pic.Bounds.Height - 25, pic.Bounds.Width, 25f), sf);
		}

		private void DrawPic_List(Graphics g, PicModel pic, int index)
		{
			int x = pic.Bounds.X;
			int y = pic.Bounds.Y - _scrollValue;
			// Rows with an even index get a grey background. The selected row is filled over it in
			// LightSteelBlue.
			if (index % 2 == 0)
			{
				g.FillRectangle(imgInfoBgBrush, new Rectangle(x, y, (myScrollBar_Pic.Visible ? (base.Width - 20) : base.Width) - 2, pic.Bounds.Height));
			}
			if (index == _mouseSelectIndex)
			{
				g.DrawRectangle(mouseMovePen, pic.Bounds.X, pic.Bounds.Y - _scrollValue, pic.Bounds.Width, pic.Bounds.Height);
			}
			if (index == _selectIndex)
			{
				g.FillRectangle(Brushes.LightSteelBlue, new Rectangle(pic.Bounds.X, pic.Bounds.Y - _scrollValue, (myScrollBar_Pic.Visible ? (base.Width - 20) : base.Width) - 2, pic.Bounds.Height));
			}
			if (File.Exists(pic.Path))
			{
				using (Image image = Image.FromFile(pic.Path))
				{
					// The icon is always stretched to 16×16, whatever its aspect ratio.
					g.DrawImage(image, x + 1, y + 1, 16, 16);
				}
			}
			// Columns: the name at +18 with width 130, then the pixel size at +142 with width 62,
			// then two fixed literal strings at +206 and at +506.
			RectangleF layoutRectangle = new RectangleF(pic.Bounds.X + 18, pic.Bounds.Y - _scrollValue + 1, 140 - 10, _height);
			RectangleF layoutRectangle2 = new RectangleF(pic.Bounds.X + 2 + 140, pic.Bounds.Y - _scrollValue + 1, 62f, _height);
			RectangleF layoutRectangle3 = new RectangleF(pic.Bounds.X + 4 + 140 + 62, pic.Bounds.Y - _scrollValue + 1, 300f, _height);
			RectangleF layoutRectangle4 = new RectangleF(pic.Bounds.X + 506, pic.Bounds.Y - _scrollValue + 1, 38f, _height);
			g.DrawString(pic.Name, new Font(Font.FontFamily, 9f), imgNameBrush, layoutRectangle);
			g.DrawString(pic.Width + "X" + pic.Height, new Font(Font.FontFamily, 9f), imgNameBrush, layoutRectangle2);
			g.DrawString("E:/U80", new Font(Font.FontFamily, 9f), imgNameBrush, layoutRectangle3);
			g.DrawString("0", new Font(Font.FontFamily, 9f), imgNameBrush, layoutRectangle4);
			// As in DrawPic_Big, Bounds is left in scrolled (on-screen) coordinates for the mouse
			// hit tests.
			pic.Bounds = new Rectangle(x, y, pic.Bounds.Width, pic.Bounds.Height);
		}

		/// <summary>
		/// Fits img into destRect, keeping its aspect ratio and destRect's position. Scale factors
		/// within 0.001 of 1 keep the natural size, equal factors fill the box, and otherwise the
		/// smaller factor wins. Example: 400×200 into 200×160 gives scaleX 0.5 and scaleY 0.8, so
		/// width 200 and height floor(200/400·200) = 100.
		/// </summary>
		private Rectangle GetImgRect(Rectangle destRect, Image img)
		{
			int width = img.Width;
			int height = img.Height;
			double scaleX = (float)destRect.Width / (float)img.Width;
			double scaleY = (float)destRect.Height / (float)img.Height;
			if (Math.Abs(scaleX - 1.0) < 0.001 && Math.Abs(scaleY - 1.0) < 0.001)
			{
				width = img.Width;
				height = img.Height;
			}
			else if (Math.Abs(scaleX - scaleY) < 0.001)
			{
				width = destRect.Width;
				height = destRect.Height;
			}
			else if (scaleY > scaleX)
			{
				width = destRect.Width;
				height = Convert.ToInt32(Math.Floor((float)width / (float)img.Width * (float)img.Height));
			}
			else
			{
				height = destRect.Height;
				width = Convert.ToInt32(Math.Floor((float)height / (float)img.Height * (float)img.Width));
			}
			return new Rectangle(destRect.X, destRect.Y, width, height);
		}

		/// <summary>
		/// A form built with this constructor draws from the PicModel.Img of each picture.
		/// </summary>
		public ShowPicForm(MainFrom main)
			: this(main, isRes: true)
		{
		}

		/// <summary>
		/// isRes and showModel are set before InitializeComponent. The scroll bar's ValueChanged is
		/// wired here, and the three check marks mirror the saved mode.
		/// </summary>
		public ShowPicForm(MainFrom main, bool isRes = true)
		{
			this.isRes = isRes;
			showModel = MyConfig.PicShowModel;
			RightToLeftLayout = false;
			InitializeComponent();
			mainForm = main;
			picList = new List<PicModel>();
			sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Far;
			defPen = new Pen(Color.Gray, 1f);
			selPen = new Pen(Color.DodgerBlue, 1f);
			mouseMovePen = new Pen(Color.DeepSkyBlue, 1f);
			imgInfoBgBrush = new SolidBrush(Color.FromArgb(204, 204, 204));
			imgNameBrush = new SolidBrush(Color.FromArgb(75, 175, 224));
			myScrollBar_Pic.ValueChanged += myScrollBar_ValueChanged;
			大图ToolStripMenuItem.Checked = showModel == PicShowModel.Big;
			小图ToolStripMenuItem.Checked = showModel == PicShowModel.Small;
			列表ToolStripMenuItem.Checked = showModel == PicShowModel.List;
		}

		private void 大图ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Big mode applies only in the "ResManage" or "DeviceImg" library. Like the other two
			// modes, it is stored in MyConfig.PicShowModel and the three check marks are
			// re-synced.
			if (ProTree.SelectLib.Equals("ResManage") || ProTree.SelectLib.Equals("DeviceImg"))
			{
				showModel = PicShowModel.Big;
				MyConfig.PicShowModel = showModel;
				大图ToolStripMenuItem.Checked = showModel == PicShowModel.Big;
				小图ToolStripMenuItem.Checked = showModel == PicShowModel.Small;
				列表ToolStripMenuItem.Checked = showModel == PicShowModel.List;
				Invalidate();
			}
		}

		private void 小图ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Small mode is chosen only when isRes is true, in any library.
			if (isRes)
			{
				showModel = PicShowModel.Small;
				MyConfig.PicShowModel = showModel;
				大图ToolStripMenuItem.Checked = showModel == PicShowModel.Big;
				小图ToolStripMenuItem.Checked = showModel == PicShowModel.Small;
				列表ToolStripMenuItem.Checked = showModel == PicShowModel.List;
				Invalidate();
			}
		}

		private void 列表ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// List mode is applied in every library.
			showModel = PicShowModel.List;
			MyConfig.PicShowModel = showModel;
			大图ToolStripMenuItem.Checked = showModel == PicShowModel.Big;
			小图ToolStripMenuItem.Checked = showModel == PicShowModel.Small;
			列表ToolStripMenuItem.Checked = showModel == PicShowModel.List;
			Invalidate();
		}

		private void 添加图片ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddPic();
		}

		private void 删除图片ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Delete();
		}

		private void 全部删除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DelALL();
		}

		private void AllCancleSelect()
		{
			// Clears only the Select flags. _selectIndex and its outline stay where they are.
			foreach (PicModel pic in picList)
			{
				pic.Select = false;
			}
		}

		private void AddPic()
		{
			// Images.AddImgFile supplies the chosen paths. A null or empty result adds nothing and
			// makes no status call.
			string[] files = Images.AddImgFile();
			if (files == null || files.Length <= 0)
			{
				return;
			}
			for (int i = 0; i < files.Length; i++)
			{
				// A new ID is requested for every chosen file, also for files later skipped by
				// answering No.
				PicModel picModel = new PicModel { PicID = GetNewPicID() };
				// Names are compared exactly and case-sensitively. A new name is copied to the
				// library path from LibFile, overwriting any file there, and its pixel size is
				// read from the copy.
				if (picList.Find((PicModel f) => f.Name.Equals(new FileInfo(files[i]).Name)) == null)
				{
					picModel.Name = new FileInfo(files[i]).Name;
					picModel.Path = LibFile(picModel.Name);
					FileInfo fileInfo = new FileInfo(files[i]).CopyTo(picModel.Path, overwrite: true);
					if (fileInfo != null)
					{
						// The copy is opened inside using, so the file is released before ResImg
						// reads it.
						using (Image image = Image.FromFile(picModel.Path))
						{
							picModel.Name = fileInfo.Name;
							picModel.Path = fileInfo.FullName;
							picModel.Width = image.Width;
							picModel.Height = image.Height;
						}
						picModel.Img = new MagicLibResource().ResImg(picModel.Path, new Size(picModel.Width, picModel.Height));
						picList.Add(picModel);
						Invalidate();
					}
				}
				else if (MessageBox.Show(mainForm, "检测到已存在相同文件名的图片文件，是否替换？", "温馨提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// On Yes, the first picture with the same name in t_Pic.GetAllPicFiles() is
					// removed from picList. The file is copied over the library path and added
					// with the new ID, and here the size is read from the source file.
					foreach (PicModel allPicFile in t_Pic.GetAllPicFiles())
					{
						if (allPicFile.Name.Equals(new FileInfo(files[i]).Name))
						{
							picList.Remove(allPicFile);
							break;
						}
					}
					picModel.Name = new FileInfo(files[i]).Name;
					picModel.Path = LibFile(picModel.Name);
					new FileInfo(files[i]).CopyTo(picModel.Path, overwrite: true);
					using (Image image2 = Image.FromFile(files[i]))
					{
						picModel.Name = new FileInfo(files[i]).Name;
						picModel.Width = image2.Width;
						picModel.Height = image2.Height;
					}
					picModel.Img = new MagicLibResource().ResImg(picModel.Path, new Size(picModel.Width, picModel.Height));
					picList.Add(picModel);
					Invalidate();
				}
			}
			// The status call runs once after all files, even when every file was skipped.
			变更状态_图片(ProTree.SelectLib);
		}

		private void Delete()
		{
			List<PicModel> removed = new List<PicModel>();
			// Each selected picture for which PropertyForm reports no "PictureID" reference is
			// removed. Without a PropertyForm, every selected picture counts as unreferenced.
			foreach (PicModel picFile in t_Pic.GetAllPicFiles())
			{
				if (picFile.Select)
				{
					int refCount = 0;
					if (MainFrom.PropertyForm != null)
					{
						refCount = MainFrom.PropertyForm.GetReferenceNum("PictureID", picFile.PicID.ToString());
					}
					if (refCount <= 0)
					{
						picList.Remove(picFile);
						removed.Add(picFile);
						continue;
					}
					// The first referenced picture ends the call. Pictures removed before it stay
					// out of picList, their files stay on disk, and the status call below does not
					// run.
					mainForm.Show("请检查,所选图片有被引用!请先删除相关引用再删除图片!", "提示");
					// The hovered picture's properties are refreshed if it is flagged.
					if (-1 < _mouseSelectIndex && _mouseSelectIndex < picList.Count)
					{
						Invalidate();
						PicModel hovered = picList[_mouseSelectIndex];
						if (hovered.Select)
						{
							updatePicProperty(this, hovered);
						}
					}
					Invalidate();
					return;
				}
			}
			变更状态_图片(ProTree.SelectLib);
			// The files of the pictures removed in the loop are deleted. Any delete error is
			// swallowed.
			foreach (PicModel picModel in removed.Where(f => File.Exists(f.Path)))
			{
				try
				{
					File.Delete(picModel.Path);
					picModel.Img = null;
				}
				catch
				{
				}
			}
		}

		private void DelALL()
		{
			bool referenced = false;
			List<PicModel> removed = new List<PicModel>();
			if (picList.Count <= 0)
			{
				return;
			}
			// Covers every picture in picList, selected or not. Referenced pictures are skipped
			// and only raise the flag for the message.
			for (int i = 0; i < picList.Count; i++)
			{
				int refCount = 0;
				if (MainFrom.PropertyForm != null)
				{
					refCount = MainFrom.PropertyForm.GetReferenceNum("PictureID", picList[i].PicID.ToString());
				}
				if (refCount > 0)
				{
					referenced = true;
					continue;
				}
				// Files are deleted inside the loop, while list entries are removed only
				// afterwards. Removing them during the indexed loop would shift the indices still
				// to be visited.
				removed.Add(picList[i]);
				FileInfo fileInfo = new FileInfo(picList[i].Path);
				if (fileInfo.Exists)
				{
					fileInfo.Delete();
				}
			}
			// When every picture is referenced, nothing is removed and the method returns with no
			// message and no status call.
			if (removed.Count <= 0)
			{
				return;
			}
			foreach (PicModel pic in removed)
			{
				picList.Remove(pic);
			}
			变更状态_图片(ProTree.SelectLib);
			if (referenced)
			{
				mainForm.Show("请检查,部分选中图片有被引用!请先删除相关引用再删除图片!", "提示");
			}
			if (-1 < _mouseSelectIndex && _mouseSelectIndex < picList.Count)
			{
				Invalidate();
				PicModel picModel = picList[_mouseSelectIndex];
				if (picModel.Select)
				{
					updatePicProperty(this, picModel);
				}
			}
			Invalidate();
		}

		private int GetNewPicID()
		{
			// Without a PropertyForm the seed 100000000 is returned as it is. Otherwise the seed
			// is passed as a string to GetSortPicIDByInt and that result is returned.
			int result = 100000000;
			if (MainFrom.PropertyForm != null)
			{
				result = MainFrom.PropertyForm.GetSortPicIDByInt(result.ToString());
			}
			return result;
		}

		/// <summary>
		/// Example: flags at 2 and 5 give a return of 1 with index 5. A flag only at 3 gives 0 with
		/// index 3. No flags give 0 and leave index unchanged.
		/// </summary>
		private int GetSelect(ref int index)
		{
			int count = 0;
			for (int i = 0; i < picList.Count; i++)
			{
				if (picList[i].Select)
				{
					count++;
					index = i;
					if (count > 1)
					{
						return 1;
					}
				}
			}
			return 0;
		}

		public void NewProject(ProjectManage project)
		{
			// Acts only when a different ProjectManage instance is passed. The list is then
			// emptied, the mode reset to Big and the check marks synced, but MyConfig is not
			// updated.
			if (this.project != project)
			{
				this.project = project;
				picList = new List<PicModel>();
				showModel = PicShowModel.Big;
				大图ToolStripMenuItem.Checked = showModel == PicShowModel.Big;
				小图ToolStripMenuItem.Checked = showModel == PicShowModel.Small;
				列表ToolStripMenuItem.Checked = showModel == PicShowModel.List;
			}
		}

		public void Save_FormClose()
		{
			// With pictures present, the mode is stored, the list saved through
			// t_Pic.SaveAllPicFiles and picList set to null before the tree images update. An
			// empty or null list saves nothing. picList stays null until NewProject receives a
			// different project.
			if (picList != null && picList.Count > 0)
			{
				MyConfig.PicShowModel = showModel;
				t_Pic.SaveAllPicFiles(picList);
				picList = null;
				ES_Tree.UpdateTreeNodeImage(mainForm.tv_pro, mainForm.tabProperty);
			}
		}

		private void btn_Add_Click(object sender, EventArgs e)
		{
			AddPic();
		}

		private void btn_Del_Click(object sender, EventArgs e)
		{
			Delete();
		}

		private void btn_Replace_Click(object sender, EventArgs e)
		{
			// Single-file picker limited to five image extensions.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.FilterIndex = 0;
			openFileDialog.Multiselect = false;
			openFileDialog.Title = "添加图片";
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Filter = ("图片(*.gif,*.jpg,*.png,*.jpeg,*.bmp)|*.gif;*.jpg;*.png;*.jpeg;*.bmp");

			DialogResult dialogResult = openFileDialog.ShowDialog();

			if (dialogResult == DialogResult.OK)
			{
				PicModel picModel = new PicModel();
				PicModel oldPic = null;
				// The target is the first selected picture in t_Pic.GetAllPicFiles(). It is looked
				// up after the dialog, so the file is chosen before the missing selection is
				// reported.
				foreach (PicModel picFile in t_Pic.GetAllPicFiles())
				{
					if (picFile.Select)
					{
						oldPic = picFile;
						break;
					}
				}
				if (oldPic == null)
				{
					mainForm.Show("请选一个图片!", "提示");
					return;
				}
				picModel.Name = new FileInfo(openFileDialog.FileName).Name;
				picModel.Path = LibFile(picModel.Name);
				// The new file is copied to the library path for its own name, overwriting any
				// file there. The old picture's file is left in place.
				FileInfo fileInfo = new FileInfo(openFileDialog.FileName).CopyTo(picModel.Path, overwrite: true);
				if (fileInfo != null)
				{
					using (Image image = Image.FromFile(picModel.Path))
					{
						picModel.Name = fileInfo.Name;
						picModel.Path = fileInfo.FullName;
						picModel.Width = image.Width;
						picModel.Height = image.Height;
					}
					picModel.Img = new MagicLibResource().ResImg(picModel.Path, new Size(picModel.Width, picModel.Height));
					// Keeping the old PicID lets properties that store this ID as PictureID
					// resolve to the new picture. The new picture takes the picList slot of the
					// entry with that ID.
					picModel.PicID = oldPic.PicID;
					int index = picList.FindIndex((PicModel f) => f.PicID == oldPic.PicID);
					picList[index] = picModel;
					Invalidate();
				}
				if (MainFrom.PropertyForm != null)
				{
					// The menu is shown when there is no selector or it holds no controls.
					if (MainFrom.FormControlSelect == null || MainFrom.FormControlSelect.AllControl.Count <= 0)
					{
						mainForm.ShowRightMenu();
					}
				}
				变更状态_图片(ProTree.SelectLib);
			}
		}

		private void btn_AllDel_Click(object sender, EventArgs e)
		{
			// Only this button asks for confirmation. The context-menu item calls DelALL directly.
			if (mainForm.Show("删除不会影响正在使用的图片，请检查是否有图片正在使用!\n\n是否确定删除?", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				DelALL();
			}
		}

		private void 设置压缩质量ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Compression acts only in "ResManage" and with exactly one flagged picture. None or
			// several flagged pictures give a message instead.
			if (ProTree.SelectLib.Equals("ResManage"))
			{
				PicModel selectPic = null;
				int count = 0;
				if (picList.Any())
				{
					for (int i = 0; i < picList.Count; i++)
					{
						PicModel picModel = picList[i];
						if (picModel.Select)
						{
							selectPic = picModel;
							count++;
						}
					}
				}
				if (selectPic == null)
				{
					mainForm.Show("请至少选择一个图片！", "提示");
				}
				else if (count == 1)
				{
					ComPressForm comPressForm = new ComPressForm();
					comPressForm.SetPicModel(selectPic);
					// Proceeds on OK when the dialog returns an empty path or a path that differs
					// from the current one, ignoring case. For example, "a.png" against "A.PNG"
					// counts as unchanged.
					if ((comPressForm.ShowDialog() == DialogResult.OK) && (string.IsNullOrEmpty(comPressForm.SelectNewPath) || !(selectPic.Path.ToUpper() == comPressForm.SelectNewPath.ToUpper())))
					{
						if (string.IsNullOrEmpty(comPressForm.SelectNewPath))
						{
							// The selected picture's path is cleared, and so is the path of every
							// unselected picture with the same name.
							selectPic.Path = "";
							PicModel[] sameName = picList.FindAll((PicModel f) => f.Name == selectPic.Name).ToArray();
							foreach (PicModel other in sameName)
							{
								if (!other.Select)
								{
									picList[picList.IndexOf(other)].Path = selectPic.Path;
								}
							}
						}
						else
						{
							// The new path is set on the selected picture and copied to every
							// unselected picture with the same name.
							selectPic.Path = comPressForm.SelectNewPath;
							PicModel[] sameName = picList.FindAll((PicModel f) => f.Name == selectPic.Name).ToArray();
							foreach (PicModel other in sameName)
							{
								if (!other.Select)
								{
									picList[picList.IndexOf(other)].Path = selectPic.Path;
								}
							}
						}
						变更状态_图片(ProTree.SelectLib);
						Invalidate();
					}
				}
				else
				{
					mainForm.Show("只能选中一个图片进行压缩操作！", "提示");
				}
			}
		}

		private void btn_reset_size_Click(object sender, EventArgs e)
		{
			// Needs the "ResManage" library and exactly one flagged picture, like the compression
			// action.
			if (ProTree.SelectLib.Equals("ResManage"))
			{
				PicModel picModel = null;
				int count = 0;
				if (picList.Any())
				{
					for (int i = 0; i < picList.Count; i++)
					{
						PicModel pic = picList[i];
						if (pic.Select)
						{
							picModel = pic;
							count++;
						}
					}
				}
				if (picModel == null)
				{
					mainForm.Show("请选一个图片!", "提示");
					return;
				}
				if (count == 1)
				{
					ResetPicSize(picModel);
					Invalidate();
					// Status call with true and the literal "{0}".
					mainForm.Set_States(true, "{0}");
					return;
				}
				mainForm.Show("只能选中一个图片进行重新导入尺寸操作!", "提示");
			}
		}

		private void ResetPicSize(PicModel pic)
		{
			// Sets Width and Height to the file's pixel size. The display size and Img are left
			// alone, and using releases the file.
			using (Image image = Image.FromFile(pic.Path))
			{
				pic.Width = image.Width;
				pic.Height = image.Height;
			}
		}

		private void btn_ResetLoad_Click(object sender, EventArgs e)
		{
			if (ProTree.SelectLib.Equals("ResManage"))
			{
				PicModel picModel = null;
				int count = 0;
				if (picList.Any())
				{
					for (int i = 0; i < picList.Count; i++)
					{
						PicModel pic = picList[i];
						if (pic.Select)
						{
							picModel = pic;
							count++;
						}
					}
				}
				if (picModel == null)
				{
					mainForm.Show("请选择一个图片！", "提示");
					return;
				}
				if (count == 1)
				{
					if (mainForm.Show("重新布局，可能会导致图片变形，是否确定重新导入?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						if (!string.IsNullOrEmpty(picModel.Path))
						{
							// The old display size is kept before Width and Height are overwritten
							// with the file's size.
							int imageWidth = picModel.ImageWidth;
							int imageHeight = picModel.ImageHeight;
							using (Image image = Image.FromFile(picModel.Path))
							{
								picModel.Width = image.Width;
								picModel.Height = image.Height;
							}
							double ratio = 0.0;
							// Landscape case: the display width is set to the file width and the
							// height is scaled to keep the aspect ratio. Example: a 300×150
							// display with a 600×400 file gives ratio 2 and a 600×300 display. A
							// square display size takes neither branch and keeps its size.
							if (imageWidth > imageHeight)
							{
								if (imageWidth > picModel.Width)
								{
									ratio = (double)picModel.ImageWidth / (double)picModel.Width;
									picModel.ImageWidth = picModel.Width;
									picModel.ImageHeight = Convert.ToInt32((double)picModel.ImageHeight / ratio);
								}
								else if (picModel.Width > imageWidth)
								{
									ratio = (double)picModel.Width / (double)picModel.ImageWidth;
									picModel.ImageWidth = picModel.Width;
									picModel.ImageHeight = Convert.ToInt32((double)picModel.ImageHeight * ratio);
								}
								else if (picModel.Width == imageWidth)
								{
									picModel.ImageWidth = picModel.Width;
								}
							}
							else if (imageWidth < imageHeight)
							{
								// Portrait case mirrors the landscape one. Example: a 100×200
								// display with a 300×150 file gives ratio 200/150 ≈ 1.33, height
								// 150 and width Convert.ToInt32(100 / 1.333) = 75.
								if (imageHeight > picModel.Height)
								{
									ratio = (double)picModel.ImageHeight / (double)picModel.Height;
									picModel.ImageHeight = picModel.Height;
									picModel.ImageWidth = Convert.ToInt32((double)picModel.ImageWidth / ratio);
								}
								else if (picModel.Height > imageHeight)
								{
									ratio = (double)picModel.Height / (double)picModel.ImageHeight;
									picModel.ImageHeight = picModel.Height;
									picModel.ImageWidth = Convert.ToInt32((double)picModel.ImageWidth * ratio);
								}
								else if (picModel.Height == imageHeight)
								{
									picModel.ImageHeight = picModel.Height;
								}
							}
							// Img is rebuilt at the new display size. An empty Path skips the
							// rebuild, but the panel is still repainted.
							picModel.Img = new MagicLibResource().ResImg(picModel.Path, new Size(picModel.ImageWidth, picModel.ImageHeight));
						}
						Invalidate();
					}
				}
				else
				{
					mainForm.Show("只能选中一个图片进行重新导入!", "提示");
				}
			}
		}
	}
}
