/*
 * Opens a report window for the entity with the given handle, choosing the form class from the
 * report type. The type is upper-cased before matching, so matching ignores case. That same
 * upper-cased text goes both to Lisp.GetEntityLData and to the form's constructor, along with the
 * handle. The stirrups types use ProcessReportForm, the diagram types DiagramReportForm and the
 * output types DiagramReportForm2, and each form is then shown through its Open method.
 */
using System;
using System.Windows.Forms;
using NorreLia.UserInterface;
using NorreLia.UserInterface.ProcessReport;

namespace NorreLia.UserInterface.ProcessReport
{
    public class ProcessReportInit
    {
        #region Commands
        public static void Command(string ReportType,string objHandle)
        {   
            // A type that matches no case falls through the switch and nothing is opened; a null
            // ReportType throws here instead.
            switch (ReportType.ToUpper())
            {
                case "STIRRUPS_PROCESS":
                {
                    var form =new ProcessReportForm( NorreLia.Application.AutoCAD.Document.Lisp.GetEntityLData(objHandle,ReportType.ToUpper()), objHandle,ReportType.ToUpper());
                    form.Open();
                    break;
                }

                case "COLUMN_STIRRUPS_PROCESS":
                {
                    var form =new ProcessReportForm( NorreLia.Application.AutoCAD.Document.Lisp.GetEntityLData(objHandle, ReportType.ToUpper()), objHandle, ReportType.ToUpper());
                    form.Open();
                    break;
                }

                case "SAZE_DIAGRAM_REPORT":
                case "SPID_DIAGRAM_REPORT":
                {
                    var form = new DiagramReportForm(NorreLia.Application.AutoCAD.Document.Lisp.GetEntityLData(objHandle, ReportType.ToUpper()), objHandle,ReportType.ToUpper());
                    form.Open();
                    
                    break;
                }

                case "SAZE_OUTPUT_REPORT":
                case "SPID_OUTPUT_REPORT":
                {
                    var form = new DiagramReportForm2(NorreLia.Application.AutoCAD.Document.Lisp.GetEntityLData(objHandle, ReportType.ToUpper()), objHandle,ReportType.ToUpper());
                    form.Open();                 
                    break;
                }
            }
        }
        #endregion Commands
    }
}
