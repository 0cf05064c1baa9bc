/*
 * Maps a structural element to the Story it belongs to, and copies nodes into stories. For a Sap
 * source, the story is found through node membership: the element's own node, a frame's JointJ, or
 * an area's Joint3, read from the connectivity tables. Any other source matches stories by name.
 * CloneNodeAndAddToStory attaches a deep copy of a node to a given story.
 */
using BuildingModel.Extensions;
using BuildingModel.Structure;
using DeepCopyExtensions;
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using UnitsNet;
using UnitsNet.Units;
namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        private string LongRebarMatSuffix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "_LongRebar";
            }
        }
        private string ConfRebarMatSuffix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "_ConfRebar";
            }
        }
        private string UserTypeRebarName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "USER";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Story FindStoryByNode(string storyName, string elementLabel)
        {
            // For Sap, storyName is ignored and the story is whichever one holds the node labelled
            // elementLabel; a label with no node makes every story fail the test.
            Story story =
                Source == eSource.Sap ?
                Building.Stories.Find(s =>
                {
                    // This node lookup runs again inside the predicate for each story tested.
                    var node = Building.Nodes.Find(n => n.Label == elementLabel);
                    if (node == null)
                    {
                        return false;
                    }
                    return s.Nodes.Contains(node);
                }) :
                Building.Stories.Find(s => s.Name == storyName);

            return story;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Story FindStoryByFrame(string storyName, string elementLabel)
        {
            Story story = null;
            if (Source == eSource.Sap)
            {
                var nodeNameJ = _sap.ConnectivityFrame.Data.AsEnumerable().
                    First(r => r.LabelField() == elementLabel).Field<string>("JointJ");

                var nodeJ = Building.Nodes.Find(r => r.Label == nodeNameJ);
                story = Building.Stories.Find(s => s.Nodes.Contains(nodeJ));
            }
            else
            {
                story = Building.Stories.Find(s => s.Name == storyName);
            }
            return story;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Story FindStoryByArea(string storyName, string elementLabel)
        {
            Story story = null;
            if (Source == eSource.Sap)
            {
                // Only Joint3 of the area decides its story; First throws when the label is absent
                // from the area connectivity table.
                var nodeName3 = _sap.ConnectivityArea.Data.AsEnumerable().
                    First(r => r.LabelField() == elementLabel).Field<string>("Joint3");
                var node3 = Building.Nodes.Find(r => r.Label == nodeName3);
                story = Building.Stories.Find(s => s.Nodes.Contains(node3));
            }
            else
            {
                story = Building.Stories.Find(s => s.Name == storyName);
            }
            return story;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Node CloneNodeAndAddToStory(Story story, string label)
        {
            var node = Building.Nodes.Find(n => n.Label == label);
            // The story receives a copy, so the node held in Building.Nodes keeps its own Story
            // and LocZ.
            var nodeBeforeStory = node.DeepCopyByExpressionTree();
            nodeBeforeStory.Story = story;
            // A zero LocZ is derived from the story: elevation 3.0 with DzBelow 0.5 gives LocZ
            // 2.5.
            if (nodeBeforeStory.LocZ == 0)
            {
                nodeBeforeStory.LocZ = story.Elevation - nodeBeforeStory.DzBelow;
            }
            story.Nodes.Add(nodeBeforeStory);
            return nodeBeforeStory;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Wrapper() { }
    }
}
