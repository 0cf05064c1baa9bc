using NorreLia.Data;
using System;
using Autodesk.AutoCAD.DatabaseServices;
using System.Windows.Forms;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Marks a static method as the writer for the setting named by VariableName; the name is fixed
    /// when the attribute is applied and cannot change afterwards.
    /// </summary>
    public class SettingMethod : Attribute
    {
        public SettingMethod(string variableName)
        {
            VariableName = variableName;
        }

        public string VariableName { get; private set; }
    }

    /// <summary>
    /// Counterpart of SettingMethod that marks the reader for a setting name; in CommonSetting each
    /// name has exactly one setter and one getter.
    /// </summary>
    public class GettingMethod : Attribute
    {
        public GettingMethod(string variableName)
        {
            VariableName = variableName;
        }

        public string VariableName { get; private set; }
    }

    class CommonSetting
    {
        public CommonSetting()
        {
        }

        /// <summary>
        /// Source must be an Entity. The integer from ToInt becomes an indexed color, and GetColor
        /// returns that index, the same form this setter takes.
        /// </summary>
        [SettingMethod("COLOR")]
        public static void SetColor(ISettingEntity source, object value)
        {
            var entity = source as Entity;
            entity.Color = Color.FromColorIndex(value.ToInt());
        }

        [GettingMethod("COLOR")]
        public static object GetColor(ISettingEntity source)
        {
            var entity = source as Entity;
            return entity.Color.Index;
        }

        [SettingMethod("LAYER")]
        public static void SetLayer(ISettingEntity source, object value)
        {
            var entity = source as Entity;
            entity.Layer = value.ToString();
        }

        [GettingMethod("LAYER")]
        public static object GetLayer(ISettingEntity source)
        {
            var entity = source as Entity;
            return entity.Layer;
        }

        /// <summary>
        /// A null value is written as an empty string instead of calling ToString on null.
        /// </summary>
        [SettingMethod("LINETYPE")]
        public static void SetLineType(ISettingEntity source, object value)
        {
            var entity = source as Entity;
            entity.LineType = value == null ? string.Empty : value.ToString();
        }

        [GettingMethod("LINETYPE")]
        public static object GetLineType(ISettingEntity source)
        {
            var entity = source as Entity;
            return entity.LineType;
        }

        /// <summary>
        /// A null value leaves the current scale unchanged.
        /// </summary>
        [SettingMethod("LINETYPESCALE")]
        public static void SetLineTypeScale(ISettingEntity source, object value)
        {
            var entity = source as Entity;
            if (value != null) entity.LineTypeScale = value.ToDouble();
        }

        [GettingMethod("LINETYPESCALE")]
        public static object GetLineTypeScale(ISettingEntity source)
        {
            var entity = source as Entity;
            return entity.LineTypeScale;
        }

        /// <summary>
        /// Null falls back to LineWeight.ByLayer; any other value is cast straight from its integer
        /// to the enum, the same integer form that GetLineWeight returns.
        /// </summary>
        [SettingMethod("LINEWEIGHT")]
        public static void SetLineWeight(ISettingEntity source, object value)
        {
            var entity = source as Entity;
            entity.LineWeight = value == null ? LineWeight.ByLayer : (LineWeight)value.ToInt();
        }

        [GettingMethod("LINEWEIGHT")]
        public static object GetLineWeight(ISettingEntity source)
        {
            var entity = source as Entity;
            return (int)entity.LineWeight;
        }

        /// <summary>
        /// The runtime type of source must declare a public property named LengthUnit, as the
        /// IUnitEntity beam text classes do, and value must be assignable to it, which is a string
        /// in those classes.
        /// </summary>
        [SettingMethod("UNIT")]
        public static void SetLengthUnit(ISettingEntity source, object value)
        {
            source.GetType().GetProperty("LengthUnit").SetValue(source, value, null);
        }

        /// <summary>
        /// Reads the same property by name, so the result is whatever LengthUnit holds; that is
        /// null if it was never set.
        /// </summary>
        [GettingMethod("UNIT")]
        public static object GetLengthUnit(ISettingEntity source)
        {
            return source.GetType().GetProperty("LengthUnit").GetValue(source, null);
        }

        /// <summary>
        /// Writes nothing when source is not a Text. GetStyleName has no such check, so the getter
        /// should only be called on Text sources.
        /// </summary>
        [SettingMethod("STYLENAME")]
        public static void SetStyleName(ISettingEntity source, object value)
        {
            var entity = source as Text;
            if (entity != null) entity.Style = value.ToString();
        }

        [GettingMethod("STYLENAME")]
        public static object GetStyleName(ISettingEntity source)
        {
            var entity = source as Text;
            return entity.Style;
        }

        /// <summary>
        /// Uses the same guard as the style setter: sources that are not Text are ignored.
        /// </summary>
        [SettingMethod("HEIGHT")]
        public static void SetHeight(ISettingEntity source, object value)
        {
            var entity = source as Text;
            if (entity != null) entity.Height = value.ToDouble();
        }

        [GettingMethod("HEIGHT")]
        public static object GetHeight(ISettingEntity source)
        {
            var entity = source as Text;
            return entity.Height;
        }

        /// <summary>
        /// The namespace is written out so the cast targets the AutoCAD polyline. Other sources are
        /// ignored here, while GetThickness expects a polyline source.
        /// </summary>
        [SettingMethod("THICKNESS")]
        public static void SetThickness(ISettingEntity source, object value)
        {
            var entity = source as Autodesk.AutoCAD.DatabaseServices.Polyline;
            if (entity != null)
            {
                entity.Thickness = value.ToDouble();
            }
        }

        [GettingMethod("THICKNESS")]
        public static object GetThickness(ISettingEntity source)
        {
            var entity = source as Autodesk.AutoCAD.DatabaseServices.Polyline;
            return entity.Thickness;
        }

        /// <summary>
        /// Only polylines are written; GetConstantWidth expects a polyline source.
        /// </summary>
        [SettingMethod("CONSTANTWIDTH")]
        public static void SetConstantWidth(ISettingEntity source, object value)
        {
            var entity = source as Autodesk.AutoCAD.DatabaseServices.Polyline;
            if (entity != null)
            {
                entity.ConstantWidth = value.ToDouble();
            }
        }

        [GettingMethod("CONSTANTWIDTH")]
        public static object GetConstantWidth(ISettingEntity source)
        {
            var entity = source as Autodesk.AutoCAD.DatabaseServices.Polyline;
            return entity.ConstantWidth;
        }

        /// <summary>
        /// The leader is tested before the aligned dimension, so only the first matching type is
        /// written; all other sources are ignored.
        /// </summary>
        [SettingMethod("TEXTGAP")]
        public static void SetTextGap(ISettingEntity source, object value)
        {
            var entityLeader = source as SettingLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityLeader != null) entityLeader.TextGap = value.ToDouble();
            else if (entityAlignedDimension != null) entityAlignedDimension.TextGap = value.ToDouble();
        }

        /// <summary>
        /// Returns 0 when source is neither a leader nor an aligned dimension.
        /// </summary>
        [GettingMethod("TEXTGAP")]
        public static object GetTextGap(ISettingEntity source)
        {
            double output = 0;
            var entityLeader = source as SettingLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityLeader != null) output = entityLeader.TextGap;
            else if (entityAlignedDimension != null) output = entityAlignedDimension.TextGap;
            return output;
        }

        /// <summary>
        /// Checks the leader, then the aligned dimension, then the multileader; the else-if chain
        /// writes only to the first match.
        /// </summary>
        [SettingMethod("ARROWHEADSIZE")]
        public static void SetArrowHeadSize(ISettingEntity source, object value)
        {
            SettingMLeader entityMLeader = source as SettingMLeader;
            var entityLeader = source as SettingLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityLeader != null) entityLeader.ArrowHeadSize = value.ToDouble();
            else if (entityAlignedDimension != null) entityAlignedDimension.ArrowHeadSize = value.ToDouble();
            else if (entityMLeader != null) entityMLeader.ArrowHeadSize = value.ToDouble();

        }

        /// <summary>
        /// Uses the same order as the setter and returns 0 when no cast succeeds.
        /// </summary>
        [GettingMethod("ARROWHEADSIZE")]
        public static object GetArrowHeadSize(ISettingEntity source)
        {
            double output = 0;
            SettingMLeader entityMLeader = source as SettingMLeader;
            var entityLeader = source as SettingLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityLeader != null) output = entityLeader.ArrowHeadSize;
            else if (entityAlignedDimension != null) output = entityAlignedDimension.ArrowHeadSize;
            else if (entityMLeader != null) output = entityMLeader.ArrowHeadSize;
            return output;
        }

        /// <summary>
        /// Unlike the gap and arrow setters, these two checks are separate ifs, so a source that
        /// matched both types would receive both writes.
        /// </summary>
        [SettingMethod("TEXTHEIGHT")]
        public static void SetTextHeight(ISettingEntity source, object value)
        {
            var entityAlignedDimension = source as SettingAlignedDimension;
            SettingMLeader entityMLeader = source as SettingMLeader;
            if (entityAlignedDimension != null) entityAlignedDimension.TextHeight = value.ToDouble();
            if (entityMLeader != null) entityMLeader.TextHeight = value.ToDouble();
        }

        /// <summary>
        /// The multileader is checked last, so its height wins if both casts succeed; the result is
        /// 0 when neither does.
        /// </summary>
        [GettingMethod("TEXTHEIGHT")]
        public static object GetTextHeight(ISettingEntity source)
        {
            double output = 0;
            SettingMLeader entityMLeader = source as SettingMLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityAlignedDimension != null) output = entityAlignedDimension.TextHeight;
            if (entityMLeader != null) output = entityMLeader.TextHeight;
            return output;
        }

        /// <summary>
        /// The index from ToInt becomes a color on whichever of the two types source turns out to
        /// be.
        /// </summary>
        [SettingMethod("TEXTCOLOR")]
        public static void SetTextColor(ISettingEntity source, object value)
        {
            SettingMLeader entityMLeader = source as SettingMLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityAlignedDimension != null) entityAlignedDimension.TextColor = Color.FromColorIndex(value.ToInt()); ;
            if (entityMLeader != null) entityMLeader.TextColor = Color.FromColorIndex(value.ToInt()); ;
        }

        /// <summary>
        /// The index is held in a double, so color index 2 comes back boxed as 2.0 rather than as
        /// the integer index that GetColor returns; the result is 0 when neither type matches.
        /// </summary>
        [GettingMethod("TEXTCOLOR")]
        public static object GetTextColor(ISettingEntity source)
        {
            double output = 0;
            SettingMLeader entityMLeader = source as SettingMLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityAlignedDimension != null) output = entityAlignedDimension.TextColor.Index;
            if (entityMLeader != null) output = entityMLeader.TextColor.Index;
            return output;
        }

        /// <summary>
        /// The leader takes precedence over the aligned dimension; any other source is ignored.
        /// </summary>
        [SettingMethod("DIMENSIONLINECOLOR")]
        public static void SetDimensionLineColor(ISettingEntity source, object value)
        {
            var entityLeader = source as SettingLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityLeader != null) entityLeader.DimensionLineColor = Color.FromColorIndex(value.ToInt());
            else if (entityAlignedDimension != null) entityAlignedDimension.DimensionLineColor = Color.FromColorIndex(value.ToInt());
        }

        /// <summary>
        /// Returns the index as a double, checking the leader first, or 0 when neither type
        /// matches.
        /// </summary>
        [GettingMethod("DIMENSIONLINECOLOR")]
        public static object GetDimensionLineColor(ISettingEntity source)
        {
            double output = 0;
            var entityLeader = source as SettingLeader;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityLeader != null) output = entityLeader.DimensionLineColor.Index;
            else if (entityAlignedDimension != null) output = entityAlignedDimension.DimensionLineColor.Index;
            return output;
        }

        /// <summary>
        /// Only aligned dimensions have extension lines here; all other sources are ignored.
        /// </summary>
        [SettingMethod("EXTENSIONLINECOLOR")]
        public static void SetExtensionLineColor(ISettingEntity source, object value)
        {
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityAlignedDimension != null) entityAlignedDimension.ExtensionLineColor = Color.FromColorIndex(value.ToInt());
        }

        /// <summary>
        /// Returns 0 for any source that is not an aligned dimension.
        /// </summary>
        [GettingMethod("EXTENSIONLINECOLOR")]
        public static object GetExtensionLineColor(ISettingEntity source)
        {
            double output = 0;
            var entityAlignedDimension = source as SettingAlignedDimension;
            if (entityAlignedDimension != null) output = entityAlignedDimension.ExtensionLineColor.Index;
            return output;
        }

        /// <summary>
        /// Keyed LEADERLINECOLOR and applied only to SettingMLeader; plain leaders are left
        /// unchanged.
        /// </summary>
        [SettingMethod("LEADERLINECOLOR")]
        public static void SetMLeaderLineColor(ISettingEntity source, object value)
        {
            SettingMLeader entityMLeader = source as SettingMLeader;
            if (entityMLeader != null) entityMLeader.LeaderLineColor = Color.FromColorIndex(value.ToInt());
        }

        /// <summary>
        /// Returns the multileader's line color index as a double, or 0 for any other source.
        /// </summary>
        [GettingMethod("LEADERLINECOLOR")]
        public static object GetMLeaderLineColor(ISettingEntity source)
        {
            double output = 0;
            SettingMLeader entityMLeader = source as SettingMLeader;
            if (entityMLeader != null) output = entityMLeader.LeaderLineColor.Index;
            return output;
        }
    }
}
