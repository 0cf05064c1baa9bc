/*
 * Draws a chart control that plots series polylines against stacked mesh bar areas, horizontal
 * rebar segments, vertical marker lines and optional rulers, scaled so the largest value fits with
 * 10% headroom. Refresh renders every layer into an off-screen bitmap and copies it to the
 * control, and both the Paint and Resize handlers go through it. Positions pass through
 * WorldToDisplay and DisplayToWorld, whose scales are recomputed from the data and the control
 * size on each call. Mouse moves inside the plotting area raise DiagramMouseMove with the pointer
 * position and each series' value at that X, then draw a crosshair straight onto the screen,
 * erasing the previous one with pixel strips copied from the bitmap. The lists given to the
 * constructor are held by reference, so the scale calculation can change the N values in the
 * caller's mesh objects.
 */
using NorreLia.Common.Geometry;
using NorreLia.Geometry;
using NorreLia.UserInterface.myDiagram;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Point = NorreLia.Geometry.Point;


namespace NorreLia.UserInterface
{
    public class ZValue : UserControl
    {
        private List<Rebar> _rebar;
        private List<MyRebarMesh> _mesh;
        private List<Series> _series;
        private List<SpecialX> _specialX;
        /// <summary>
        /// Screen surface of the control, taken anew by each Refresh; DrawCrosshair draws on it
        /// directly, so crosshair lines never reach the bitmap.
        /// </summary>
        private Graphics Graphics;
        /// <summary>
        /// Off-screen image of the whole control as last rendered; because it never holds a
        /// crosshair, its pixels serve as the background for erasing one.
        /// </summary>
        private Bitmap bitmap;
        public Color CrosshairColor;
        private int _unit;
        private Ruler _ruler;
        private Color _drawingBackColor;
        private Point _position;
        private Size _drawingSize;
        private Margins _drawingMargins;
        private Point _origin;
        private bool _drawingBorder;
        private Color _drawingBorderColor;
        /// <summary>
        /// When false, a click draws the crosshair once and sets it back to true; the constructor
        /// starts it at true.
        /// </summary>
        private bool _drawingClicked;
        /// <summary>
        /// One-pixel column and row cut from bitmap at the last crosshair; null tells DrawCrosshair
        /// there is nothing valid to paste back.
        /// </summary>
        private Bitmap underLine;
        private Bitmap underLineHorizontal;
        /// <summary>
        /// Display positions the saved strips were cut from, so they can be pasted back at the same
        /// spot.
        /// </summary>
        PointF previousPoint;
        PointF previousPointHorizontal;
        private IContainer components = null;
        private System.Windows.Forms.Label title;

