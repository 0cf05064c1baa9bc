/*
 * Makes .NET features callable from AutoLISP. Each LispFunction method, and the wallSectionEditor
 * command, receives a ResultBuffer and turns it into a positional List<object> with
 * LispExtention.ResultBufferToList. It casts the arguments it expects and calls into dialogs,
 * rebar calculations, parameter sets, Access or ETABS tables, the sheet layout engine or the
 * drawing database. It then returns the result through LispExtention.ObjToRes, as a plain string
 * or as a number. Within this class, the shared state is the static palette ps and its control uc,
 * which wallSectionEditor creates and the wse_* functions read; the static doc, used by the xdata
 * and xrecord functions; and the per-instance wrapper, which apiInitializeTables must fill before
 * the api getters call GetTable. Table data comes back either as nested LISP lists or as text
 * shaped like a LISP list, with one parenthesised group per row.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using BuildingModel;
using BuildingModel.Wrappers.CsiWrapper;
using DocumentFormat.OpenXml.Bibliography;
using NorreLia.Application;
using NorreLia.Application.Core.Network;
using NorreLia.Civil;
using NorreLia.Data;
using NorreLia.Data.SQL;
using NorreLia.Geometric;
using NorreLia.IO;
using NorreLia.Miscellaneous;
using NorreLia.Streaming;
using NorreLia.UserInterface;
using NorreLia.UserInterface.ProcessReport;
using NorreLia.UserInterface.Staircase;
using NorreLia.UserInterface.Miscellaneous;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IOPath = System.IO.Path;
using Point = NorreLia.Geometric.Point;
using DBObject = Autodesk.AutoCAD.DatabaseServices.DBObject;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using OpenMode = Autodesk.AutoCAD.DatabaseServices.OpenMode;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;
using Database = Autodesk.AutoCAD.DatabaseServices.Database;
using DBDictionary = Autodesk.AutoCAD.DatabaseServices.DBDictionary;
using Xrecord = Autodesk.AutoCAD.DatabaseServices.Xrecord;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
using Editor = Autodesk.AutoCAD.EditorInput.Editor;
using CheckBox = System.Windows.Forms.CheckBox;
using ListBox = System.Windows.Forms.ListBox;
using ComboBox = System.Windows.Forms.ComboBox;
using LanraRix.Commands;
using NorreLia.ShearWallEditor;
using Autodesk.AutoCAD.Windows;

namespace NorreLia.Commands
{
    /// <summary>
    /// Groups the LISP entry points. The static fields below are shared by every call of the static
    /// and instance functions, while wrapper belongs to the instance and carries the table loaded
    /// by apiInitializeTables into the later GetTable calls.
    /// </summary>
    class LispFunctions
    {
        #region Properties And Variables
        /// <summary>
        /// متغیری در جهت برقراری ارتباط با ایتبس و پردازش اطلاعاعت از طریق کلاس مرپاط در ماژول بیلدینگ مدل
        /// </summary>
        Wrapper wrapper;
        /// <summary>
        /// متغیر چک کننده وجود جدول مور نظر در مدل خوانده شده
        /// </summary>
        private List<eTable> notFoundedKeys;
        /// <summary>
        /// شیء ای پی آی مدل برای ارتباط با نرم افزار ایتبس
        /// </summary>
        private ETABSv1.cSapModel cSapModel;
        /// <summary>
        /// بولین چک کننده مقدار دهی اولیه به لیست جداول مورد نظر در شروع برنامه
        /// </summary>
        private bool TablesInitialized;
        /// <summary>
        /// Single palette set for the Wall Section Editor. It stays null until the
        /// wallSectionEditor command first runs, and closeWSEPalette only hides it, so later runs
        /// reuse the same palette and its control.
        /// </summary>
        static Autodesk.AutoCAD.Windows.PaletteSet ps = null;
        /// <summary>
        /// The control hosted in ps. The wse_* functions look up child controls by name inside it,
        /// and they do nothing, or return an empty string, while it is null.
        /// </summary>
        static UserControl1 uc = null;
        /// <summary>
        /// Read once, when the static fields are initialised. The xdata and xrecord functions use
        /// this stored document, whereas sazepline_double and HandleToDBObject read
        /// MdiActiveDocument again on each call.
        /// </summary>
        static Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
        #endregion

        #region Constructors
        /// <summary>
        /// تعریف سازنده ی کلاس
        /// </summary>
        public LispFunctions()
        {
            // The wrapper is created per instance and reused by every api function on this
            // instance; apiInitializeTables clears and refills its TableLevels on each call.
            wrapper = new Wrapper();   // تعریف شیء جدید از کلاس ریپر
            // قرار دادن بولین چک کننده ایجزاد جداول مورد نظر در حالت نادرست
            this.TablesInitialized = false;
        }
        #endregion

        #region Commands And Methods
        //arx  الگوریتم تولید ارسال ایمیل

        [LispFunction("SendEmail")]
        public static string SazeSendEmail(ResultBuffer resbuf)
        {
            //تبديل پارامترها به ليست
            List<object> args = LispExtention.ResultBufferToList(resbuf);

            // Exactly seven positional arguments are required. Count errors are returned as the
            // LISP result rather than thrown, so callers compare the result with "OK".
            if (args.Count > 7) { return "too many arguments. (from to subject body smtp username password)"; }
            if (args.Count < 7) { return "too few arguments. (from to subject body smtp username password)"; }

            // Each argument is cast with as, so a non-string LISP value becomes null here.
            // MailAddress is built before the try block, so a null or badly formed sender or
            // recipient raises an exception instead of returning a message.
            string from = args[0] as string;
            string to = args[1] as string;
            string subject = args[2] as string;
            string body = args[3] as string;
            string smtp = args[4] as string;
            string username = args[5] as string;
            string password = args[6] as string;

            //ايجاد يک نام کاربري و رمز عبور با کمک کلاس کارت شبکه
            System.Net.ICredentialsByHost Credentials = new NetworkCredential(username, password);

            //ايجاد پيام خالي
            MailMessage myMailMsg = new MailMessage();

            //پر کردن پيام
            //وارد کردن موضوع پيام
            myMailMsg.Subject = subject;

            //وارد کردن متن پيام
            myMailMsg.Body = body;

            //وارد کردن کد زبان
            myMailMsg.BodyEncoding = Encoding.UTF8;

            //تعيين فرستنده پيام
            myMailMsg.From = new MailAddress(from);

            //افزودن يک يا چند گيرنده به پيام
            myMailMsg.To.Add(new MailAddress(to));

            //ايجاد و تنظيم بستر برقراري ارتباط با سرويس دهنده پست
            SmtpClient smtp_server = new SmtpClient();

            //تعيين آدرس سرويس دهنده
            smtp_server.Host = smtp;

            //فعال کردن اتصال امن
            smtp_server.EnableSsl = true;

            //وارد کردن جزئيات نام کاربري و رمز عبور
            smtp_server.Credentials = Credentials;

            // Only the send itself is guarded: a connection or authentication failure comes back
            // to LISP as the exception's message text.
            try
            {
                //ارسال پيام با استفاده از بستر ايجاد شده
                smtp_server.Send(myMailMsg);
            }
            catch (System.Exception ex)
            {
                //نمايش هر پيام خطا
                return ex.Message;
            }
            // The literal "OK" is the success marker; any other returned string is an error text.
            return "OK";
        }

        /// <summary>
        /// Returns a LISP list holding one (dllName version) pair for every assembly loaded in the
        /// current AppDomain.
        /// </summary>
        [LispFunction("GetAssemblies")]
        public object sazeGetAssemblies(ResultBuffer rb)
        {
            // Get the assemblies loaded in the current domain
            System.Reflection.Assembly[] arrAssembly = System.AppDomain.CurrentDomain.GetAssemblies();

            List<object> assemblies = new List<object>();

            foreach (System.Reflection.Assembly assembly in arrAssembly)
            {
                // ManifestModule.Name is the file name of the assembly's main module, for example
                // "System.dll".
                string dllName = assembly.ManifestModule.Name;
                string version = assembly.FullName;

                if (version.Contains("Version="))
                {
                    version = version.Substring(version.IndexOf("Version=") + "Version=".Length);
                    version = version.Remove(version.IndexOf(','));
                }
                else
                {
                    // Names without a Version= part report an empty version string.
                    version = "";
                }

                assemblies.Add(new object[] { dllName, version });
            }

            // ObjToRes receives null as its second argument, the same slot that SazeGetMDBValue
            // uses for a sort key.
            return LispExtention.ObjToRes(assemblies, null);
        }

        [LispFunction("Form_ShowOptions")]
        public string sazeOptions(ResultBuffer rb)
        {
            // A nil argument list passes an empty tab name to the form; otherwise the first
            // argument's text is passed as the tab.
            string tab = rb == null ? "" : LispExtention.ResultBufferToList(rb)[0].ToString();

            UserInterface.Miscellaneous.frmOptions refer = new UserInterface.Miscellaneous.frmOptions(tab);
            NorreLia.UserInterface.DialogResult dr = refer.Open();

            // The dialog result is returned as its enum name, such as "OK", so LISP compares it as
            // a string.
            return dr.ToString();
        }

        [LispFunction("form_showstartup")]
        public string showsaze90startupform(ResultBuffer rb)
        {
            // The product name chooses the form: SPIDER opens Quarelix90StartUpFormEdu and every
            // other product opens Quarelix90StartUpForm; both return the result name.
            if (Application.Valdanex.ProductName == Application.Products.SPIDER)
            {
                UserInterface.Miscellaneous.Quarelix90StartUpFormEdu refer = new UserInterface.Miscellaneous.Quarelix90StartUpFormEdu();
                NorreLia.UserInterface.DialogResult dr = refer.Open();
                return dr.ToString();
            }
            else
            {
                UserInterface.Miscellaneous.Quarelix90StartUpForm refer = new UserInterface.Miscellaneous.Quarelix90StartUpForm();
                NorreLia.UserInterface.DialogResult dr = refer.Open();
                return dr.ToString();
            }
        }

        [LispFunction("form_ReportDialog")]
        public void SazeReportDialog(ResultBuffer rb)
        {
            // Expects (tableName viewType), while ProcessReportInit.Command takes them the other
            // way round, viewType first.
            var param = LispExtention.ResultBufferToList(rb);

            string tableName = (string)param[0];
            string viewType = (string)param[1];

            ProcessReportInit.Command(viewType, tableName);
        }
        [LispFunction("form_AboutProduct")]
        public ResultBuffer AboutValdanex(ResultBuffer rb)
        {
            // Both branches put the whole argument list into a static Arguments property before
            // calling Command, so the about form reads its inputs from that shared static rather
            // than from parameters.
            if (Application.Valdanex.ProductName == Application.Products.SPIDER)
            {
                SPIDERAbout.Arguments = LispExtention.ResultBufferToList(rb);
                SPIDERAbout.Command();
            }
            else
            {
                Saze90About.Arguments = LispExtention.ResultBufferToList(rb);
                Saze90About.Command();
            }
            // Returning null gives nil to the LISP caller.
            return null;
        }

        [LispFunction("form_ShowStaircase")]
        public int SazeStaircaseDialog(ResultBuffer rb)
        {
            UserInterface.Staircase.StaircaseMainForm refer = new UserInterface.Staircase.StaircaseMainForm();
            NorreLia.UserInterface.DialogResult dr = refer.Command();
            // The dialog result is returned as its integer value rather than its name, unlike the
            // other form functions here.
            return (int)dr;
        }
        #region WSE

        /// <summary>
        /// The Defun flag lets LISP call this command as (c:wallSectionEditor), and Transparent
        /// lets it run while another command is active.
        /// </summary>
        [CommandMethod("wallSectionEditor", CommandFlags.Transparent | CommandFlags.Defun)]
        public void showWSEPalette(ResultBuffer resbuf)
        {
            // The palette and its control are built only on the first call; later calls just show
            // the existing palette again.
            if (ps == null)
            {
                ps = new Autodesk.AutoCAD.Windows.PaletteSet("Wall Section Editor");
                
                uc = new UserControl1();
                // Anchoring all four sides lets the control stretch with the palette when the
                // palette is resized.
                uc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                ps.Style =
                            PaletteSetStyles.ShowAutoHideButton |
                            PaletteSetStyles.UsePaletteNameAsTitleForSingle;
                ps.Size = new System.Drawing.Size(330, 500);                
                ps.Add("Wall Section Editor", uc);
            }
            // The palette is shown on every call, which also brings back a palette hidden by
            // closeWSEPalette.
            ps.Visible = true;
        }

        [LispFunction("closeWSEPalette")]
        public static void closeWSEPalette(ResultBuffer resbuf)
        {
            // Only hides the palette. ps and uc stay alive, so control values survive until the
            // palette is shown again.
            if (ps != null)
                ps.Visible = false;

        }

        /// <summary>
        /// Reads a palette control by name. A CheckBox yields "True" or "False", any other control
        /// yields its Text, and the result is an empty string while the palette has not been
        /// created.
        /// </summary>
        [LispFunction("wse_get_tile")]
        public string wse_get_tile(ResultBuffer resbuf)
        {
            // The raw TypedValues are used here, so args[0].Value is the control name exactly as
            // passed.
            var args = resbuf.AsArray();

            string result = "";


            if (uc != null)
            {
                // Find with searchAllChildren true searches nested containers too. Taking [0]
                // means a name matching no control throws an index exception, and with duplicate
                // names the first match wins.
                Control control = uc.Controls.Find(args[0].Value.ToString(), true)[0];

                // The switch compares the runtime type's short name, so a subclass of CheckBox
                // falls to the default branch and returns Text.
                switch (control.GetType().Name)
                {
                    case "CheckBox":
                        CheckBox chk = (CheckBox)control;
                        result = chk.Checked.ToString();
                        break;
                    default:
                        result = control.Text;
                        break;
                }


            }

            return result;
        }

        /// <summary>
        /// Sets a palette control by name. A scalar second argument is written to Text, while a
        /// LISP list replaces the items of a ComboBox or ListBox; a list sent to any other control
        /// type changes nothing.
        /// </summary>
        [LispFunction("wse_set_tile")]
        public void wse_set_tile(ResultBuffer resbuf)
        {
            var args = LispExtention.ResultBufferToList(resbuf);

            if (uc != null)
            {
                Control control = uc.Controls.Find((string)args[0], true)[0];

                // typeof(List<>).Name is "List`1", the same short name that List<object> has, so
                // this tests whether ResultBufferToList turned the second argument into a nested
                // list.
                if (args[1].GetType().Name != typeof(List<>).Name)
                {
                    control.Text = args[1].ToString();
                }
                else
                {

                    switch (control.GetType().Name)
                    {
                        case "ComboBox":
                            var cb = (ComboBox)control;

                            // The items are cleared first, so the LISP list replaces the previous
                            // contents rather than adding to them.
                            cb.Items.Clear();
                            foreach (object item in ((List<object>)args[1]))
                            {
                                cb.Items.Add(item);
                            }
                            break;
                        case "ListBox":
                            var lb = (ListBox)control;

                            lb.Items.Clear();
                            foreach (object item in ((List<object>)args[1]))
                            {
                                lb.Items.Add(item);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Appends one item's text to a control found by name. The ComboBox cast fails for any
        /// other control type, and nothing is cleared, so repeated calls accumulate items.
        /// </summary>
        [LispFunction("wse_add_item")]
        public void wse_add_item(ResultBuffer resbuf)
        {
            TypedValue[] args = resbuf.AsArray();

            if (uc != null)
            {
                Control control = uc.Controls.Find(args[0].Value.ToString(), true)[0];
                ComboBox cb = (ComboBox)control;
                cb.Items.Add(args[1].Value.ToString());

            }
        }

        #endregion
        #region AdvFondationFuncs

        [LispFunction("showAdvFondationImport")]
        public string showAdvFondationImport(ResultBuffer rb)
        {
            // The first LISP argument must be a list of group names. It is cast to List<object>,
            // and each element is then cast to string for GroupsNames.
            List<object> args = (List<object>)LispExtention.ResultBufferToList(rb)[0];
            AdvFondationImport refer = new AdvFondationImport();
            // args is null only when the first argument itself converted to null; GroupsNames is
            // then left unassigned.
            if (args != null)
                refer.GroupsNames = args.ConvertAll<string>(t => (string)t);
            NorreLia.UserInterface.DialogResult dr = refer.Open();
            return dr.ToString();
        }

        [LispFunction("showAdvFondationStripReinf")]
        public string showAdvFondationStripReinf(ResultBuffer rb)
        {
            // Expects a list of (key value) string pairs, turned into groups just as
            // GroupListToDictionary does; Dictionary.Add throws on a repeated key.
            List<object> args = (List<object>)LispExtention.ResultBufferToList(rb)[0];
            Dictionary<string, string> groups = new Dictionary<string, string>();
            foreach (object grp in args)
            {
                groups.Add((string)((List<object>)grp)[0], (string)((List<object>)grp)[1]);
            }

            AdvFondCustomReinforcement refer = new AdvFondCustomReinforcement();
            if (args != null)
                refer.Groups = groups;
            NorreLia.UserInterface.DialogResult dr = refer.Open();
            return dr.ToString();
        }

        /// <summary>
        /// این متد لیست گروه دلخواه کاربر را به دیکشنری گروه تبدیل می کند
        /// </summary>
        /// <param name="grps">لیست گروه</param>
        /// <returns>دیکشنری گروه</returns>
        private Dictionary<string, string> GroupListToDictionary(List<object> grps)
        {
            // Each group is a two-element LISP list whose element 0 becomes the key and element 1
            // the value. For example, (("A" "G1") ("B" "G2")) maps A to G1 and B to G2, and a
            // repeated key makes Add throw.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (object grp in grps)
            {
                dict.Add((string)((List<object>)grp)[0], (string)((List<object>)grp)[1]);
            }
            return dict;
        }

        [LispFunction("showAdvFondationExtract")]
        public string showAdvFondationExtract(ResultBuffer rb)
        {
            // This function builds its groups through GroupListToDictionary and passes them to the
            // form's constructor rather than through a Groups property.
            Dictionary<string, string> groups = GroupListToDictionary((List<object>)LispExtention.ResultBufferToList(rb)[0]);

            AdvFondExtract refer = new AdvFondExtract(groups);
            NorreLia.UserInterface.DialogResult dr = refer.Open();
            // On OK with a non-empty PressedKey, the key text is returned instead of the result
            // name. Here PressedKey is read from the AdvFondExtract class itself, while the forms
            // below expose it on the instance; the single & evaluates both sides.
            if (dr == NorreLia.UserInterface.DialogResult.OK & UserInterface.Miscellaneous.AdvFondExtract.PressedKey != "")
                return UserInterface.Miscellaneous.AdvFondExtract.PressedKey;
            else
                return dr.ToString();
        }

        [LispFunction("showAdvFondationPlan")]
        public string showAdvFondationPlan(ResultBuffer rb)
        {
            // Takes the same list of (key value) pairs as showAdvFondationStripReinf.
            List<object> args = (List<object>)LispExtention.ResultBufferToList(rb)[0];
            Dictionary<string, string> groups = new Dictionary<string, string>();
            foreach (object grp in args)
            {
                groups.Add((string)((List<object>)grp)[0], (string)((List<object>)grp)[1]);
            }

            AdvFondPlanDrafting refer = new AdvFondPlanDrafting();
            if (args != null)
                refer.Groups = groups;
            NorreLia.UserInterface.DialogResult dr = refer.Open();
            // PressedKey is an instance property of this form and is read only after the dialog
            // has closed.
            if (dr == NorreLia.UserInterface.DialogResult.OK & refer.PressedKey != "")
                return refer.PressedKey;
            else
                return dr.ToString();
        }

        [LispFunction("showAdvFondationLiftAssign")]
        public string showAdvFondationLiftAssign(ResultBuffer rb)
        {
            // Takes nothing from LISP; rb is not read.
            AdvFondLift refer = new AdvFondLift();
            NorreLia.UserInterface.DialogResult dr = refer.Open();
            if (dr == NorreLia.UserInterface.DialogResult.OK & refer.PressedKey != "")
                return refer.PressedKey;
            else
                return dr.ToString();
        }

        [LispFunction("showAdvFondationCornerAssign")]
        public string showAdvFondationCornerAssign(ResultBuffer rb)
        {
            // The group dictionary is built before the form is created, so a malformed pair list
            // fails before any dialog appears.
            Dictionary<string, string> groups = GroupListToDictionary((List<object>)LispExtention.ResultBufferToList(rb)[0]);

            AdvFondCornerProp refer = new AdvFondCornerProp();
            refer.Groups = groups;
            NorreLia.UserInterface.DialogResult dr = refer.Open();
            if (dr == NorreLia.UserInterface.DialogResult.OK & refer.PressedKey != "")
                return refer.PressedKey;
            else
                return dr.ToString();
        }

        #endregion

        #region SPIDER

        /// <summary>
        /// Returns an overlap length from four arguments: bar size (mm), location, Fy and Fc
        /// (kg/cm2). Any other argument count returns 0, and a single "HELP" argument also prints
        /// the expected arguments.
        /// </summary>
        [LispFunction("ss_overlaplength")]
        public double sazeoverlaplength(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            if (args.Count == 4)
            {
                // Options.Parameters is reassigned from the set named after the product plus
                // "_Setting" before any Options value below is read, so those values reflect that
                // set at call time.
                Options.Parameters = Parameters.Generate(Valdanex.ProductName.GetStringValue() + "_Setting");
                // sample parameters : (ss_overlaplength \"32\" \"TOP\" 4200 210)
                MyRebar myB;
                // The location test is case-insensitive and only "TOP" selects top bars; "BOT" or
                // any other text gives ReinforcementLocation.Bottom.
                if (args[1].ToString().ToUpper() == "TOP")
                    myB = new MyRebar(args[0].ToString(), ReinforcementLocation.Top, args[2].ToDouble(), args[3].ToDouble());
                else
                    myB = new MyRebar(args[0].ToString(), ReinforcementLocation.Bottom, args[2].ToDouble(), args[3].ToDouble());

                // Every design option is copied onto the rebar before Overlap runs. The same block
                // appears in sazeLdlength and in sazeLdhlength's initialiser, so a new option must
                // be added in all three.
                myB.Cover = Options.Cover;
                myB.DecFactor = Options.DecFactor;
                myB.Ktr = Options.KTR;
                myB.SimplifiedCoef = Options.SimplifiedCoef;
                myB.Simplified = Options.Simplified;

                // Maps the boolean option to the enum: true gives Yes and anything else gives No.
                myB.LightWeightConcrete = Options.LightweightConcrete == true ? LightWeightConcrete.Yes : LightWeightConcrete.No;
                myB.AlphaCT = Options.AlphaCT;
                myB.BondCondition = Options.BondCondition;
                myB.GammaC = Options.GammaC;
                myB.GammaS = Options.GammaS;
                myB.MinCoverCD = Options.MinCoverCd;
                myB.HookedBarShapeFactor = Options.HookedBarShapeFactor;

                return myB.Overlap();
            }
            else
            {
                // The help text goes to the AutoCAD command line through the application's Editor
                // wrapper, and 0 is still returned afterwards.
                if (args.Count == 1 && args[0].ToString().ToUpper() == "HELP")
                    Application.AutoCAD.Document.Editor.Write("Required Arguments are:\n\tdouble BarSize(mm),\n\tstring \"TOP\" or \"BOT\",\n\tdouble Fy(kg/cm2),\n\tdouble Fc(kg/cm2)", true);
            }
            // 0 is returned for every argument count other than four, including the HELP case.
            return 0;
        }

        /// <summary>
        /// Takes the same inputs and option handling as ss_overlaplength, but returns MyRebar.Ld().
        /// </summary>
        [LispFunction("ss_Ldlength")]
        public double sazeLdlength(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            if (args.Count == 4)
            {
                Options.Parameters = Parameters.Generate(Valdanex.ProductName.GetStringValue() + "_Setting");
                MyRebar myB;
                if (args[1].ToString().ToUpper() == "TOP")
                    myB = new MyRebar(args[0].ToString(), ReinforcementLocation.Top, args[2].ToDouble(), args[3].ToDouble());
                else
                    myB = new MyRebar(args[0].ToString(), ReinforcementLocation.Bottom, args[2].ToDouble(), args[3].ToDouble());

                myB.Cover = Options.Cover;
                myB.DecFactor = Options.DecFactor;
                myB.Ktr = Options.KTR;
                myB.SimplifiedCoef = Options.SimplifiedCoef;
                myB.Simplified = Options.Simplified;

                myB.LightWeightConcrete = Options.LightweightConcrete == true ? LightWeightConcrete.Yes : LightWeightConcrete.No;
                myB.AlphaCT = Options.AlphaCT;
                myB.BondCondition = Options.BondCondition;
                myB.GammaC = Options.GammaC;
                myB.GammaS = Options.GammaS;
                myB.MinCoverCD = Options.MinCoverCd;
                myB.HookedBarShapeFactor = Options.HookedBarShapeFactor;

                return myB.Ld();
            }
            else
            {
                if (args.Count == 1 && args[0].ToString().ToUpper() == "HELP")
                    Application.AutoCAD.Document.Editor.Write("Required Arguments are:\n\tdouble BarSize(mm),\n\tstring \"TOP\" or \"BOT\",\n\tdouble Fy(kg/cm2),\n\tdouble Fc(kg/cm2)", true);
            }
            return 0;
        }

        /// <summary>
        /// Returns a hooked length from five arguments. Any other count returns 0, and "HELP"
        /// prints the expected list, whose units are mm, kg/cm2 and cm.
        /// </summary>
        [LispFunction("ss_Ldhlength")]
        public double sazeLdhlength(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            if (args.Count == 5)
            {
                Options.Parameters = Parameters.Generate(Valdanex.ProductName.GetStringValue() + "_Setting");
                // The five arguments are bar size, Fy, Fc, As and bar spacing; the constructor
                // takes the spacing before the area.
                MyRebar myB = new MyRebar(args[0].ToString(), args[1].ToDouble(), args[2].ToDouble(), args[4].ToDouble(), args[3].ToDouble())
                {
                    Cover = Options.Cover,
                    DecFactor = Options.DecFactor,
                    Ktr = Options.KTR,
                    SimplifiedCoef = Options.SimplifiedCoef,
                    Simplified = Options.Simplified,
                    LightWeightConcrete = Options.LightweightConcrete == true ? LightWeightConcrete.Yes : LightWeightConcrete.No,
                    AlphaCT = Options.AlphaCT,
                    BondCondition = Options.BondCondition,
                    GammaC = Options.GammaC,
                    GammaS = Options.GammaS,
                    MinCoverCD = Options.MinCoverCd,
                    HookedBarShapeFactor = Options.HookedBarShapeFactor
                };
                return myB.Ldh();
            }
            else
            {
                if (args.Count == 1 && args[0].ToString().ToUpper() == "HELP")
                    Application.AutoCAD.Document.Editor.Write("Required Arguments are:\n\tdouble BarSize(mm),\n\tdouble Fy(kg/cm2),\n\tdouble Fc(kg/cm2),\n\tdouble As(cm2),\n\tdouble Rebars distance(cm)", true);
            }
            return 0;
        }

        /// <summary>
        /// Needs only the bar size. Unlike the three functions above, no options are copied onto
        /// the rebar and no HELP text is printed, so any other count simply returns 0.
        /// </summary>
        [LispFunction("ss_Hooklength")]
        public double sazeHooklength(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            if (args.Count == 1)
            {
                Options.Parameters = Parameters.Generate(Valdanex.ProductName.GetStringValue() + "_Setting");
                MyRebar myB = new MyRebar(args[0].ToString());
                return myB.Hook();
            }
            return 0;
        }
        
        #endregion

        #region Parameters
        /// <summary>
        /// پرس و جو کننده ی لیست پارامترها بر اساس شرایط معین
        /// </summary>
        /// <param name="key">نام فرم</param>
        /// <param name="parameters">لیست پارامترها</param>
        /// <returns>لیست فیلتر</returns>
        private static List<object> parametersQuery(string key, object[] parameters)
        {
            // Keeps the entries whose first element's text equals key; for example, {"Width", 5}
            // matches key "Width". Each entry must be an object[], or the cast throws.
            return parameters.Where(q => ((object[])q)[0].ToString() == key).ToList();
        }

        /// <summary>
        /// Loads the parameter set named by the first argument and returns the value stored under
        /// the second argument as a LISP value, or nil when no entry has that key.
        /// </summary>
        [LispFunction("GetFormParameter")]
        public object GetFormParameter(ResultBuffer rb)
        {
            // Input
            var args = LispExtention.ResultBufferToList(rb);
            // [0]=>path, [1]=>key, 

            // Processing
            var obj = Parameters.Generate(args[0] as string).ToObjectArray();

            var resultList = parametersQuery(args[1] as string, obj);
            // When no entry matches, a single nil TypedValue is returned directly instead of going
            // through ObjToRes.
            if (resultList.Count == 0) return new TypedValue((int)LispDataType.Nil, 1);
            var data = ((object[])resultList[0]).Skip(1);
            // Only element 1 of the first matching entry is returned; further elements and any
            // later matches are dropped.
            var ret = ((object[])resultList[0])[1];

            // Output
            return LispExtention.ObjToRes(ret);
        }

        /// <summary>
        /// Takes (path key value); the value replaces the key's entry, and the whole set is saved
        /// straight away.
        /// </summary>
        [LispFunction("SetFormParameter")]
        public void SetFormParameter(ResultBuffer rb)
        {
            // Input
            var args = LispExtention.ResultBufferToList(rb);
            // [0]=>path, [1]=>key, [2]=>value

            // Processing
            Parameters parameters = Parameters.Generate(args[0] as string);
            var data = parameters[args[1] as string];
            // The value is stored in the form ResultBufferToList produced, so a LISP list arrives
            // as List<object>.
            parameters[args[1] as string] = args[2];

            // Saving
            parameters.Save();
        }

        #endregion

        #region SQL Database ---------------------------------------------------------
        /// <summary>
        /// نام جدول یا ستون را بدون کاراکترهای نقل قول برای درج در پرس و جو آماده می کند
        /// </summary>
        private static string SqlName(object name)
        {
            // Null becomes an empty string. [, ] and ` are stripped because callers wrap the
            // result in [ ] for tables or in backquotes for columns; for example, "a]b" becomes
            // "ab".
            string s = name == null ? "" : name.ToString();
            return s.Replace("[", "").Replace("]", "").Replace("`", "");
        }

        /// <summary>
        /// Returns the table names of the Access file whose path is the first argument.
        /// </summary>
        [LispFunction("ss_GetMDBTables")]
        public object SazeGetMDBTables(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            Access mdb = new Access(args[0] as string);
            return LispExtention.ObjToRes(mdb.GetTableNames());
        }

        /// <summary>
        /// Takes (path table) and returns that table's column names.
        /// </summary>
        [LispFunction("ss_GetMDBTableColumns")]
        public object SazeGetMDBTableColumns(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            Access mdb = new Access(args[0] as string);
            return LispExtention.ObjToRes(mdb.GetTableColumnNames(args[1] as string));
        }

        /// <summary>
        /// این متد تعداد ردیف های جدول وارد شده را باز میگرداند
        /// </summary>
        [LispFunction("ss_GetRowsCount")]
        public object SazeGetRowsCount(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            Access mdb = new Access(args[0] as string);
            // The row count is taken by fetching every row of the table with SELECT *, and it is
            // returned as a double.
            DataTable data = mdb.FetchByQuery("SELECT * FROM [" + SqlName(args[1] as string) + "]");
            return (data.Rows.Count).ToDouble();
        }

        /// <summary>
        /// Takes (path table columnList). Each column name is wrapped in backquotes and joined with
        /// commas, so ("A" "B") gives `A`,`B`.
        /// </summary>
        [LispFunction("ss_GetMDBValueString")]
        public object SazeGetMDBValueString(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            Access mdb = new Access(args[0] as string);
            List<object> nameList = (List<object>)args[2];
            string ColumnList = "";
            foreach (var item in nameList)
            {
                if (ColumnList == "")
                    ColumnList = "`" + SqlName(item) + "`";
                else
                    ColumnList = ColumnList + ",`" + SqlName(item) + "`";
            }
            DataTable data = mdb.FetchByQuery("SELECT " + ColumnList + " FROM [" + SqlName(args[1] as string) + "]");
            ResultBuffer res = new ResultBuffer();
            // Skip(0) keeps every row; the count check then chooses between the text result and an
            // empty string.
            var q = data.AsEnumerable().Skip(0);
            if (q.Count() > 0)
            {
                DataRow[] results = q.ToArray();
                List<string> txtdata = new List<string>();
                for (int i = 0; i < results.Length; i++)
                {
                    // Every cell goes through ToString, unquoted and unescaped, and each row
                    // becomes a parenthesised, space-separated group. Two rows (1,"x") and (2,"y")
                    // therefore give "((1 x)(2 y))".
                    string[] tds = results[i].ItemArray.Cast<object>().Select(x => x.ToString()).ToArray();

                    string txtdatasub = "(" + string.Join(" ", tds) + ")";
                    txtdata.Add(txtdatasub);
                }

                return "(" + string.Concat(txtdata) + ")";
            }
            else
            {
                // An empty table gives "" rather than nil.
                return "";
            }
        }
        /// <summary>
        /// Builds the same row text as ss_GetMDBValueString, but quotes non-numeric cells, writes
        /// the text to a new temporary file and returns that file's path.
        /// </summary>
        [LispFunction("ss_GetMDBValueStringInFile")]
        public object SazeGetMDBValueStringInFile(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            Access mdb = new Access(args[0] as string);
            List<object> nameList = (List<object>)args[2];
            string ColumnList = "";
            foreach (var item in nameList)
            {
                if (ColumnList == "")
                    ColumnList = "`" + SqlName(item) + "`";
                else
                    ColumnList = ColumnList + ",`" + SqlName(item) + "`";
            }
            DataTable data = mdb.FetchByQuery("SELECT " + ColumnList + " FROM [" + SqlName(args[1] as string) + "]");
            ResultBuffer res = new ResultBuffer();
            var q = data.AsEnumerable().Skip(0);
            string tempfile = IOPath.GetTempFileName();
            if (q.Count() > 0)
            {
                DataRow[] results = q.ToArray();
                List<string> txtdata = new List<string>();
                for (int i = 0; i < results.Length; i++)
                {
                    double v;
                    // Cells that parse as double are written bare and all others inside double
                    // quotes, so the row (1,"x") is written as (1 "x"), letting LISP read numbers
                    // and strings apart.
                    string[] tds = results[i].ItemArray.Cast<object>().Select(x => double.TryParse((x.ToString()), out v) ? x.ToString() : "\"" + x.ToString() + "\"").ToArray();

                    string txtdatasub = "(" + string.Join(" ", tds) + ")";
                    txtdata.Add(txtdatasub);
                }
                // The whole list is written in one call, replacing the content of the temporary
                // file created above.
                System.IO.File.WriteAllText(tempfile, "(" + string.Concat(txtdata) + ")");
                return tempfile;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// دیتا را از فایل ایکسس می خواند و به صورت لیعست از سل های ردیف هایی که خود شما برای خوندن انتخاب می کنید، باز می گرداند
        /// </summary>
        /// <param name="rb">شماره فایل آدرس فایل و نوع سل ها در همین ترتیب</param>
        /// <returns>یک لیست از سل های قرار گرفته در آن ردیف</returns>
        [LispFunction("ss_GetMDBValue")]
        public object SazeGetMDBValue(ResultBuffer rb)
        {
            // Takes (path table columns [sortKey [start [length]]]); the optional arguments are
            // recognised by position only.
            var args = LispExtention.ResultBufferToList(rb);
            Access mdb = new Access(args[0] as string);
            List<object> nameList = (List<object>)args[2];
            string ColumnList = "";
            foreach (var item in nameList)
            {
                if (ColumnList == "")
                    ColumnList = "`" + SqlName(item) + "`";
                else
                    ColumnList = ColumnList + ",`" + SqlName(item) + "`";
            }
            DataTable data = mdb.FetchByQuery("SELECT " + ColumnList + " FROM [" + SqlName(args[1] as string) + "]");
            string sortKey = null;
            if (args.Count >= 4)
                sortKey = args[3] as string;
            
            int start = 0;
            if (args.Count >= 5)
               start = args[4].ToInt();

            // length defaults to the rows left after start, and an explicit length is capped at
            // that number. With 10 rows, start 3 and length 20, for example, length is 7.
            int length = data.Rows.Count - start;
            if (args.Count >= 6)
                length = Math.Min(args[5].ToInt(), length);

            // A start at or past the last row, or a length of 0 or less, returns nil.
            if (length > 0)
            {
                ResultBuffer res = new ResultBuffer();
                var q = data.AsEnumerable().Skip(start);
                if (q.Count() > 0)
                {
                    DataRow[] results = q.Take(length).ToArray();
                    List<object> returnValue = new List<object>();
                    for (int i = 0; i < results.Length; i++)
                    {
                        // Each row is added as its ItemArray, so ObjToRes receives a list of
                        // object arrays.
                        returnValue.Add(results[i].ItemArray);
                    }
                    // With a sort key, ObjToRes receives it as the second argument; without one,
                    // the single-argument overload is used.
                    if (sortKey != null)
                        return LispExtention.ObjToRes(returnValue, sortKey);
                    else
                        return LispExtention.ObjToRes(returnValue);
                }
                else
                {
                    return res;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Runs the same query as SazeGetMDBValue without start and length. It has no LispFunction
        /// attribute, so it is reachable only from .NET code.
        /// </summary>
        public object SazeGetMDBValue2(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            Access mdb = new Access(args[0] as string);
            List<object> nameList = (List<object>)args[2];
            string ColumnList = "";
            foreach (var item in nameList)
            {
                if (ColumnList == "")
                    ColumnList = "`" + SqlName(item) + "`";
                else
                    ColumnList = ColumnList + ",`" + SqlName(item) + "`";
            }
            DataTable data = mdb.FetchByQuery("SELECT " + ColumnList + " FROM [" + SqlName(args[1] as string) + "]");
            string sortKey = null;
            if (args.Count >= 4)
                sortKey = args[3] as string;
            List<object> returnValue = new List<object>();
            for (int i = 0; i < data.Rows.Count; i++)
            {
                returnValue.Add(data.Rows[i].ItemArray);
            }
            // An empty table returns nil.
            if (returnValue.Count() > 0)
                if (sortKey != null)
                    return LispExtention.ObjToRes(returnValue, sortKey);
                else
                    return LispExtention.ObjToRes(returnValue);
            else
                return null;
        }

        /// <summary>
        /// Reads every column with SELECT *. The third argument is not read, and the fourth is
        /// taken as the sort key only when exactly four arguments are given.
        /// </summary>
        [LispFunction("ss_GetMDBValues")]
        public object SazeGetMDBValues(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            Access mdb = new Access(args[0] as string);
            string ColumnList = "*";
            DataTable data = mdb.FetchByQuery("SELECT " + ColumnList + " FROM [" + SqlName(args[1] as string) + "]");
            string sortKey = null;
            if (args.Count == 4)
                sortKey = args[3] as string;
            List<object> returnValue = new List<object>();
            for (int i = 0; i < data.Rows.Count; i++)
                returnValue.Add(data.Rows[i].ItemArray);
            if (returnValue.Count() > 0)
                if (sortKey != null)
                    return LispExtention.ObjToRes(returnValue, sortKey);
                else
                    return LispExtention.ObjToRes(returnValue);
            else
                return null;
        }
        #region API

        /// <summary>
        /// LISP entry taking (edbFile tableName currentInstance); it loads that table into this
        /// instance's wrapper.
        /// </summary>
        [LispFunction("ss_apiInitializeTables")]
        public void apiInitializeTables(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);

            string edbFile = args[0] as string;
            string tableName = args[1] as string;
            // Any non-nil third argument counts as true, as in the two functions below.
            bool currentInstance = !(args[2] == null);

            apiInitializeTables(edbFile, tableName, currentInstance);
        }

        /// <summary>
        /// Resets wrapper to track only the requested table, opens the model through the ETABSv1
        /// API and runs TableModifications. This must happen before wrapper.GetTable, which is why
        /// both api getters call it first.
        /// </summary>
        public void apiInitializeTables(string edbFile, string tableName, bool currentInstance)
        {
            // toETable maps unrecognised names to ProjectInformation, so an unknown table name
            // loads that table instead.
            eTable eT = toETable(tableName);
            // Clearing first means only the table requested last is registered; earlier tables are
            // not kept between calls.
            wrapper.TableLevels.Clear();
            wrapper.TableLevels.Add(eT, eTableLevel.LowImportanceWarning);  // تعریف و افزودن جدول مور نظر برای خود کلاس ریپر
            // Units are fixed to kgf and cm, so every value returned by the api functions is in
            // those units.
            wrapper.ReadApiOpenModel(eApiReadingFormat.Array, edbFile, currentInstance, ETABSv1.eUnits.kgf_cm_C, ETABSv1.eForce.kgf, ETABSv1.eLength.cm, ETABSv1.eTemperature.NotApplicable, "");
            wrapper.TableModifications(100);
        }

        /// <summary>
        /// Returns the column names of the requested table. A table with no rows shows a message
        /// box and returns nil.
        /// </summary>
        [LispFunction("ss_apiGetMDBColumns")]
        public object apiGetMDBColumns(ResultBuffer rb)
        {
            List<string> columns = new List<string>();
            var args = LispExtention.ResultBufferToList(rb);
            string edbFile = args[0] as string;
            string tableName = args[1] as string;
            bool currentInstance = !(args[2] == null);
            apiInitializeTables(edbFile, tableName, currentInstance);
            // The name is mapped again with toETable, so GetTable looks up the same key that
            // apiInitializeTables registered.
            TableData tData = wrapper.GetTable(toETable(tableName));
            DataTable data = tData.Data;
            if (data.Rows.Count == 0)
            {
                UserInterface.MessageBox.Show("Table '" + tableName + "' not found!");
                return null;
            }
            foreach (DataColumn c in data.Columns)
            {
                columns.Add(c.ColumnName);
            }
            return LispExtention.ObjToRes(columns.ToArray());
        }

        /// <summary>
        /// Takes (edbFile tableName columnList currentInstance); currentInstance is the fourth
        /// argument here but the third in the two functions above.
        /// </summary>
        [LispFunction("ss_apiGetMDBValues")]
        public object apiGetMDBValues(ResultBuffer rb)
        {
            var args = LispExtention.ResultBufferToList(rb);
            string edbFile = args[0] as string;
            string tableName = args[1] as string;
            string[] columnList = ((List<object>)args[2]).ConvertAll<string>(c => (string)c).ToArray();
            bool currentInstance = !(args[3] == null);
            apiInitializeTables(edbFile, tableName, currentInstance);
            TableData tData = wrapper.GetTable(toETable(tableName));
            DataTable data = tData.Data;
            if (data.Rows.Count == 0)
            {
                UserInterface.MessageBox.Show("Table '" + tableName + "' not found!");
                return null;
            }

            DataView view = new DataView(data);
            // A column list whose first entry is "*" keeps all columns. Otherwise ToTable with
            // distinct false keeps only the named columns, in the given order.
            if(columnList[0] == "*")
                data = view.ToTable("Selected");
            else
                data = view.ToTable("Selected", false, columnList);

            ResultBuffer res = new ResultBuffer();
            var q = data.AsEnumerable().Skip(0);
            if (q.Count() > 0)
            {
                DataRow[] results = q.ToArray();
                List<string> txtdata = new List<string>();
                for (int i = 0; i < results.Length; i++)
                {
                    // Rows are rendered as in ss_GetMDBValueString, as unquoted cell text in
                    // parenthesised, space-separated groups.
                    string[] tds = results[i].ItemArray.Cast<object>().Select(x => x.ToString()).ToArray();  //tds of results[i]

                    string txtdatasub = "(" + string.Join(" ", tds) + ")";
                    txtdata.Add(txtdatasub);
                }

                return "(" + string.Concat(txtdata) + ")";
            }
            else
                return null;
        }

        /// <summary>
        /// Maps a display table name to eTable by substring tests, checked top to bottom so the
        /// first matching phrase wins. A name matching none returns eTable.ProjectInformation.
        /// </summary>
        public eTable toETable(string tableName)
        {
            // Both the shorter and the longer summary titles map to the same table, so any name
            // containing either phrase is accepted.
            if (tableName.Contains("Concrete Beam Summary") || tableName.Contains("Concrete Beam Design Summary"))
            {
                return eTable.ConcreteDesignBeamSummary;
            }
            else if (tableName.Contains("Concrete Column Summary") || tableName.Contains("Concrete Column Design Summary"))
            {
                return eTable.ConcreteDesignColumnSummary;
            }
            else if (tableName.Contains("Material Properties - Concrete"))
            {
                return eTable.MaterialPropertiesConcrete;
            }
            else if (tableName.Contains("Material Properties - Rebar"))
            {
                return eTable.MaterialPropertiesRebar;
            }
            else if (tableName.Contains("Shear Wall Design Preferences"))
            {
                return eTable.ShearwallPreferences;
            }
            else if (tableName.Contains("Shear Wall Pier Design Summary"))
            {
                return eTable.ShearwallPierSummary;
            }
            else if (tableName.Contains("Pier Section Properties"))
            {
                return eTable.PierSectionProperties;
            }
            else if (tableName.Contains("Shear Wall Spandrel Design Overwrites"))
            {
                return eTable.ShearwallSpandrelOverwrites;
            }
            else if (tableName.Contains("Shear Wall Spandrel Design Summary"))
            {
                // The spandrel design summary maps to the flexural summary table.
                return eTable.ShearwallSpandrelSummaryFlexural;
            }
            else if (tableName.Contains("Spandrel Section Properties"))
            {
                return eTable.SpandrelSectionProperties;
            }
            else return eTable.ProjectInformation;

        }
        #endregion
        #endregion End SQL DB---------------------------------------------------------------------

       
        /// <summary>
        /// The argument list is built from a Queue over the buffer's TypedValues.
        /// Spandrel.Core.Design fills a five-slot result array through ref, and that array is
        /// returned as a LISP list.
        /// </summary>
        [LispFunction("DesignSpandrel")]
        public object DesignSpandrel(ResultBuffer InputData)
        {
            List<object> args = LispExtention.ResultBufferToList(new Queue<TypedValue>(InputData.AsArray()));

            object[] Results = new object[5];
            Spandrel.Core.Design(args, ref Results);

            return LispExtention.ObjToRes(Results);
        }
        /// <summary>
        /// Draws the spandrel from the same argument form and returns nil.
        /// </summary>
        [LispFunction("SpandrelDraw")]
        public ResultBuffer SpandrelDraw(ResultBuffer InputData)
        {
            List<object> args = LispExtention.ResultBufferToList(new Queue<TypedValue>(InputData.AsArray()));
            Spandrel.Core.Draw(args);
            return null;
        }

        /// <summary>
        /// Matches the pattern against the text, ignoring case. For every match it returns one
        /// (groupName value) pair for each group name the pattern defines.
        /// </summary>
        [LispFunction("ss_regex")]
        public object ss_regex(ResultBuffer rb)
        {
            // Data
            List<object> args = LispExtention.ResultBufferToList(rb);

            // Processing
            string pattern = args[0].ToString(); // Pattern
            string data = args[1].ToString(); // String To Find In

            // Setup Settings
            Regex regexObj = new Regex(pattern, RegexOptions.IgnoreCase);

            MatchCollection m = regexObj.Matches(data);

            List<object> Values = new List<object>();
            foreach (Match item in m)
            {
                var matchGrps = item.Groups;
                // GetGroupNames includes "0" for the whole match, so the pattern (?<n>\d+) on
                // "a12b3" yields ("0" "12") ("n" "12") ("0" "3") ("n" "3"); a group that did not
                // take part gives an empty string.
                foreach (String groupName in regexObj.GetGroupNames())
                {
                    Values.Add(new List<object> { groupName, matchGrps[groupName].Value });
                }
            }

            // Return Processed-Data
            return LispExtention.ObjToRes(Values);
        }

        /// <summary>
        /// Takes one association list of sheet settings and box definitions, lays the boxes out
        /// through SheetManager and returns one (x y) point for each non-null position, or nil when
        /// there are none.
        /// </summary>
        [LispFunction("SheetmanagerFunc")]
        public object SheetmanagerFunc(ResultBuffer inputData)
        {
            try
            {
                // The whole input is the first argument, an association list read with Assoc by
                // key names such as "SheetWidth" and "Boxes".
                var args = LispExtention.ResultBufferToList(inputData)[0] as List<object>;

                // An empty list skips all the work and reaches the final return null.
                if (args.Count > 0)
                {
                    Sheet sheet = new Sheet();
                    sheet.Width = LispExtention.Assoc(args, "SheetWidth").ToDouble();
                    sheet.Height = LispExtention.Assoc(args, "SheetHeight").ToDouble();
                    sheet.Margin.Top = LispExtention.Assoc(args, "SheetMarginTop").ToDouble();
                    sheet.Margin.Right = LispExtention.Assoc(args, "SheetMarginRight").ToDouble();
                    sheet.Margin.Left = LispExtention.Assoc(args, "SheetMarginLeft").ToDouble();
                    sheet.Margin.Bottom = LispExtention.Assoc(args, "SheetMarginBottom").ToDouble();

                    // The sheet's position is its top-left corner at (0, Height); the y values
                    // returned later are measured down from it.
                    sheet.Position = new Point(0, sheet.Height);


                    List<Box> boxes = new List<Box>();
                    List<object> BoxList = new List<object>();
                    // Each entry of "Boxes" is a list (id width height).
                    LispExtention.Assoc(args, "Boxes", out BoxList);
                    foreach (var item in BoxList)
                    {
                        List<object> CurBox = (List<object>)item;
                        Box box = new Box()
                        {
                            ID = CurBox[0].ToInt(),
                            Width = CurBox[1].ToDouble(),
                            Height = CurBox[2].ToDouble(),
                        };
                        // Every box gets the same margin, the single "MinDistance" value.
                        box.Margin = LispExtention.Assoc(args, "MinDistance").ToDouble();
                        boxes.Add(box);
                    }
                    Miscellaneous.SheetManager sheetmanager = new Miscellaneous.SheetManager();

                    Element el = new Element();
                    el.Height = LispExtention.Assoc(args, "SheetTableHeight").ToDouble();
                    el.Width = LispExtention.Assoc(args, "SheetTableWidth").ToDouble();
                    // The fixed table is placed against the right edge at x = sheet width minus
                    // table width and y = table height; a 420-wide sheet and a 180-wide table give
                    // x = 240.
                    el.Position = new Point(sheet.Width - el.Width, el.Height);
                    sheetmanager.FixedElement = el;

                    sheetmanager.Boxes = boxes.ToArray();

                    // The auto-align group is set before the Sheet is assigned and Load is called.
                    // Load's result may contain null entries, which removeNulls drops.
                    sheetmanager.SetAutoAlignGroup();
                    sheetmanager.Sheet = sheet;
                    Point[] p = sheetmanager.Load();
                    p = removeNulls(p);
                    List<object> pints = new List<object>();
                    if (p.Length > 0)
                    {
                        foreach (var item in p)
                        {
                            var l = new List<object>();
                            l.Add(item.X);
                            // y is turned into distance from the sheet top as sheet height minus
                            // the point's y, so a height of 297 and a y of 100 give 197.
                            l.Add(sheet.Position.Y - item.Y);
                            pints.Add(l);
                        }
                        return LispExtention.ObjToRes(pints);
                    }
                    else
                    {
                        // When no points remain, a buffer holding a single nil is returned.
                        return new ResultBuffer(new TypedValue[] { new TypedValue((Int32)LispDataType.Nil) });
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message.
                throw new System.Exception(ex.Message);
            }
            return null;
        }

        private Point[] removeNulls(Point[] points)
        {
            // Drops null entries from Load's result and keeps the remaining points in order.
            return points.Where(p => p != null).ToArray();
        }

        [LispFunction("form_showhelp")]
        public void form_showhelp(ResultBuffer rb)
        {
            // nil opens help with an empty topic; otherwise the first argument's text is the
            // topic.
            string str = rb == null ? "" : LispExtention.ResultBufferToList(rb)[0].ToString();
            QuarelixHelp.Show(str);
        }

        [LispFunction("ss-hddinfo")]
        public object sshwinfo(ResultBuffer rb)
        {

            // Returns the serial number of the system drive as HardDrive reports it.
            HardDrive hd = HardDrive.GetSystemDrive();
            return hd.SerialNo;
        }

        #region Files

        private void CopyFiles(string source, string target, string name)
        {
            // Copies the files of each listed extension from source into target, prefixing each
            // copy with name and an underscore, so model.edb becomes Proj_model.edb for name
            // "Proj". Existing copies are overwritten and subfolders are not searched.
            string[] extensions = new string[] { "*.edb", "*.txt", "*.sdb", "*.mdb", "*.e2k", "*.s2k" };
            foreach (var item in extensions)
            {
                var files = System.IO.Directory.GetFiles(source, item);
                foreach (var f in files)
                    System.IO.File.Copy(f, NorreLia.IO.Path.Combine(target, name + "_" + IOPath.GetFileName(f)), true);
            }
        }
        #endregion

        #region Streaming

        [LispFunction("SazePline-double")]
        public void sazepline_double(ResultBuffer rb)
        {
            // Takes (polylineId width [mode]); mode 1 means up, 2 means down, and 0, any other
            // number or a missing third argument means Center.
            List<object> args = LispExtention.ResultBufferToList(rb);
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Transaction tr = doc.TransactionManager.StartTransaction();
            DBObject obj = null;
            using (tr) //tr is good
            {
                obj = tr.GetObject((ObjectId)args[0], OpenMode.ForWrite);
                // The type comparison is exact, so classes derived from Polyline are skipped; the
                // transaction is committed either way.
                if (obj.GetType().Equals(typeof(Polyline)))
                {
                    var pol = (Polyline)obj;
                    PolylineExtension.DoublePlineMode mod = PolylineExtension.DoublePlineMode.Center;
                    if (args.Count > 2)
                        switch (args[2].ToInt())
                        {
                            case 0:
                                mod = PolylineExtension.DoublePlineMode.Center;
                                break;
                            case 1:
                                mod = PolylineExtension.DoublePlineMode.up;
                                break;
                            case 2:
                                mod = PolylineExtension.DoublePlineMode.down;
                                break;
                            default:
                                mod = PolylineExtension.DoublePlineMode.Center;
                                break;
                        }

                    else
                        mod = PolylineExtension.DoublePlineMode.Center;

                    pol.PolylineDouble(args[1].ToDouble(), mod);
                }
                tr.Commit();
            }
        }
        /// <summary>
        /// Parses a hexadecimal handle string (for example, "2A" gives 42), looks up its ObjectId
        /// in the active drawing and opens the object for write in a short transaction that is
        /// committed before the object is returned.
        /// </summary>
        private DBObject HandleToDBObject(string handle)
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;
            long num = Convert.ToInt64(handle, 16);
            Autodesk.AutoCAD.DatabaseServices.Handle objectHandle = new Autodesk.AutoCAD.DatabaseServices.Handle(num);
            // createIfNotFound is false, so no object id is created for a handle the drawing does
            // not contain.
            ObjectId id = db.GetObjectId(false, objectHandle, 0);
            Transaction tr = doc.TransactionManager.StartTransaction();
            DBObject obj = null;
            using (tr) //tr is good
            {
                obj = tr.GetObject(id, OpenMode.ForWrite);
                tr.Commit();
            }
            return obj;
        }


        #endregion

        #region Xdata - Xrecords
        //XRecord is a modern way to store user or app specific metadata (data that gives information about data). 
        //It's much similar to xdata in its behavior, such as it's persistence with the entities but it has some differences (mostly due to it's lack of restrictions).
        [LispFunction("ss_SetXRecord")]
        public static void SetXrecord(ResultBuffer resbuf)
        {
            // Takes (objectId name data...). It stores everything after the first two buffer
            // entries as an Xrecord under name in the object's extension dictionary, creating the
            // dictionary when it is absent; SetAt replaces any record already stored under that
            // name.
            var args = LispExtention.ResultBufferToList(resbuf);
            if (args.Count == 3)
            {
                string xRecName = args[1].ToString();
                Database docDb = doc.Database;
                using (Transaction trans = docDb.TransactionManager.StartTransaction())
                {
                    DBObject obj = trans.GetObject((ObjectId)args[0], OpenMode.ForRead);
                    if (obj != null)
                    {
                        ObjectId xDictId = obj.ExtensionDictionary;
                        if (xDictId == ObjectId.Null)
                        {
                            // The object was opened for read, and creating an extension dictionary
                            // modifies it, so it is upgraded to write first.
                            obj.UpgradeOpen();
                            obj.CreateExtensionDictionary();
                            xDictId = obj.ExtensionDictionary;
                        }
                        DBDictionary xDict = (DBDictionary)trans.GetObject(xDictId, OpenMode.ForRead);
                        xDict.UpgradeOpen();
                        Xrecord xRec = new Xrecord();
                        ResultBuffer buffer = new ResultBuffer();
                        // Skip(2) passes over the id and name TypedValues. ListBegin and ListEnd
                        // markers are dropped, so nested LISP lists are flattened into one
                        // sequence of values.
                        foreach (var rb in resbuf.AsArray().Skip(2))
                        {
                            if (rb.TypeCode == (int)LispDataType.ListBegin || rb.TypeCode == (int)LispDataType.ListEnd)
                            {

                            }
                            else
                            {
                                buffer.Add(rb);
                            }

                        }

                        xRec.Data = buffer;
                        xDict.SetAt(xRecName, xRec);
                        trans.AddNewlyCreatedDBObject(xRec, true);
                        buffer.Dispose();

                    }
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Takes (entityId name) and returns the stored data buffer. It returns nil when the object
        /// is not an Entity, has no extension dictionary or has no record under that name, because
        /// any lookup failure is caught.
        /// </summary>
        [LispFunction("ss_GetXRecord")]
        public static ResultBuffer GetXrecord(ResultBuffer resbuf)
        {
            Database acCurDb = doc.Database;
            var args = LispExtention.ResultBufferToList(resbuf);
            if (args.Count == 2)
            {
                ResultBuffer res = new ResultBuffer();
                using (Transaction trans = acCurDb.TransactionManager.StartTransaction())
                {
                    Xrecord xRec = new Xrecord();
                    // Only Entity objects are read; any other database object falls through to
                    // nil.
                    if (trans.GetObject((ObjectId)args[0], OpenMode.ForRead, false) is Entity entity)
                    {
                        try
                        {
                            DBDictionary xDict = (DBDictionary)trans.GetObject(entity.ExtensionDictionary, OpenMode.ForRead, false);
                            xRec = (Xrecord)trans.GetObject(xDict.GetAt(args[1].ToString()), OpenMode.ForRead, false);
                            return xRec.Data;
                        }
                        catch
                        {
                            return null;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Takes (objectId appName) and returns that application's xdata, which is nil when the
        /// object carries none for it.
        /// </summary>
        [LispFunction("ss_GetXdata")]
        public static object GetXData(ResultBuffer rb)
        {
            //GetXData Function
            var args = LispExtention.ResultBufferToList(rb);
            if (args.Count == 2)
            {
                Transaction tr = doc.TransactionManager.StartTransaction();
                using (tr)
                {
                    DBObject obj = tr.GetObject((ObjectId)args[0], OpenMode.ForRead);
                    // The value is returned from inside the using block, so the read-only
                    // transaction is disposed without a commit.
                    return obj.GetXDataForApplication(args[1].ToString());
                }
            }

            return null;
        }

        /// <summary>
        /// Takes (objectId appName data...). It registers appName when needed, then appends an
        /// appName header and the flattened data to the object's existing xdata before writing it
        /// back.
        /// </summary>
        [LispFunction("ss_SetXData")]
        public static void SetXData(ResultBuffer rb)
        {
            //SetXData Function
            var args = LispExtention.ResultBufferToList(rb);
            if (args.Count == 3)
            {
                Transaction tr = doc.TransactionManager.StartTransaction();
                using (tr)
                {
                    DBObject obj = tr.GetObject((ObjectId)args[0], OpenMode.ForWrite);
                    // AddRegAppTableRecord opens and commits its own transaction while tr is still
                    // open, so the name is registered before xdata that uses it is assigned.
                    AddRegAppTableRecord((args[1]).ToString());
                    // The new group is appended after whatever xdata the object already carries.
                    var rb2 = obj.XData ?? new ResultBuffer();
                    rb2.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, args[1].ToString()));
                    foreach (var item in rb.AsArray().Skip(2))
                    {
                        // As in SetXrecord, list markers are dropped, so nested LISP lists become
                        // one flat run of values.
                        if (item.TypeCode == (int)LispDataType.ListBegin || item.TypeCode == (int)LispDataType.ListEnd)//List begin and end
                        {

                        }
                        else
                        {
                            rb2.Add(item);
                        }
                    }
                    obj.XData = rb2;
                    // The incoming buffer is disposed after its values have been copied into rb2.
                    rb.Dispose();
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Adds regAppName to the drawing's RegApp table when it is missing; the table is opened
        /// for read and upgraded only when a record has to be added.
        /// </summary>
        private static void AddRegAppTableRecord(string regAppName)
        {
            Database db = doc.Database;
            Transaction tr = doc.TransactionManager.StartTransaction();
            using (tr)
            {
                RegAppTable rat = (RegAppTable)tr.GetObject(db.RegAppTableId, OpenMode.ForRead, false);
                if (!rat.Has(regAppName))
                {
                    rat.UpgradeOpen();
                    RegAppTableRecord ratr = new RegAppTableRecord();
                    ratr.Name = regAppName;
                    rat.Add(ratr);
                    tr.AddNewlyCreatedDBObject(ratr, true);
                }
                tr.Commit();
            }
        }
        #endregion

        #region tools
        /// <summary>
        /// فایل جدول های اکسس را به فایل اتوکد درون تمپلیت وارد کار و فرمت استاندارد ایران را اعمال می کند
        /// </summary>
        /// <param name="rb">نام شیت اطلاعات و منبع بانک داده</param>
        [LispFunction("FastImport")]
        public string FastImport(ResultBuffer rb)
        {
            // Returns the table name once Saze90Plus.FastImport has run, or an empty string when
            // rb is nil or either of the first two arguments is not a string.
            string tbs = string.Empty;
            if (rb != null)
            {
                List<object> args = LispExtention.ResultBufferToList(rb);
                // ElementAt throws when fewer than two arguments are given.
                string tableString = (args.ElementAt<object>(0)) as string;
                string dbPath = (args.ElementAt<object>(1)) as string;
                if (tableString != null && dbPath != null)
                {
                    DateTime t = DateTime.Now;
                    Saze90Plus.FastImport(tableString, dbPath);
                    double span = (DateTime.Now - t).TotalMilliseconds;
                    tbs = tableString;
                } // if (tableString != null && dbPath != null)
            } // if (rb != null)
            return tbs;
        }
        #endregion
        #endregion Commands And Methods
    }
}
