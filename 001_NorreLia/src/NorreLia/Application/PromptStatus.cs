/*
 * Prompt result codes with fixed numbers; Keyword, Cancel and Error are negative, the rest
 * positive.
 */
using Autodesk.AutoCAD.EditorInput;

namespace NorreLia.Application
{
    public enum PromptStatus
    {
        Keyword = -5005,

        Cancel = -5002,

        Error = -5001,

        None = 5000,

        Modeless = 5027,

        Other = 5028,

        OK = 5100
    }
}