        /// <summary>
        /// Starts with empty lists so the scale properties and Refresh simply iterate nothing when
        /// no data is given.
        /// </summary>
        public ZValue()
        {
            _rebar = new List<Rebar>();
            _mesh = new List<MyRebarMesh>();
            _series = new List<Series>();
            _specialX = new List<SpecialX>();
            _position = new Point();
            _origin = new Point(0, 0);
            _drawingBorder = true;
            _drawingClicked = true;
            CrosshairColor = Color.Yellow;
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the given lists themselves rather than copies, so items the caller adds later
        /// appear on the next Refresh.
        /// </summary>
        public ZValue(List<MyRebarMesh> mesh, List<Series> series, List<Rebar> rebar, List<SpecialX> specialX)
            : this()
        {
            _mesh = mesh;
            _series = series;
            _rebar = rebar;
            _specialX = specialX;
        }

        /// <summary>
        /// Draws a vertical line at the pointer's world X on the screen, then erases the previous
        /// crosshair position and saves fresh strips for the next call.
        /// </summary>
        private void DrawCrosshair(Point xy)
        {
            // VScale is infinite when YMax is 0, for example with no series and no rebars, and no
            // pixel position can be computed then.
            if (!(double.IsInfinity(VScale)))
            {
                Graphics.DrawLine(new Pen(CrosshairColor), WorldToDisplay(new Point(xy.X, 0)), WorldToDisplay(new Point(xy.X, YMax)));
                // After Refresh or Resize no strip is saved, so only placeholders are made and
                // nothing is pasted back on this call.
                if (underLine == null)
                {
                    underLine = new Bitmap(1, 1);
                    underLineHorizontal = new Bitmap(1, 1);
                }
                else
                {
                    // Pasting the saved column erases the old line; it is skipped when the pixel
                    // column is unchanged, since pasting there would wipe the line just drawn.
                    if (previousPoint.X != (WorldToDisplay(xy)).X)
                        Graphics.DrawImage(underLine, previousPoint);
                    if (previousPointHorizontal.Y != (WorldToDisplay(xy)).Y)
                        Graphics.DrawImage(underLineHorizontal, previousPointHorizontal);
                }
                // World (x, YMax) maps to the top of the plotting area, row 25 with default
                // margins, so the column cut below spans the full drawing height from there.
                previousPoint = WorldToDisplay(new Point(xy.X, YMax));
                previousPointHorizontal = WorldToDisplay(new Point(0, xy.Y));
                // The strips come from bitmap rather than the screen, so they hold the background
                // and not the line drawn above.
                underLine = bitmap.Clone(new RectangleF(previousPoint, new SizeF(1, DrawingSize.Height)), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                underLineHorizontal = bitmap.Clone(new RectangleF(previousPointHorizontal, new SizeF(DrawingSize.Width, 1)), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
        }

        /// <summary>
        /// Raised on each mouse move inside the plotting area, with DX and DY in world units and
        /// one AddXY entry per series in Series order.
        /// </summary>
        public event DiagramEventHandler DiagramMouseMove;

        /// <summary>
        /// Reports the pointer's world position and the series values under it, then moves the
        /// crosshair; outside the plotting rectangle it only restores the cursor.
        /// </summary>
        protected void OnDiagramMouseMove(object sender, MouseEventArgs e)
        {

            // Edges count as inside; with the default size 456x253 and default margins the
            // accepted range is X 15 to 451 and Y 25 to 238.
            if ((e.X >= DrawingMargins.Left) & (e.X <= DrawingMargins.Left + DrawingSize.Width) & (e.Y >= DrawingMargins.Top) & (e.Y <= DrawingMargins.Top + DrawingSize.Height))
            {
                var diagramEventArgs = new DiagramEventArgs();

                Point point = DisplayToWorld(e.Location);
                diagramEventArgs.DX = point.X;
                diagramEventArgs.DY = point.Y;
                if (Series.Count > 0)
                {
                    // A vertical line at the pointer's X, from 0 to YMax, is intersected with each
                    // series' segments using the Extend1st option.
                    Line line = new Line(new Point(point.X, 0), new Point(point.X, YMax));
                    for (int s = 0; s < Series.Count; s++)
                    {
                        if ((line.GetIntersections(Series[s].Polyline.Segments.ToArray(), IntersectLineExtension.Extend1st)).Length != 0)
                        {
                            // Only the first intersection returned is reported, and it overwrites
                            // point, which is why the pointer is converted again before the
                            // crosshair is drawn.
                            point = (line.GetIntersections(Series[s].Polyline.Segments.ToArray(), IntersectLineExtension.Extend1st)[0]);
                            diagramEventArgs.AddXY(point.X, point.Y);
                        }
                        else
                        {
                            // A null Y keeps the entry count equal to the series count, so a
                            // handler can match entries to series by index.
                            diagramEventArgs.AddXY(point.X, null);
                        }
                    }
                }

                if (DiagramMouseMove != null)
                {
                    DiagramMouseMove(this, diagramEventArgs);
                }
                // Crosshair
                point = DisplayToWorld(e.Location);
                DrawCrosshair(point);
            }
            else
            {
                // In the margins the cursor is made visible and set back to the default arrow.
                Cursor.Show();
                Cursor = Cursors.Default;
            }
        }

        private void ZValue_MouseClick(object sender, MouseEventArgs e)
        {
            if (!_drawingClicked)
            {
                Point xy = DisplayToWorld(e.Location);
                DrawCrosshair(xy);
                _drawingClicked = true;
            }
        }
        #region Properties

        /// <summary>
        /// Top of the value axis: the largest of the rebar areas, the mesh total and the series
        /// peak, plus 10%; peaks of 15, 21 and 20 give 23.1.
        /// </summary>
        private double YMax
        {
            get
            {
                return Math.Max(MaxRebars, Math.Max(MaxMesh, MaxSeries)) * 1.1;
            }
        }

        /// <summary>
        /// Largest X over all series points; with no series it stays double.MinValue, which makes
        /// HScale negative and leaves the horizontal ruler empty.
        /// </summary>
        public double XMax
        {
            get
            {
                double max = double.MinValue;
                foreach (var series in _series)
                {
                    foreach (Point pt in series.Polyline.Points)
                        max = Math.Max(max, pt.X);
                }
                return max;
            }
        }

        /// <summary>
        /// Pixels per world unit vertically; the minus one puts YMax on the top row of the plotting
        /// area. Default height 213 with YMax 20 gives 212 / 20 = 10.6.
        /// </summary>
        private double VScale
        {
            get
            {
                return (DrawingSize.Height - 1) / YMax;
            }
        }

        /// <summary>
        /// Pixels per world unit horizontally; width 436 with XMax 10 gives 435 / 10 = 43.5.
        /// </summary>
        private double HScale
        {
            get
            {
                return (DrawingSize.Width - 1) / XMax;
            }
        }

        /// <summary>
        /// Largest Y over all series points; double.MinValue with no series, so it drops out of the
        /// Math.Max in YMax.
        /// </summary>
        private double MaxSeries
        {
            get
            {
                double max = double.MinValue;
                foreach (var series in _series)
                {
                    foreach (Point pt in series.Polyline.Points)
                        max = Math.Max(max, pt.Y);
                }
                return max;
            }
        }

        /// <summary>
        /// Largest BarArea, or double.MinValue with no rebars so it cannot win in YMax.
        /// </summary>
        private double MaxRebars
        {
            get
            {
                double max = double.MinValue;
                foreach (var Rebar in _rebar)
                {
                    max = Math.Max(max, Rebar.BarArea);
                }
                return max;
            }
        }

        /// <summary>
        /// Adds bar areas mesh by mesh, one bar at a time, stopping at the first bar whose running
        /// total passes MaxSeries, and returns that total; with no mesh or no series it returns 0.
        /// Example: MaxSeries 1.2 and two meshes of 0.5 per bar with N of 2 give 0.5 and 1.0 from
        /// the first mesh and 1.5 from the second, so 1.5 is returned.
        /// </summary>
        private double MaxMesh
        {
            get
            {
                int i = 0;
                double totalBarArea = 0;
                if ((Mesh.Count > 0) && (Series.Count > 0))
                {
                    MyRebarMesh currentMesh = new MyRebarMesh();
                    bool meshDetermine = true;
                    while (meshDetermine)
                    {
                        currentMesh = Mesh[i];
                        // Bars of the current mesh are added until its N is used up or the total
                        // passes MaxSeries.
                        for (int j = 0; j < currentMesh.N; j++)
                        {
                            totalBarArea += currentMesh.RebarProperties.Area / 100; // cm2
                            if (totalBarArea > MaxSeries)
                            {
                                meshDetermine = false;
                                break;
                            }
                        }
                        i += 1;
                        // If every mesh is used up and the total has not passed MaxSeries, the
                        // loop stays on the last mesh, removes that mesh's TotalArea from the sum,
                        // raises its N by one and counts it again. This changes the caller's
                        // MyRebarMesh objects, so each read of YMax can leave N larger than it
                        // was. Whether the loop ends depends on TotalArea keeping pace with the
                        // bar area times N.
                        if ((i >= Mesh.Count) && (totalBarArea <= MaxSeries))
                        {
                            i -= 1;
                            totalBarArea -= currentMesh.TotalArea / 100;
                            Mesh[i].N += 1;
                        }
                    }
                }
                return totalBarArea;
            }
        }

        private List<MyRebarMesh> Mesh
        {
            get
            {
                return _mesh;
            }
        }

        private List<Series> Series
        {
            get
            {
                return _series;
            }
        }

        private List<Rebar> Rebar
        {
            get
            {
                return _rebar;
            }
        }

        public int Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }

        /// <summary>
        /// Created on first read so Refresh can test Show without a null check.
        /// </summary>
        public Ruler Ruler
        {
            get
            {
                if (_ruler == null)
                    _ruler = new Ruler();
                return _ruler;
            }
            set
            {
                _ruler = value;
            }
        }

        public bool DrawingBorder
        {
            get
            {
                return _drawingBorder;
            }
            set
            {
                _drawingBorder = value;
            }
        }

        /// <summary>
        /// Color.Empty, the default, reads as black, so assigning Empty brings black back.
        /// </summary>
        public Color DrawingBorderColor
        {
            get
            {
                if (_drawingBorderColor.IsEmpty)
                    _drawingBorderColor = Color.Black;
                return _drawingBorderColor;
            }
            set
            {
                _drawingBorderColor = value;
            }
        }

        /// <summary>
        /// Color.Empty reads as white, as with the border color.
        /// </summary>
        public Color DrawingBackColor
        {
            get
            {
                if (_drawingBackColor.IsEmpty)
                    _drawingBackColor = Color.White;
                return _drawingBackColor;
            }
            set
            {
                _drawingBackColor = value;

            }
        }

        /// <summary>
        /// Recomputed from the control size on each read, so it follows resizes and margin changes;
        /// 456x253 with the default margins gives 436x213.
        /// </summary>
        public Size DrawingSize
        {
            get
            {
                _drawingSize.Width = Width - DrawingMargins.Left - DrawingMargins.Right;
                _drawingSize.Height = Height - DrawingMargins.Top - DrawingMargins.Bottom;
                return _drawingSize;
            }
        }

        /// <summary>
        /// Created on first read; the left and bottom margins hold the ruler labels, and the top
        /// one holds the title label and the marker labels.
        /// </summary>
        public Margins DrawingMargins
        {
            get
            {
                if (_drawingMargins == null)
                {
                    _drawingMargins = new Margins()
                    {
                        Bottom = 15,
                        Left = 15,
                        Right = 5,
                        Top = 25
                    };
                }

                return _drawingMargins;
            }
            set
            {
                _drawingMargins = value;
            }
        }

        /// <summary>
        /// Extra pixel offset added by both conversions; only (0, 0) is ever stored in it.
        /// </summary>
        private Point Origin
        {
            get
            {
                if (_origin == null)
                    _origin = new Point(0, 0);
                return _origin;
            }
        }

        /// <summary>
        /// Top-left pixel of the plotting rectangle, rebuilt from the margins on each read.
        /// </summary>
        private Point Position
        {
            get
            {
                _position = new Point(DrawingMargins.Left, DrawingMargins.Top);
                return _position;
            }
        }

        #endregion

        #region Draw

        /// <summary>
        /// Drawing goes through Refresh's own screen Graphics, not e.Graphics; the override does
        /// not call base.Refresh, which would invalidate the control, so this raises no further
        /// Paint.
        /// </summary>
        private void ZValue_Paint(object sender, PaintEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// The saved crosshair strips were cut from the old-size bitmap, so they are dropped before
        /// redrawing.
        /// </summary>
        private void ZValue_Resize(object sender, EventArgs e)
        {
            underLine = null;
            Refresh();
        }

        /// <summary>
        /// Renders the diagram into a new bitmap in layers (background, border, series, meshes,
        /// rebars, markers, rulers) and copies it to the screen in one DrawImage, which also covers
        /// any crosshair left on screen. Nothing is drawn while either dimension is 0.
        /// </summary>
        public override void Refresh()
        {
            Graphics = this.CreateGraphics();
            underLine = null;
            if ((Height > 0) & (Width > 0))
            {
                // The previous bitmap is released before a new one of the current size replaces
                // it.
                if (bitmap != null)
                    bitmap.Dispose();
                bitmap = new Bitmap(Width, Height);
                Graphics g = Graphics.FromImage(bitmap);
                g.SmoothingMode = SmoothingMode.Default;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.Clear(BackColor);

                // One pixel smaller than DrawingSize each way, matching the minus one in the
                // scales, so world 0..XMax spans pixels 15 to 450 and 0..YMax rows 237 to 25 by
                // default.
                Rectangle rect = new Rectangle();
                rect.Size = new Size(DrawingSize.Width - 1, DrawingSize.Height - 1);
                rect.X = (int)Position.X;
                rect.Y = (int)Position.Y;

                // Clears drawing
                g.FillRectangle(new SolidBrush(DrawingBackColor), rect);

                g.ScaleTransform(1, 1);
                // Clipping keeps series and mesh lines inside the plotting rectangle; it is lifted
                // later for labels that sit in the margins.
                g.SetClip(rect);

                // Draws border
                if (DrawingBorder)
                    g.DrawRectangle(new Pen(DrawingBorderColor, 0.1f), rect);

                foreach (var series in _series)
                {

                    List<PointF> points = (series.Polyline.Points.ToList()).ConvertAll(WorldToDisplay);
                    g.DrawLines(new Pen(series.Color, series.LineWeight) { DashStyle = series.LineType }, points.ToArray());
                }

                // The running total carries across meshes, so each mesh's lines start where the
                // previous mesh ended.
                double cumulativeArea = 0;
                foreach (MyRebarMesh meshcounter in Mesh)
                {
                    for (int i = 1; i < meshcounter.N; i++)
                    {
                        cumulativeArea += meshcounter.RebarProperties.Area / 100 * 1; // cm2
                        g.DrawLine(new Pen(Color.FromArgb(40, meshcounter.MeshColor), meshcounter.LineWeight), WorldToDisplay(new Point(0, cumulativeArea)), WorldToDisplay(new Point(XMax, cumulativeArea)));
                    }
                    cumulativeArea += meshcounter.RebarProperties.Area / 100 * 1; // cm2
                    g.DrawLine(new Pen(Color.FromArgb(90, meshcounter.MeshColor), meshcounter.LineWeight * 1.3f), WorldToDisplay(new Point(0, cumulativeArea)), WorldToDisplay(new Point(XMax, cumulativeArea)));
                    // The text's top-left corner sits on the mesh line at X 0, so the label hangs
                    // just below the line at the left edge.
                    g.DrawString(meshcounter.N.ToString() + meshcounter.RebarProperties.Symbol + meshcounter.RebarProperties.Name, new Font("calibri", 10), new SolidBrush(Color.FromArgb(90, meshcounter.MeshColor)), WorldToDisplay(new Point(0, cumulativeArea)));
                }

                // Draws rebars
                foreach (Rebar barcounter in Rebar)
                {
                    // Each rebar is a horizontal segment at height BarArea from StartX to EndX.
                    g.DrawLine(new Pen(barcounter.Color, barcounter.LineWeight), WorldToDisplay(new Point(barcounter.StartX, barcounter.BarArea)), WorldToDisplay(new Point(barcounter.EndX, barcounter.BarArea)));
                    SizeF sizeFormat = g.MeasureString(barcounter.Label, new Font("calibri", 10));
                    // Subtracting half the text width centers the label on the segment's midpoint;
                    // a zero height leaves it just below the line.
                    sizeFormat.Width = sizeFormat.Width / 2;
                    sizeFormat.Height = 0;
                    g.DrawString(barcounter.Label, new Font("calibri", 10), new SolidBrush(barcounter.Color), WorldToDisplay(new Point((barcounter.StartX + barcounter.EndX) / 2, barcounter.BarArea)) - sizeFormat);
                }
                // 圖中標記
                foreach (SpecialX sp in _specialX)
                {
                    // Each marker is a vertical line over the whole value range at its X.
                    g.DrawLine(new Pen(sp.Color, 0.1f) { DashStyle = sp.LineType }, WorldToDisplay(new Point(sp.X, 0)), WorldToDisplay(new Point(sp.X, YMax)));
                    SizeF sizeFormat = g.MeasureString(sp.Label, new Font("Tahoma", 10));
                    sizeFormat.Width = sizeFormat.Width / 2;
                    // The clip is lifted so the label, raised by its full height above the top
                    // edge, can show in the top margin; drawing stays unclipped from here on.
                    g.ResetClip();
                    g.DrawString(sp.Label, new Font("Tahoma", 10), new SolidBrush(ForeColor), WorldToDisplay(new Point(sp.X, YMax)) - sizeFormat);
                }

                //Draw ruler
                if (this.Ruler.Show)
                {
                    int reminder;
                    double stepSize = 0;

                    // 水平尺
                    stepSize = FloorFive(XMax * 5 / (DrawingSize.Width));
                    // The step is the world distance of about 5 pixels, rounded up by FloorFive;
                    // XMax 1000 over width 436 gives 11.47, then 1.147, then 5, so the step is 50
                    // and labels fall at 0, 250, 500 and 750.
                    g.ResetClip();
                    // FloorFive returns 0 for inputs from 1 to 10 and for inputs of 0 or less (no
                    // series, or all values at 0), so a step of 1 is used instead to keep the loop
                    // finite.
                    if (stepSize == 0)
                        stepSize = 1;

                    var pen = new Pen(this.Ruler.Color, 0.1f);

                    PointF p;
                    PointF s;

                    double i = 0;
                    int j = 0;
                    double distanceToDraw;
                    double lineHeight;

                    // Ticks run from 0 while below XMax, so a tick exactly at XMax is not drawn.
                    while (i < (XMax))
                    {
                        distanceToDraw = i;
                        p = WorldToDisplay(new Point(distanceToDraw, 0));

                        // Every fifth tick, counted from 0, is 4 pixels long and labeled; the
                        // others are 2 pixels.
                        Math.DivRem(j, 5, out reminder);
                        if (reminder != 0)
                            lineHeight = 2;
                        else
                            lineHeight = 4;

                        s = WorldToDisplay(new Point(distanceToDraw, lineHeight));
                        // Only X comes from the conversion; the tick's length is set in pixels
                        // upward from the axis, apart from VScale.
                        s.Y = p.Y - Convert.ToInt32(lineHeight);
                        g.DrawLine(pen, p, s);
                        if (reminder == 0)
                        {
                            // The value, rounded to 2 decimals, is centered under the tick with
                            // its top on the axis line, in the bottom margin.
                            SizeF sizeFormat = g.MeasureString(Math.Round(distanceToDraw, 2).ToString(), new Font("Tahoma", 6));
                            sizeFormat.Width = sizeFormat.Width / 2;
                            sizeFormat.Height = 0;
                            g.DrawString(Math.Round(distanceToDraw, 2).ToString(), new Font("Tahoma", 6), new SolidBrush(ForeColor), p - sizeFormat);
                        }

                        i += stepSize;
                        j++;
                    }

                    // 垂直尺
                    stepSize = FloorFive(YMax * 5 / (DrawingSize.Height));
                    if (stepSize == 0)
                        stepSize = 1;

                    i = 0;
                    j = 0;
                    distanceToDraw = 0;
                    double valueInUnit = 0;

                    while (i < (YMax))
                    {
                        valueInUnit = i;
                        p = WorldToDisplay(new Point(0, valueInUnit));

                        Math.DivRem(j, 5, out reminder);
                        if (reminder != 0)
                            distanceToDraw = 2;
                        else
                            distanceToDraw = 4;

                        s = WorldToDisplay(new Point(distanceToDraw, valueInUnit));
                        // Ticks point right from the value axis by 2 or 4 pixels.
                        s.X = p.X + Convert.ToInt32(distanceToDraw);
                        g.DrawLine(pen, p, s);
                        if (reminder == 0)
                        {
                            SizeF sizeFormat = g.MeasureString(Math.Round(valueInUnit, 2).ToString(), new Font("Tahoma", 6));
                            // Subtracting the full width and half the height right-aligns the
                            // label against the axis and centers it on the tick, in the left
                            // margin.
                            sizeFormat.Width = sizeFormat.Width;
                            sizeFormat.Height = sizeFormat.Height / 2;
                            g.DrawString(Math.Round(valueInUnit, 2).ToString(), new Font("Tahoma", 6), new SolidBrush(ForeColor), p - sizeFormat);
                        }

                        i += stepSize;
                        j++;
                    }


                }

                // Draws image
                Graphics.DrawImage(bitmap, new PointF(0, 0));
                // Only the bitmap's drawing surface is released; the bitmap itself is kept for
                // crosshair erasing until the next Refresh.
                g.Dispose();
            }
        }

        /// <summary>
        /// The value is scaled into 1 to 10 by powers of ten, rounded up to a multiple of 5, then
        /// scaled back. For example, 0.1147 becomes 1.147, then 5, then 0.5. And 0.0314 becomes
        /// 3.14, then 5, then 0.05. Values from 1 to 10, zero and negative values return 0.
        /// </summary>
        private double FloorFive(double Input)
        {
            int i = 0;
            double output;
            if (Input > 0 && Input < 1)
            {
                while (Input < 1)
                {
                    Input *= 10;
                    i++;
                }
                // Input now lies between 1 and 10, so rounding up to a multiple of 5 gives 5 or
                // 10.
                output = Math.Ceiling(Input / 5) * 5;
                output /= System.Math.Pow(10, i);
                return output;
            }
            else if (Input > 10)
            {
                while (Input > 10)
                {
                    Input /= 10;
                    i++;
                }
                // Example: 25 becomes 2.5 with i = 1, rounds up to 5, and 50 is returned.
                output = Math.Ceiling(Input / 5) * 5;
                output *= System.Math.Pow(10, i);
                return output;
            }
            return 0;
        }

        /// <summary>
        /// Subtracts the left and bottom margins and the origin, then divides by the scales; the Y
        /// term has no one-pixel offset, so with default size row 237 maps to 1 / VScale rather
        /// than 0.
        /// </summary>
        private Point DisplayToWorld(PointF point)
        {
            var xWorld = (point.X - DrawingMargins.Left - Origin.X) / HScale;
            var yWorld = (Height - point.Y - DrawingMargins.Bottom - Origin.Y) / VScale;

            return new Point(xWorld, yWorld);
        }

        /// <summary>
        /// Y is flipped so larger values go up: with default size, margins and VScale 10.6, world Y
        /// 0 lands on row 253 - 0 - 15 - 0 - 1 = 237 and Y 20 on row 25.
        /// </summary>
        private PointF WorldToDisplay(Point point)
        {
            var xDisplay = point.X * HScale + DrawingMargins.Left + Origin.X;
            var yDisplay = Height - point.Y * VScale - DrawingMargins.Bottom - Origin.Y - 1;

            return new PointF((float)xDisplay, (float)yDisplay);
        }
        #endregion


        /// <summary>
        /// Restores the cursor as happens when the pointer moves into the margins.
        /// </summary>
        private void ZValue_MouseLeave(object sender, EventArgs e)
        {
            Cursor.Show();
            Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the title label at (15, 1) inside the default 25-pixel top margin and routes mouse,
        /// paint and resize events to the handlers above, with MouseMove going to
        /// OnDiagramMouseMove.
        /// </summary>
        private void InitializeComponent()
        {
            this.title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Location = new System.Drawing.Point(15, 1);
            this.title.Name = "title";
            this.title.Size = new Size(0, 13);
            this.title.TabIndex = 0;
            // 
            // ZValue
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.title);
            this.Cursor = Cursors.Default;
            this.Margin = new Padding(0);
            this.Name = "ZValue";
            this.Size = new Size(456, 253);
            this.MouseLeave += new EventHandler(this.ZValue_MouseLeave);
            this.Paint += new PaintEventHandler(this.ZValue_Paint);
            this.MouseMove += new MouseEventHandler(this.OnDiagramMouseMove);
            this.MouseClick += new MouseEventHandler(this.ZValue_MouseClick);
            this.Resize += new EventHandler(this.ZValue_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
