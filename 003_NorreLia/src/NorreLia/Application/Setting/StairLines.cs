namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Abstruct clss for line object are belonged to polylines.
    /// </summary>
    public abstract class StairLines : SettingPolyline
    {
        /// <summary>
        /// Base constructor; subclasses take every drawing setting from SettingPolyline.
        /// </summary>
        public StairLines()
        {

        }
    }
}
