/*
 * Groups the beams, columns and walls of one story frame along an axis and derives results from
 * them. The extent and angle come from the bounding box of all beam end nodes. The shear comes
 * from per-column forces filtered by load pattern name. The getters hand out the live lists, so
 * callers who change them change the frame.
 */
using BuildingModel.AnalysisResult;
using BuildingModel.Loads;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BuildingModel.Structure
{
    public class StoryFrame
    {
        /// <summary>
        /// Starts empty in the constructor; SetBeams can swap in another list, which AddBeam then
        /// appends to.
        /// </summary>
        private List<Beam> _beams;

        private List<Column> _columns;

        private List<Wall> _walls;

        /// <summary>
        /// Not set by the constructor, so it keeps the enum's default until SetDirection is called.
        /// </summary>
        private eAxis _direction;

        public StoryFrame()
        {
            _beams = new List<Beam>();
            _columns = new List<Column>();
            _walls = new List<Wall>();
        }

        public eAxis GetDirection()
        {
            return _direction;
        }

        public void SetDirection(eAxis direction)
        {
            _direction = direction;
        }

        public List<Beam> GetBeams()
        {
            return _beams;
        }

        public void SetBeams(List<Beam> beams)
        {
            _beams = beams;
        }

        public void AddBeam(Beam beam)
        {
            _beams.Add(beam);
        }

        public List<Column> GetColumns()
        {
            return _columns;
        }

        public void AddColumn(Column column)
        {
            _columns.Add(column);
        }

        public void SetColumns(List<Column> columns)
        {
            _columns = columns;
        }

        public List<Wall> GetWalls()
        {
            return _walls;
        }

        public void AddWall(Wall wall)
        {
            _walls.Add(wall);
        }


        /// <summary>
        /// Needs at least one beam, because Max and Min over an empty sequence throw. Both end
        /// nodes count toward the box. Beams spanning X 0..8 and Y 2..5 return 8 for X. Any
        /// direction other than X returns the Y extent, here 3.
        /// </summary>
        public double GetLength(eAxis direction)
        {
            double x1 = _beams.Select(b => b.NodeI.LocX).Max();
            x1 = Math.Max(x1, _beams.Select(b => b.NodeJ.LocX).Max());
            double x2 = _beams.Select(b => b.NodeI.LocX).Min();
            x2 = Math.Min(x2, _beams.Select(b => b.NodeJ.LocX).Min());

            double y1 = _beams.Select(b => b.NodeI.LocY).Max();
            y1 = Math.Max(y1, _beams.Select(b => b.NodeJ.LocY).Max());  
            double y2 = _beams.Select(b => b.NodeI.LocY).Min();
            y2 = Math.Min(y2, _beams.Select(b => b.NodeJ.LocY).Min());


            double lengthX = x1 - x2;
            double lengthY = y1 - y2;

            if (direction == eAxis.X)
            {
                return lengthX;
            }
            else
            {
                return lengthY;
            }
        }

        /// <summary>
        /// Returns the angle in radians of the diagonal of the beams' bounding box. Both
        /// differences are never negative, so the result lies between 0 and π/2. A box of 6 by 6
        /// gives π/4.
        /// </summary>
        public double GetAngle()
        {
            double x1 = _beams.Select(b => b.NodeI.LocX).Max();
            x1 = Math.Max(x1, _beams.Select(b => b.NodeJ.LocX).Max());
            double x2 = _beams.Select(b => b.NodeI.LocX).Min();
            x2 = Math.Min(x2, _beams.Select(b => b.NodeJ.LocX).Min());

            double y1 = _beams.Select(b => b.NodeI.LocY).Max();
            y1 = Math.Max(y1, _beams.Select(b => b.NodeJ.LocY).Max());
            double y2 = _beams.Select(b => b.NodeI.LocY).Min();
            y2 = Math.Min(y2, _beams.Select(b => b.NodeJ.LocY).Min());


            double angle = Math.Atan2(y1 - y2, x1 - x2);

            return angle;
        }

        public bool IsNear(StoryFrame other)
        {
            return false;
        }

        /// <summary>
        /// Adds up, for each column, the force at its first station. It uses the first force whose
        /// load case name matches the pattern's name: V2 for the X direction, and V3 for any other.
        /// A column without such a force makes indexing the empty list throw.
        /// </summary>
        public double GetShear(eAxis direction, ILoadPattern iload)
        {
            string loadName = iload.Name;
            double shear = 0;
            foreach (Column column in _columns)
            {
                if (direction == eAxis.X)
                {
                    shear += column.Stations[0].Forces.Where(f => f.LoadCase.Name == loadName).Select(f => f.V2).ToList()[0];
                }
                else
                {
                    shear += column.Stations[0].Forces.Where(f => f.LoadCase.Name == loadName).Select(f => f.V3).ToList()[0];
                }
            }
            return shear;
        }

        /// <summary>
        /// Joins the labels with ", " and then cuts the final separator. It needs at least one
        /// column, since Substring with length -2 throws on an empty string.
        /// </summary>
        public string GetColumnLabels()
        {
            string str = "";
            foreach (Column column in _columns)
            {
                str += column.Label + ", ";
            }
            str = str.Substring(0, str.Length - 2);
            return str;
        }

        /// <summary>
        /// Same joining as GetColumnLabels; it needs at least one beam.
        /// </summary>
        public string GetBeamLabels()
        {
            string str = "";
            foreach (Beam beam in _beams)
            {
                str += beam.Label + ", ";
            }
            str = str.Substring(0, str.Length - 2);
            return str;
        }




    }
}
