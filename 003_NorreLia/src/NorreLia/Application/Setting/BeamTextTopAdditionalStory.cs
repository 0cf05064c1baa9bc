/*
 * Four sealed BeamTextStories subclasses for top, bottom, top middle and bottom middle additional
 * rebar story text. All behaviour comes from BeamTextStories, and the classes differ only in the
 * Display label each returns. None of them declares LengthUnit, so the reflective UNIT setting in
 * CommonSetting cannot be used on them.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    #region BeamTextTopAdditionalStory
    /// <summary>
    /// Each class here has a public parameterless constructor and no state of its own.
    /// </summary>
    public sealed class BeamTextTopAdditionalStory : BeamTextStories
    {
        public BeamTextTopAdditionalStory()
        {
        }

        public override string Display => "Beam Text Story Top Additional Rebar";
    }
    #endregion


    #region BeamTextBotAdditionalStory
    public sealed class BeamTextBotAdditionalStory : BeamTextStories
    {
        public BeamTextBotAdditionalStory()
        {
        }

        public override string Display => "Beam Text Story Bottom Additional Rebar";
    }
    #endregion


    #region BeamTextTopMiddleAdditionalStory
    public sealed class BeamTextTopMiddleAdditionalStory : BeamTextStories
    {
        public BeamTextTopMiddleAdditionalStory()
        {
        }

        public override string Display => "Beam Text Story Top Middle Additional Rebar";
    }
    #endregion


    #region BeamTextBotMiddleAdditionalStory
    public sealed class BeamTextBotMiddleAdditionalStory : BeamTextStories
    {
        public BeamTextBotMiddleAdditionalStory()
        {
        }

        public override string Display => "Beam Text Story Bottom Middle Additional Rebar";
    }
    #endregion
}
