/*
 * Draws and hit-tests an 88x88 cross-shaped hint control with four arms around a middle square,
 * painted over the dockinghintcenter bitmap. CalculateElementPosition maps the cursor onto the
 * hard-coded shapes, stores the part under it in _element and repaints when that part changes.
 * OnPaint outlines that part, and GetPopRectangle turns the same _element into a screen rectangle,
 * halving the target bounds for a side. Set OverDockContainer and OverDockForm before calling
 * these methods: both feed GetPopRectangle, and a container whose parent is a FloatingForm forces
 * the Inner choice.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.DockLib.Properties;

namespace Draterio.Windows.Forms.v1.DockLib {
    internal class PopUpControlCenter : PopControlBase
    {

        /// <summary>
        /// Stays null unless components are added; Dispose releases it only when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region Field
        /// <summary>
        /// When set, GetPopRectangle measures from this container's client area in screen
        /// coordinates instead of the passed rectangle; a FloatingForm parent pins the choice to
        /// Inner.
        /// </summary>
        private DLDockContainer _dockContainer;
        /// <summary>
        /// Only checked for null: when set, an Inner choice makes GetPopRectangle return
        /// Rectangle.Empty.
        /// </summary>
        private Control _dockForm;
        /// <summary>
        /// Part under the cursor, written by CalculateElementPosition or the Element setter and
        /// read by OnPaint and GetPopRectangle; None means outside the shape.
        /// </summary>
        private CenterPopElement _element;
        #endregion
        #region Dispose
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// The 88x88 size is the extent that every hard-coded point list below assumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PopUpControlCenter
            // 
            this.BackgroundImage = Resources.dockinghintcenter;
            this.BorderColor = System.Drawing.Color.White;
            this.Name = "PopUpControlCenter";
            this.Size = new System.Drawing.Size(88, 88);
            this.ResumeLayout(false);

        }
        #endregion
        #region Properties
        /// <summary>
        /// Setting this skips hit-testing and, unlike CalculateElementPosition, does not call
        /// Invalidate.
        /// </summary>
        internal CenterPopElement Element
        {
            get { return _element; }
            set { _element = value; }
        }
        public Control OverDockForm
        {
            get { return _dockForm; }
            set { _dockForm = value; }
        }
        public DLDockContainer OverDockContainer
        {
            get { return _dockContainer; }
            set { _dockContainer = value; }
        }
        #endregion
        #region Constructor
        public PopUpControlCenter()
        {
            InitializeComponent();
            // A transparent BackColor is accepted only once this style is on, so the order of
            // these two lines matters.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            // The window region is the 16-point outline from GetRegionPoints, so drawing and mouse
            // input outside the cross are clipped.
            GraphicsPath gp = new GraphicsPath();
            gp.AddLines(this.GetRegionPoints().ToArray());
            this.Region = new Region(gp);
            gp.Dispose();
        }
        #endregion
        #region Events
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color outlineColor = Color.FromArgb(65, 112, 202);
            // An empty FilterColor keeps the default blue outline.
            if (FilterColor != Color.Empty) outlineColor = FilterColor;
            Brush brush = new SolidBrush(Color.Transparent);
            g.FillRectangle(brush, ClientRectangle);
            brush.Dispose();
            Pen pen = new Pen(outlineColor);
            // Each side case draws three edges through that arm's border points A-B-C-D and leaves
            // the edge facing the middle open.
            switch (_element)
            {
                case CenterPopElement.Top:
                    g.DrawLines(pen, this.GetTopBorder().ToArray());
                    break;
                case CenterPopElement.Bottom:
                    g.DrawLines(pen, this.GetBottomBorder().ToArray());
                    break;
                case CenterPopElement.Left:
                    g.DrawLines(pen, this.GetLeftBorder().ToArray());
                    break;
                case CenterPopElement.Right:
                    g.DrawLines(pen, this.GetRightBorder().ToArray());
                    break;
                case CenterPopElement.Inner:
                    // Inner joins the last point of each arm to the first point of the next arm,
                    // for example (22,29) to (29,22), giving four short diagonals around the
                    // middle square.
                    g.DrawLine(pen, GetLeftBorder()[3], GetTopBorder()[0]);
                    g.DrawLine(pen, GetTopBorder()[3], GetRightBorder()[0]);
                    g.DrawLine(pen, GetRightBorder()[3], GetBottomBorder()[0]);
                    g.DrawLine(pen, GetBottomBorder()[3], GetLeftBorder()[0]);
                    break;
                default:
                    break;
            }
            pen.Dispose();
        }
        #endregion
        #region Internal Method
        internal void CalculateElementPosition()
        {
            // Cursor.Position is in screen coordinates, so it is mapped to client space before it
            // is tested against the fixed shapes.
            Point testPoint = PointToClient(Cursor.Position);
            CenterPopElement last = _element;
            // The whole outline is tested first. Inside it the arms are tried in the order top,
            // bottom, left, right, and the first hit wins. The hit-test arms reach further inward
            // than the drawn borders: for example (40,25) counts as Top, because the top data ends
            // at y 27 while the border ends at y 22.
            if (GetAllPath().IsVisible(testPoint))
            {
                if (GetTopPath().IsVisible(testPoint))
                {
                    _element = CenterPopElement.Top;
                }
                else if (GetBottomPath().IsVisible(testPoint))
                {
                    _element = CenterPopElement.Bottom;
                }
                else if (GetLeftPath().IsVisible(testPoint))
                {
                    _element = CenterPopElement.Left;
                }
                else if (GetRightPath().IsVisible(testPoint))
                {
                    _element = CenterPopElement.Right;
                }
                else
                {
                    _element = CenterPopElement.Inner;
                }
            }
            else
            {
                _element = CenterPopElement.None;
            }
            // This override also replaces None, so a cursor outside the shape still yields Inner.
            if ((_dockContainer != null) && (_dockContainer.Parent is FloatingForm))
            {
                _element = CenterPopElement.Inner;
            }
            // Repainting only on a change keeps repeated calls with the same result from
            // redrawing.
            if (last != _element) Invalidate();
        }

        internal Rectangle GetPopRectangle(Rectangle formClientRectangle)
        {
            // Example for Bottom: a 400x300 rectangle at (100,50) becomes height 150 with Y
            // 50+150=200. Integer halving drops an odd pixel, so a height of 301 gives 150.
            Rectangle rect = (_dockContainer != null) ? _dockContainer.RectangleToScreen(_dockContainer.ClientRectangle) : formClientRectangle;
            switch (_element)
            {
                case CenterPopElement.Top:
                    rect.Height = rect.Height / 2;
                    break;
                case CenterPopElement.Bottom:
                    rect.Height = rect.Height / 2;
                    rect.Y = rect.Y + rect.Height;
                    break;
                case CenterPopElement.Left:
                    rect.Width = rect.Width / 2;
                    break;
                case CenterPopElement.Right:
                    rect.Width = rect.Width / 2;
                    rect.X = rect.X + rect.Width;
                    break;
                case CenterPopElement.Inner:
                    // Inner keeps the full rectangle unless a dock form is set; the None/default
                    // case also keeps it unchanged.
                    if (_dockForm != null)
                    {
                        rect = Rectangle.Empty;
                    }
                    break;
                default:
                    break;
            }
            // Checked after the switch, so a FloatingForm parent always gets the container's full
            // screen bounds, ignoring both the halving and Rectangle.Empty.
            if ((_dockContainer != null) && (_dockContainer.Parent is FloatingForm))
            {
                return _dockContainer.RectangleToScreen(_dockContainer.ClientRectangle);
            }
            return rect;
        }

        internal bool IsSelected()
        {
            // Same whole-shape test as the first step of CalculateElementPosition, but it neither
            // changes _element nor repaints.
            using (GraphicsPath MyPath = GetAllPath())
                return MyPath.IsVisible(PointToClient(Cursor.Position));
        }
        #endregion

        /// <summary>
        /// Outer outline of the cross, 16 points walked left, top, right, bottom; used for both the
        /// window Region and the whole-shape hit test.
        /// </summary>
        private List<Point> GetRegionPoints()
        {
            List<Point> list = new List<Point>();
            list.AddRange(GetLeftPoints());
            list.AddRange(GetTopPoints());
            list.AddRange(GetRightPoints());
            list.AddRange(GetBottomPoints());
            return list;
        }

        /// <summary>
        /// Each *Points list is one arm's outline in client pixels, ordered A-B-C-D so that D of
        /// one arm links to A of the next across a corner, for example (22,29) to (29,22).
        /// </summary>
        private List<Point> GetLeftPoints()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(23, 58);
            Point B = new Point(0, 58);
            Point C = new Point(0, 29);
            Point D = new Point(22, 29);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetTopPoints()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(29, 22);
            Point B = new Point(29, 0);
            Point C = new Point(58, 0);
            Point D = new Point(58, 22);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetRightPoints()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(65, 29);
            Point B = new Point(88, 29);
            Point C = new Point(88, 58);
            Point D = new Point(64, 58);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetBottomPoints()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(58, 64);
            Point B = new Point(58, 88);
            Point C = new Point(29, 88);
            Point D = new Point(29, 65);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetRegionData()
        {
            List<Point> list = new List<Point>();
            list.AddRange(GetLeftPoints());
            list.AddRange(GetTopPoints());
            list.AddRange(GetRightPoints());
            list.AddRange(GetBottomPoints());
            return list;
        }

        /// <summary>
        /// The *Data lists are the hit-test arms: left spans x 0-27, right x 60-88, top y 0-27 and
        /// bottom y 60-88. The rest of the outline, roughly 27-60 on both axes, is what
        /// CalculateElementPosition reports as Inner.
        /// </summary>
        private List<Point> GetLeftData()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(27, 58);
            Point B = new Point(0, 58);
            Point C = new Point(0, 29);
            Point D = new Point(27, 29);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetTopData()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(29, 27);
            Point B = new Point(29, 0);
            Point C = new Point(58, 0);
            Point D = new Point(58, 27);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetRightData()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(60, 29);
            Point B = new Point(88, 29);
            Point C = new Point(88, 58);
            Point D = new Point(60, 58);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetBottomData()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(58, 60);
            Point B = new Point(58, 88);
            Point C = new Point(29, 88);
            Point D = new Point(29, 60);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }
        
        /// <summary>
        /// The *Border lists are the drawn outlines, with the far right and bottom edges pulled in
        /// to 87 and 57 so a one-pixel pen stays inside the 0-87 client area.
        /// </summary>
        private List<Point> GetLeftBorder()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(22, 57);
            Point B = new Point(0, 57);
            Point C = new Point(0, 29);
            Point D = new Point(22, 29);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetTopBorder()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(29, 22);
            Point B = new Point(29, 0);
            Point C = new Point(57, 0);
            Point D = new Point(57, 22);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetRightBorder()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(64, 29);
            Point B = new Point(87, 29);
            Point C = new Point(87, 57);
            Point D = new Point(64, 57);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        private List<Point> GetBottomBorder()
        {
            List<Point> points = new List<Point>();
            Point A = new Point(57, 64);
            Point B = new Point(57, 87);
            Point C = new Point(29, 87);
            Point D = new Point(29, 64);
            points.Add(A);
            points.Add(B);
            points.Add(C);
            points.Add(D);
            return points;
        }

        /// <summary>
        /// Each path method returns a new GraphicsPath built from the matching *Data arm;
        /// CalculateElementPosition tests these with IsVisible.
        /// </summary>
        private GraphicsPath GetTopPath()
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(GetTopData().ToArray());
            gp.CloseFigure();
            return gp;
        }

        private GraphicsPath GetBottomPath()
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(GetBottomData().ToArray());
            gp.CloseFigure();
            return gp;
        }

        private GraphicsPath GetLeftPath()
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(GetLeftData().ToArray());
            gp.CloseFigure();
            return gp;
        }

        private GraphicsPath GetRightPath()
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(GetRightData().ToArray());
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// Uses the visible region outline rather than the *Data arms, so the whole-shape test
        /// matches the window Region exactly.
        /// </summary>
        private GraphicsPath GetAllPath()
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(GetRegionPoints().ToArray());
            gp.CloseFigure();
            return gp;
        }
    }
}
