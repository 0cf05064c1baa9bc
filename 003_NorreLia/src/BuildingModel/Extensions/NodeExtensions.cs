using BuildingModel.GeometryExtensions;
using BuildingModel.Structure;
using MathNet.Spatial.Euclidean;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BuildingModel.Extensions
{
    public static class NodeExtensions
    {
        /// <summary>
        /// Gets the areas that are connected to the node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="tol">The distance tolerance.</param>
        /// <returns>List&lt;Area&gt;.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Area> GetConnectedAreas(this Node node, double tol)
        {
            // Areas are searched across the whole building, not just the node's story, so areas on
            // other stories that share a point within tol are included.
            var allAreas = node.Story.Building.AreaElements;
            var point = node.GetPoint3D();
            var areas = new List<Area>();
            // Each area is added at most once because the inner loop breaks on the first matching
            // node; the result is empty if no area node lies within tol.
            foreach (var area in allAreas)
            {
                foreach (var areaNode in area.Nodes)
                {
                    // Null entries in an area's node list are skipped rather than failing the
                    // distance check.
                    if (areaNode == null) continue;
                    if (point.DistanceTo(areaNode.GetPoint3D()) <= tol)
                    {
                        areas.Add(area);
                        break;
                    }
                }
            }
            return areas;
        }

        /// <summary>
        /// Gets the frames that are connected to the node at any level.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="tol">The distance tolerance.</param>
        /// <returns>List&lt;Frame&gt;.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Frame> GetConnectedFrames(this Node node, double tol)
        {
            // Frames are searched across the whole building, so matching is by coordinates within
            // tol rather than by node identity.
            var allFrames = node.Story.Building.FrameElements;
            var point = node.GetPoint3D();
            var frames = new List<Frame>();
            foreach (var frame in allFrames)
            {
                // A frame whose two end nodes are both null never matches; either end within tol
                // is enough, and the frame is added only once.
                if ((frame.NodeI != null && point.DistanceTo(frame.NodeI.GetPoint3D()) <= tol) ||
                    (frame.NodeJ != null && point.DistanceTo(frame.NodeJ.GetPoint3D()) <= tol))
                {
                    frames.Add(frame);
                }
            }
            return frames;
        }

        /// <summary>
        /// Gets the frames that are connected to the node at its story level.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>List&lt;Frame&gt;.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Frame> GetConnectedFramesSameStory(this Node node)
        {
            // Only frames on the node's own story are checked, and a frame matches only when it
            // holds this exact node instance, so a separate node at the same point does not count.
            var allFrames = node.Story.FrameElements;
            var frames = new List<Frame>();
            foreach (var frame in allFrames)
            {
                if (ReferenceEquals(frame.NodeI, node) || ReferenceEquals(frame.NodeJ, node))
                {
                    frames.Add(frame);
                }

            }
            return frames;
        }

        /// <summary>
        /// Gets the frames that pass through the node at its story level.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="tol">The distance tolerance.</param>
        /// <returns>List&lt;Frame&gt;.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Frame> GetPassingFrames(this Node node, double tol)
        {
            // Only frames on the node's own story are checked, matched geometrically against each
            // frame's segment within tol.
            var allFrames = node.Story.FrameElements;
            var point = node.GetPoint3D();
            var frames = new List<Frame>();
            foreach (var frame in allFrames)
            {
                // Whether the segment end points count as passing depends on IsInsideLine, so
                // frames ending at the node may also be returned here.
                if (point.IsInsideLine(frame.GetLineSegment3D(), tol))
                {
                    frames.Add(frame);
                }
            }
            return frames;
        }
    }
}
