/*
 * Draws two views of a reinforced concrete strip, Length wide and Tc + Hr deep, into one entity
 * collection. One view, ents2, shows the bars as long lines, a continuous zigzag stirrup, bars as
 * circles, and block side views tiled around a tie beam. The other, ents1, shows body sections and
 * blocks repeated every Sr, with bars as lines. Callers set the public sizes and call Load, which
 * runs makeSection1 before makeSection2 because the first fills butLineSec1, topBarY and
 * tempReinBarY for the second. Load then clips each view to the sides of its rectangle, adds a
 * depth dimension and multiplies everything by Scale.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NorreLia.Application;

namespace NorreLia.Joist
{
	public class JoistSection : Entities
	{
		/// <summary>
		/// Load multiplies all geometry by this factor at the end, and the dimension's LinearScale
		/// of 1 / Scale divides its reading back to model units.
		/// </summary>
		public double Scale = 5;

		public double Tc;
		public double Hr;
		public double Sr;

		public double Bw;
		public string BlockType;

		public double Length;
		public double StirrupStep;

		public double TieBeamWidth;
		public double NumberTieBeamRebar;
		public double TieBeamXcenter;

		public double MainBarDiameter;
		public double AddedBarDiameter;
		public double TopBarDiameter;
		public double StirrupBarDiameter;
		public double TempReinBarDiameter;
		public double TieBeamBarDiameter;

		public double Cover;
		public double BlockLength;
		public double BodyJoistHeight;
		public double BodyWidth;

		/// <summary>
		/// Height of the centres of the circle bars; TopBarLines sets it, and both tempReinBars and
		/// tempBarLines read it, so TopBarLines must run first.
		/// </summary>
		public double tempReinBarY;
		/// <summary>
		/// Height of the top-bar centre above the bottom line, computed in TopBarLines and handed
		/// to JoistBodySection in joistSections.
		/// </summary>
		private double topBarY;


		/// <summary>
		/// Stations along the bottom line, all at y = 0, filled and sorted ascending by
		/// setJoistStation; embedBlockSection treats the first entry as the leftmost.
		/// </summary>
		private List<Point> bodyPoints;

		private Line butLineSec1;
		private Line topLineSec1;
		private Polyline boundarySec1;
		private Polyline boundarySec2;
		private Line topConcreteLine;
		private Point basePoint;

		/// <summary>
		/// Holds the view built by makeSection1, which MoveUp lifts by Hr * 1.5.
		/// </summary>
		private Entities ents2;
		/// <summary>
		/// Holds the view built by makeSection2, which stays at its original height.
		/// </summary>
		private Entities ents1;
		private Entities bodyLineEnts;
		private Entities stirrupPolyLineEnts;
		private Entities topBarLineEnts;
		private Entities mainBarLineEnts;
		private Entities blockPolyLineEnts;
		private Entities bodyPolyLineEnts;
		/// <summary>
		/// CutSection replaces this with a new collection on each call, so the cut marks already
		/// copied into ents2 are not added again to ents1.
		/// </summary>
		private Entities cutPolyLineEnts;

		/// <summary>
		/// Creates every collection up front so the build steps can add to them directly.
		/// </summary>
		public JoistSection()
		{
			Scale = 5;
			bodyPoints = new List<Point>();

			basePoint = new Point(0, 0);
			ents2 = new Entities();
			ents1 = new Entities();
			bodyLineEnts = new Entities();
			stirrupPolyLineEnts = new Entities();
			topBarLineEnts = new Entities();
			mainBarLineEnts = new Entities();
			blockPolyLineEnts = new Entities();
			bodyPolyLineEnts = new Entities();
			cutPolyLineEnts = new Entities();
		}

		public void Load()
		{
			makeSection1();
			makeSection2();

			Curve seg = boundarySec1.Segments[3]; // Trimming.

			ents1.ForEach(e => Model.SetXData(e));
			// The outline points run counterclockwise, so the right of the left side (Segments[3])
			// and of the right side (Segments[1]) both lie outside the rectangle. Trimming on that
			// side clips the blocks, stirrups and bars that the placement loops let run past 0 and
			// Length.
			Curve[] trimmedCurves = Extension.Trim(ents1, boundarySec1.Segments[3], Side.Right);
			trimmedCurves = Extension.Trim(trimmedCurves, boundarySec1.Segments[1], Side.Right);

			AddRange(trimmedCurves);

			// ents1 was trimmed before this move and ents2 was already lifted by MoveUp, so the
			// boundary must move by the same Hr * 1.5 before it trims ents2.
			boundarySec2.Move(0, Hr * 1.5);

			ents2.ForEach(e => Model.SetXData(e));
			trimmedCurves = Extension.Trim(ents2, boundarySec2.Segments[3], Side.Right);
			trimmedCurves = Extension.Trim(trimmedCurves, boundarySec2.Segments[1], Side.Right);

			AddRange(trimmedCurves);

			// The dimension is added before scaling so it is scaled with the rest.
			Add(new Entity[] { Dimension() });
			Extension.Scale(this, Scale);
		}

		/// <summary>
		/// Measures the full depth along x = 0 at the original height of ents1. With Hr = 0.25 and
		/// Tc = 0.05 it spans 0 to 0.30 with its text point at (-0.15, 0.15); after the ×5 scale,
		/// the 1.5 drawn length still reads 0.30 through LinearScale.
		/// </summary>
		private RotatedDimension Dimension()
		{
			double dimX = Hr + Tc;

			RotatedDimension dim = new RotatedDimension();
			dim.StartPoint = basePoint;
			dim.EndPoint = new Point(basePoint.X, dimX);

			dim.DimensionPoint = new Point(-dimX / 2, dimX / 2);
			dim.LinearScale = 1 / Scale;
			dim.Rotation = Mathematics.Extension.ToRadian(90);
			dim.XData["VALDANEX_JOIST_SECTION_DIM"] = string.Empty;
			dim.XData["QUARELIX_DRAFTING_SCALE"] = 5.0;

			return dim;
		}

		/// <summary>
		/// Order matters: boundarySection creates the outlines every later step offsets from, and
		/// TopBarLines sets tempReinBarY before tempReinBars uses it. MoveUp runs last so all of
		/// ents2, cut marks included, shifts together.
		/// </summary>
		private void makeSection1()
		{
			boundarySection();
			bodyLines();

			ents2.AddRange(bodyLineEnts);

			MainBarsLines();

			ents2.AddRange(mainBarLineEnts);

			TopBarLines();

			ents2.AddRange(topBarLineEnts);

			tempReinBars(tempReinBarY, 0.25);

			BlockView();

			DrawTieBars();

			StirrupPolyLines();

			ents2.AddRange(stirrupPolyLineEnts);

			TrimElemans();

			CutSection(boundarySec1);

			ents2.AddRange(cutPolyLineEnts);

			MoveUp();
		}

		private void BlockView()
		{
			JoistBlock joistBlock = new JoistBlock();
			joistBlock.BlockWidth = this.BlockLength;
			joistBlock.Hr = this.Hr;
			joistBlock.BodyJoistHeight = this.BodyJoistHeight;

			Entities blockEnts = joistBlock.ViewSide();

			blockEnts.Color = Color.Yellow;

			foreach (Entity e in blockEnts) e.XData["VALDANEX_JOIST_SECTION_BLOCK"] = String.Empty;

			embedBlockView(blockEnts);
		}

		/// <summary>
		/// Tiles block views outward from the two tie-beam faces: leftward while the left start is
		/// above 0, rightward while the right start is below Length, so end blocks may overhang and
		/// are clipped in Load. With TieBeamXcenter = 2, TieBeamWidth = 0.2 and BlockLength = 0.4,
		/// the left copies move to x = 1.5, 1.1, 0.7, 0.3 and -0.1. BlockLength must be positive
		/// for the loops to end.
		/// </summary>
		private void embedBlockView(Entities blockEnts)
		{
			double firstX = TieBeamXcenter - TieBeamWidth / 2;
			double secondX = TieBeamXcenter + TieBeamWidth / 2;

			Point basePoint = new Point();

			while (firstX > 0)
			{
				Entities v = blockEnts.Copy();

				basePoint = new Point(firstX - BlockLength, 0);

				v.Move(basePoint.GetVector());
				ents2.AddRange(v);

				firstX -= BlockLength;
			}

			while (secondX < Length)
			{
				Entities v = blockEnts.Copy();

				basePoint = new Point(secondX, 0);

				v.Move(basePoint.GetVector());
				ents2.AddRange(v);

				secondX += BlockLength;
			}
		}

		/// <summary>
		/// Builds one block section sized to the clear gap Sr - Bw between adjacent bodies and
		/// places copies at every station, so setJoistStation must already have filled bodyPoints.
		/// </summary>
		private void blockSection()
		{
			JoistBlock joistBlock = new JoistBlock();
			joistBlock.Length = this.Sr - this.Bw;
			joistBlock.Hr = this.Hr;
			joistBlock.Sr = this.Sr;
			joistBlock.Bw = this.Bw;
			joistBlock.Cover = this.Cover;
			joistBlock.BodyJoistHeight = this.BodyJoistHeight;
			joistBlock.Type = this.BlockType;

			Entities blockEnts = joistBlock.Section();

			blockEnts.Color = Color.Yellow;

			foreach (Entity e in blockEnts) e.XData["VALDANEX_JOIST_SECTION_BLOCK"] = String.Empty;

			embedBlockSection(blockEnts);
		}

		private void embedBlockSection(Entities blockEnts)
		{
			Entities joistWithBlock = new Entities();

			bool first = true;

			Entity[] block1 = new Entity[2];
			Entity[] block2 = new Entity[2];
			block1 = blockEnts.ToArray();

			Point point1 = new Point(0, 0);
			Point point2 = new Point(0, 1);

			Line line = new Line(point1, point2);


			foreach (Point point in bodyPoints)
			{
				// Move shifts the array it is given, so each station needs its own copy of block1.
				block2 = blockArrayCopy(block1);

				block2.Move (point.GetVector());
				joistWithBlock.AddRange(block2);

				double x = point.X;
				double y = point.Y;

				// Only the first, leftmost station also gets a copy mirrored about the vertical
				// line x = 0 before the move, giving a second, mirrored block at that station.
				if (first)
				{
					block2 = blockArrayCopy(block1);
					block2.Mirror(line);
					block2.Move(point.GetVector());

					joistWithBlock.AddRange(block2);
				}

				first = false;
			}

			ents1.AddRange(joistWithBlock);
		}

		private void MoveUp()
		{
			// Lifts this view clear of the other, which stays at y = 0; Load moves boundarySec2 by
			// the same amount.
			ents2.Move(0 , Hr*1.5);
		}


		private void TrimElemans()
		{
			List<Point> listPoints = new List<Point>();

			foreach( Entity pl in stirrupPolyLineEnts)
			{
			}

			Polyline polyline = new Polyline();
		}
		private void StirrupPolyLines()
		{
			List<Polyline> polyLineList = new List<Polyline>();

			List<Point> pointList = new List<Point>();
			List<double> bulgeList = new List<double>();

			// Stations sit half a step off the tie-beam centre, so each upper bend (station +
			// StirrupStep / 2) lands on the centre or a whole number of steps from it. With Length
			// = 4, StirrupStep = 0.2 and TieBeamXcenter = 2, Ceiling gives 10 and firstX = 2 -
			// 10.5 * 0.2 = -0.1.
			double firstX = TieBeamXcenter - (Math.Ceiling(Length / 2 / StirrupStep) + 0.5) * StirrupStep;
			// Lower bends sit on the upper main-bar line drawn by MainBarsLines.
			double firstY = butLineSec1.StartPoint.Y + Cover + MainBarDiameter;

			Point startPoint = new Point(firstX, firstY);

			// Each rounded bend is one tenth of a step wide.
			double zigzag = StirrupStep / 10; ;
			Point endPoint = new Point(startPoint.X + zigzag, startPoint.Y);

			Line zigLine1 = new Line(startPoint, endPoint);

			double stationX = startPoint.X;
			firstX = stationX;


			// Upper bends sit at Hr + Cover / 3, the lower top-bar line drawn by TopBarLines.
			double secondY = butLineSec1.StartPoint.Y + Hr + Cover / 3;
			Point tempPoint1 = new Point(firstX, firstY);

			pointList.Add(tempPoint1);
			double bulge1 = 0.8;

			bulgeList.Add(bulge1);

			// Each pass adds one V: a point just right of the station, the two ends of the upper
			// bend around the midpoint, and a point just left of the next station. A bulge applies
			// to the segment leaving its vertex, so 0.8 rounds the lower bends, -0.8 rounds the
			// upper bend the other way, and 0 keeps the legs straight. The loop stops once a
			// station passes Length + zigzag, leaving overhang for Load to trim.
			while (firstX - zigzag <= Length)
			{
				tempPoint1 = new Point(stationX, firstY);

				double x1 = stationX + zigzag / 2;
				Point point2 = new Point(x1, firstY);

				firstX = x1;
				pointList.Add(point2);
				bulgeList.Add(0);

				double midX = stationX + StirrupStep / 2;

				double x3 = midX - zigzag / 2;
				Point point3 = new Point(x3, secondY);

				double x4 = midX + zigzag / 2;
				Point point4 = new Point(x4, secondY);

				pointList.Add(point3);
				bulgeList.Add(0 - bulge1);

				pointList.Add(point4);
				bulgeList.Add(0);

				firstX = stationX + StirrupStep;

				double x5 = firstX - zigzag / 2;
				Point point5 = new Point(x5, firstY);

				pointList.Add(point5);
				bulgeList.Add(bulge1);

				stationX = firstX;
			}

			double[] bulgeArray = bulgeList.ToArray();

			Point[] pointArray = pointList.ToArray();
			Polyline polyline = new Polyline(pointArray, false);

			for (int i = 0; i < bulgeArray.Length; i++)
			{
				polyline.Bulges[i] = bulgeArray[i];
			}
			polyline.Color = Color.Green;

			// The centreline is not kept; offsets of half the bar diameter each way draw the bar's
			// two edges.
			Polyline pl = polyline.Offset(StirrupBarDiameter / 2);
			pl.Tag = "VALDANEX_JOIST_SECTION_STIRRUP";
			stirrupPolyLineEnts.Add(pl);

			pl = polyline.Offset(-(StirrupBarDiameter / 2));
			pl.Tag = "VALDANEX_JOIST_SECTION_STIRRUP";
			stirrupPolyLineEnts.Add(pl);
		}

		private void DrawTieBars()
		{
			double x1 = TieBeamXcenter;
			// The lower bar rests on the BodyJoistHeight line and the upper bar sits just under
			// Hr, both at the tie-beam centre.
			double y1 = butLineSec1.StartPoint.Y + BodyJoistHeight + TieBeamBarDiameter / 2;
			Point point1 = new Point(x1, y1);

			Rebar rebar1 = new Rebar { Diameter = TieBeamBarDiameter, Center = point1 };

			double x2 = x1;
			double y2 = butLineSec1.StartPoint.Y + Hr - TieBeamBarDiameter / 2;

			Point point2 = new Point(x2, y2);
			Rebar rebar2 = new Rebar { Diameter = TieBeamBarDiameter, Center = point2 };

			if (NumberTieBeamRebar == 2)
			{
				List<Rebar> tieRebarList = new List<Rebar>();

				tieRebarList.Add(rebar1);
				tieRebarList.Add(rebar2);

				RebarListToDraw(tieRebarList, Color.Red, "VALDANEX_JOIST_SECTION_TIEREBAR", ents2);
			}
			else if (NumberTieBeamRebar == 4)
			{
				double distFromcenter;

				// With four bars, each pair sits Cover plus half a bar inside the tie-beam faces.
				// For TieBeamWidth = 0.2, Cover = 0.03 and a 0.012 bar, that is 0.1 - 0.036 =
				// 0.064 either side of the centre.
				distFromcenter = TieBeamWidth / 2 - (Cover + TieBeamBarDiameter / 2);

				x1 = x1 - distFromcenter;
				x2 = x1 + 2 * distFromcenter;

				point1 = new Point(x1, y1);
				point2 = new Point(x2, y1);

				Point point3 = new Point(x1, y2);
				Point point4 = new Point(x2, y2);

				rebar1 = new Rebar { Diameter = TieBeamBarDiameter, Center = point1 };
				rebar2 = new Rebar { Diameter = TieBeamBarDiameter, Center = point2 };
				Rebar rebar3 = new Rebar { Diameter = TieBeamBarDiameter, Center = point3 };
				Rebar rebar4 = new Rebar { Diameter = TieBeamBarDiameter, Center = point4 };

				List<Rebar> tieRebarList = new List<Rebar>();
				tieRebarList.Add(rebar1);
				tieRebarList.Add(rebar2);
				tieRebarList.Add(rebar3);
				tieRebarList.Add(rebar4);
				RebarListToDraw(tieRebarList, Color.Red, "VALDANEX_JOIST_SECTION_TIEREBAR_CIRCLE", ents2);
			}
			else
			{
				// Any count other than 2 or 4 draws no tie bars.
				MessageBox.Show("Number of Tie Beam Rebar is Wrong");
			}
		}

		private void tempReinBars(double y, double tempReinBarDist)
		{
			List<Rebar> tempRebarList = new List<Rebar>();

			// Bars start half a spacing either side of the tie-beam centre and step outward while
			// each circle stays fully inside the bottom line's x range. With centre 1.0 and
			// spacing 0.25, the left centres are 0.875, 0.625, 0.375 and 0.125.
			double handle1x = TieBeamXcenter - tempReinBarDist / 2;
			double tempReinBarDiameter = TempReinBarDiameter;
			double tempReinBarRadious = tempReinBarDiameter / 2;

			double lowerXbound = butLineSec1.StartPoint.X;
			double upperXbound = butLineSec1.EndPoint.X;

			Rebar rebar = new Rebar();
			Point center;
			while (handle1x - tempReinBarRadious >= lowerXbound)
			{
				center = new Point(handle1x, y);

				rebar = new Rebar { Diameter = tempReinBarDiameter, Center = center };
				tempRebarList.Add(rebar);
				handle1x -= tempReinBarDist;
			}

			double handle2x = TieBeamXcenter + tempReinBarDist / 2;

			while (handle2x + tempReinBarRadious <= upperXbound)
			{
				center = new Point(handle2x, y);

				rebar = new Rebar { Diameter = tempReinBarDiameter, Center = center };
				tempRebarList.Add(rebar);
				handle2x += tempReinBarDist;
			}

			RebarListToDraw(tempRebarList, Color.Red, "VALDANEX_JOIST_SECTION_TEMPREBAR_CIRCLE", ents2);
		}

		private void RebarListToDraw(List<Rebar> list, Color color, string xdata, Entities addToEntities)
		{
			foreach (Rebar r in list)
			{
				RebarToDraw(r, color, xdata,addToEntities);
			}
		}

		/// <summary>
		/// Draws a rebar as a circle of its diameter and stores the category string in Tag.
		/// </summary>
		private void RebarToDraw(Rebar rebar, Color color, string xdata, Entities addToEntities)
		{
			Circle circle = new Circle(rebar.Center, rebar.Diameter / 2);
			circle.Color = color;

			circle.Tag = xdata;

			addToEntities.Add(circle);
		}

		/// <summary>
		/// Draws a break mark along the right (Segments[1]) and left (Segments[3]) sides of the
		/// given outline.
		/// </summary>
		private void CutSection(Polyline boundarySec1)
		{
			cutPolyLineEnts = new Entities();

			List<Line> lineList = new List<Line>();
			Line cutLine1;

			Line cutLine2 = boundarySec1.Segments[1] as Line;
			cutLine1 = boundarySec1.Segments.Get<Line>(3);

			lineList.Add(cutLine2);
			lineList.Add(cutLine1);

			Polyline polyline = new Polyline();
			foreach (Line l in lineList)
			{
				polyline = CutPolyLines(l, 0.04, 1);
				polyline.Color = Color.Red;
				polyline.Tag = "VALDANEX_JOIST_SECTION_CUTLINE";

				cutPolyLineEnts.Add(polyline);
			}
		}

		/// <summary>
		/// Turns the line horizontal about its start, builds a run that extends zigzag past both
		/// ends with numberZigzag evenly spaced break symbols, then turns the result back by the
		/// same angle. For a line from x = 0 to 0.30 with zigzag 0.04 and one break, the points are
		/// x = -0.04, 0.14, 0.15 up 0.02, 0.15 down 0.02, 0.16 and 0.34.
		/// </summary>
		internal Polyline CutPolyLines(Line line, double zigzag, int numberZigzag)
		{
			double angle = line.Angle;

			if (angle != 0) line.Rotate(-angle, line.StartPoint);

			Polyline polyline = new Polyline();
			List<Point> pointList = new List<Point>();

			double startX = line.StartPoint.X;
			double x1 = startX - zigzag;
			double y1 = line.StartPoint.Y;

			Point point1 = new Point(x1, y1);

			pointList.Add(point1);

			double lineLenth = line.Length;

			double interX = (line.EndPoint.X - startX) / (numberZigzag + 1);

			double EndPointX = interX + startX;
			double distFromCenter = zigzag / 2;
			Point point = new Point();
			for (int i = 0; i < numberZigzag; i++)
			{
				point = new Point(EndPointX - zigzag / 4, y1);
				pointList.Add(point);
				point = new Point(EndPointX, y1 + distFromCenter);
				pointList.Add(point);
				point = new Point(EndPointX, y1 - distFromCenter);
				pointList.Add(point);
				point = new Point(EndPointX + zigzag / 4, y1);
				pointList.Add(point);

				EndPointX += interX;
			}


			Point EndPoint = new Point();
			EndPoint = new Point(EndPointX + zigzag, y1);
			pointList.Add(EndPoint);

			polyline = new Polyline(pointList.ToArray(), false);
			polyline.Rotate(angle, line.StartPoint);

			return polyline;
		}

		/// <summary>
		/// The two lines bound the top bar at Hr + Cover / 3 and one bar diameter beyond it from
		/// the bottom line. With Hr = 0.25, Cover = 0.03 and a 0.01 bar, they sit at 0.26 and 0.27,
		/// and tempReinBarY lands half of TempReinBarDiameter past the second line.
		/// </summary>
		private void TopBarLines()
		{
			topBarY = Hr + Cover / 3 + TopBarDiameter / 2;

			double distY = topBarY - TopBarDiameter / 2;

			Line lineBar = butLineSec1.Offset(-distY);
			lineBar.Color = Color.Green;
			lineBar.Tag = "VALDANEX_JOIST_SECTION_TOPBAR";

			topBarLineEnts.Add(lineBar);

			lineBar = lineBar.Offset(-TopBarDiameter);
			lineBar.Color = Color.Green;
			lineBar.Tag = "VALDANEX_JOIST_SECTION_TOPBAR";

			topBarLineEnts.Add(lineBar);

			tempReinBarY = lineBar.StartPoint.Y + TempReinBarDiameter / 2;
		}


		/// <summary>
		/// The main bar is drawn as two lines, at Cover and at Cover + MainBarDiameter from the
		/// bottom line; the stirrup's lower bends meet the second.
		/// </summary>
		private void MainBarsLines()
		{
			Line mainBarLine = butLineSec1.Offset(-Cover);
			mainBarLine.Color = Color.Green;
			mainBarLine.Tag = "VALDANEX_JOIST_SECTION_MAINBAR";

			mainBarLineEnts.Add(mainBarLine);

			mainBarLine = mainBarLine.Offset(-MainBarDiameter);
			mainBarLine.Tag = "VALDANEX_JOIST_SECTION_MAINBAR";

			mainBarLineEnts.Add(mainBarLine);
		}

		/// <summary>
		/// Adds the bottom and top outline edges and a third line BodyJoistHeight from the bottom,
		/// which the lower tie bar in DrawTieBars rests on.
		/// </summary>
		private void bodyLines()
		{
			butLineSec1.Color = Color.Cyan;
			butLineSec1.Tag = "VALDANEX_JOIST_SECTION_JOISTCONC";
			bodyLineEnts.Add(butLineSec1);

			topLineSec1.Color = Color.Cyan;
			topLineSec1.Tag = "VALDANEX_JOIST_SECTION_BODY";

			bodyLineEnts.Add(topLineSec1);

			topConcreteLine = butLineSec1.Offset(-BodyJoistHeight);
			topConcreteLine.Tag = "VALDANEX_JOIST_SECTION_JOISTCONC";

			bodyLineEnts.Add(topConcreteLine);
		}

		/// <summary>
		/// The outline spans 0..Length by 0..Tc + Hr with counterclockwise points. With segments
		/// following point order, Segments[0] is the bottom, [1] the right side and [3] the left
		/// side, as Load, CutSection and tempBarLines expect.
		/// </summary>
		private void boundarySection()
		{
			double y = 0;
			Point leftPoint = new Point(0, y);
			Point rightPoint = new Point(Length, y);

			butLineSec1 = new Line(leftPoint, rightPoint);

			y = Tc + Hr;

			leftPoint = new Point(0, y);
			rightPoint = new Point(Length, y);

			topLineSec1 = new Line(leftPoint, rightPoint);

			Point[] points = new Point[4];
			points[0] = butLineSec1.StartPoint;
			points[1] = butLineSec1.EndPoint;
			points[2] = topLineSec1.EndPoint;
			points[3] = topLineSec1.StartPoint;

			boundarySec1 = new Polyline(points, closed: true);
		}

		private void makeSection2()
		{
			// boundarySec2 takes boundarySec1's outline at its original height, and Load lifts it
			// later. setJoistStation must run before joistSections and blockSection, which place
			// copies at its stations.
			boundarySec2 = boundarySec1;

			setJoistStation();

			joistSections();

			blockSection();

			topLineSec2();

			tempBarLines();

			CutSection(boundarySec2);
			ents1.AddRange(cutPolyLineEnts);
		}

		/// <summary>
		/// Draws, as two lines in this view, the bars shown as circles in the other view: at
		/// tempReinBarY ± half of TempReinBarDiameter from the bottom segment.
		/// </summary>
		private void tempBarLines()
		{
			Line lineMostDown = (Line)boundarySec2.Segments[0];

			double distY = tempReinBarY - TempReinBarDiameter / 2;

			lineMostDown = lineMostDown.Offset(-distY);
			lineMostDown.Color = Color.Green;
			lineMostDown.Tag = "VALDANEX_JOIST_SECTION_TEMPBAR";

			ents1.Add(lineMostDown);

			Line tmpBarLine = lineMostDown.Offset(-TempReinBarDiameter);
			tmpBarLine.Color = Color.Green;
			tmpBarLine.Tag = "VALDANEX_JOIST_SECTION_TEMPBAR";

			ents1.Add(tmpBarLine);
		}

		/// <summary>
		/// One body section is built and then copied to every station, moved by the station's
		/// coordinates.
		/// </summary>
		private void joistSections()
		{
			JoistBodySection joistSection = new JoistBodySection();

			joistSection.AddedBarDiameter = this.AddedBarDiameter;
			joistSection.MainBarDiameter = this.MainBarDiameter;
			joistSection.TopBarDiameter = this.TopBarDiameter;
			joistSection.StirrupBarDiameter = this.StirrupBarDiameter;
			joistSection.Bw = Bw;
			joistSection.Hr = Hr;
			joistSection.BodyHeight = BodyJoistHeight;
			joistSection.Cover = Cover;
			joistSection.topBarY = topBarY;

			Entities joistSectionEnts = joistSection.Section();

			foreach (Point point in bodyPoints)
			{
				Entities entities = new Entities();
				entities = joistSectionEnts.Copy();

				Vector vector = new Vector(point.X, point.Y);

				entities.Move(vector);

				ents1.AddRange(entities);
			}
		}

		private void topLineSec2()
		{
			double x1 = 0;
			double y1 = Hr + Tc;
			Point point1 = new Point(x1, y1);

			double point2X = Length;
			Point point2 = new Point(point2X, y1);
			Line topLineSec2 = new Line(point1, point2);

			topLineSec2.Color = Color.Cyan;
			topLineSec2.Tag = "VALDANEX_JOIST_SECTION_BODY";
			ents1.Add(topLineSec2);
		}

		/// <summary>
		/// Sorts the points by X alone and rebuilds them with the Y of the last input point, which
		/// holds only while all points share one Y, as setJoistStation's do. An empty list gives an
		/// empty result, and duplicates are kept.
		/// </summary>
		private List<Point> sortBodypoints(List<Point> BodyPoints)
		{
			List<Point> pointList = new List<Point>();
			List<double> xList = new List<double>();

			double y1 = 0;

			foreach (Point p in BodyPoints)
			{
				xList.Add(p.X);

				y1 = p.Y;
			}

			xList.Sort();
			Point point = new Point();

			foreach (double a in xList)
			{
				point = new Point(a, y1);
				pointList.Add(point);
			}

			return pointList;
		}

		/// <summary>
		/// Copies each entity so moving or mirroring the result leaves the source array untouched.
		/// </summary>
		private Entity[] blockArrayCopy(Entity[] blockArray1)
		{
			int i = blockArray1.Length;
			Entity[] block2 = new Entity[i];

			List<Entity> entityList = new List<Entity>();

			foreach (Entity e in blockArray1)
			{
				Entity ee = e.Copy();
				entityList.Add(ee);
			}

			block2 = entityList.ToArray();

			return block2;
		}

		/// <summary>
		/// Places a station at mid-length, then every Sr outward while the station is within half a
		/// BodyWidth of the ends, then sorts. With Length = 3, Sr = 0.5 and BodyWidth = 0.12, the
		/// stations are 0, 0.5, …, 3.0, since 3.0 &lt; 3.06 and 0 &gt; -0.06. Sr must be positive
		/// for the loops to end, and repeated calls add to the existing list.
		/// </summary>
		private void setJoistStation()
		{
			double middleX = Length / 2;
			double baseY = 0;
			Point bodyPoint = new Point(middleX, baseY);

			bodyPoints.Add(bodyPoint);

			double lengthSecHalf = middleX + Sr;

			while (lengthSecHalf < Length + BodyWidth / 2)
			{
				bodyPoint = new Point(lengthSecHalf, baseY);
				bodyPoints.Add(bodyPoint);
				lengthSecHalf += Sr;
			}

			lengthSecHalf = middleX - Sr;

			while (lengthSecHalf > 0 - BodyWidth / 2)
			{
				bodyPoint = new Point(lengthSecHalf, baseY);
				bodyPoints.Add(bodyPoint);
				lengthSecHalf -= Sr;
			}

			bodyPoints = sortBodypoints(bodyPoints);
		}
	}
}
