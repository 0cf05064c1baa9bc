/*
 * Wraps the AutoCAD editor. Refrence narrows the stored base reference to the AutoCAD Editor type,
 * and SelectByXData turns a registered application name into a selection filter and returns the
 * matching object IDs as library wrappers.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Lanrarix.Application.Global;
using LanraRix.Data;
using System.Collections.Generic;
using System.Linq;

namespace Lanrarix.Application
{
    public class Editor : XObject
    {
        private Editor() { }
        internal new Autodesk.AutoCAD.EditorInput.Editor Refrence
        {
            get => base.Refrence as Autodesk.AutoCAD.EditorInput.Editor;

            set => base.Refrence = value;
        }
        public void UpdateScreen()
        {
            Refrence.UpdateScreen();
        }
        public Set<ObjectId> SelectByXData(string key)
        {
            Set<ObjectId> result = new();
            Set<TypedValue> filterList = new();
            filterList.Add(new TypedValue(DxfCode.ExtendedDataRegAppName, key));
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] values = filterList.Select(e => e.Refrence).ToArray();
            SelectionFilter filter = new(values);
            // SelectAll applies the filter without prompting, so only entities carrying xdata
            // under the key application match; any status other than OK leaves the result empty.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult ss = Refrence.SelectAll(filter);
            if (ss.Status == PromptStatus.OK)
            {
                Autodesk.AutoCAD.DatabaseServices.ObjectId[] ids = ss.Value.GetObjectIds();
                IEnumerable<ObjectId> objectIds = ids.Select(e => e.ToXObject<ObjectId>());
                result.Add(objectIds);
            }
            return result;
        }

    }
}
