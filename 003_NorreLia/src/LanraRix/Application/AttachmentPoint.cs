using ACDD = Autodesk.AutoCAD.DatabaseServices;

namespace LanraRix.Application
{
    /// <summary>
    /// Where multiline text sits on its insertion point. Values are AutoCAD's AttachmentPoint
    /// numbers, so a cast gives the matching AutoCAD value.
    /// </summary>
    public enum AttachmentPoint
    {
        TopLeft = ACDD.AttachmentPoint.TopLeft,
        TopCenter = ACDD.AttachmentPoint.TopCenter,
        TopRight = ACDD.AttachmentPoint.TopRight,
        MiddleLeft = ACDD.AttachmentPoint.MiddleLeft,
        MiddleCenter = ACDD.AttachmentPoint.MiddleCenter,
        MiddleRight = ACDD.AttachmentPoint.MiddleRight,
        BottomLeft = ACDD.AttachmentPoint.BottomLeft,
        BottomCenter = ACDD.AttachmentPoint.BottomCenter,
        BottomRight = ACDD.AttachmentPoint.BottomRight
    }
}
