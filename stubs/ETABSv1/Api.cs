// Stand-in for the CSI analysis program's API (namespace ETABSv1), which can't be had here.
// Only the members the project calls. The "program" is this assembly: a helper gives an
// application object, its model opens a small text file of tables (see TableFile.cs) and the
// database-table calls answer from what that file holds. It analyses and designs nothing, so
// case status is "not run" and the result calls return no rows.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETABSv1
{
    public enum eUnits
    {
        lb_in_F = 1,
        lb_ft_F = 2,
        kip_in_F = 3,
        kip_ft_F = 4,
        kN_mm_C = 5,
        kN_m_C = 6,
        kgf_mm_C = 7,
        kgf_m_C = 8,
        N_mm_C = 9,
        N_m_C = 10,
        Ton_mm_C = 11,
        Ton_m_C = 12,
        kN_cm_C = 13,
        kgf_cm_C = 14,
        N_cm_C = 15,
        Ton_cm_C = 16
    }

    public enum eForce
    {
        NotApplicable = 0,
        lb = 1,
        kip = 2,
        N = 3,
        kN = 4,
        kgf = 5,
        tonf = 6
    }

    public enum eLength
    {
        NotApplicable = 0,
        inch = 1,
        ft = 2,
        micron = 3,
        mm = 4,
        cm = 5,
        m = 6
    }

    public enum eTemperature
    {
        NotApplicable = 0,
        F = 1,
        C = 2
    }

    public enum eItemType
    {
        Objects = 0,
        Group = 1,
        SelectedObjects = 2
    }

    public enum eItemTypeElm
    {
        ObjectElm = 0,
        Element = 1,
        GroupElm = 2,
        SelectionElm = 3
    }

    /// <summary>Makes the application object, as the API's helper does.</summary>
    public partial class cHelper
    {
        /// <summary>Attaches to the running application; the one started last, or a new one.</summary>
        public virtual cOAPI GetObject(string typeName)
        {
            return cOAPI.Running ?? new cOAPI(typeName);
        }

        /// <summary>A new application object for the program at this path.</summary>
        public virtual cOAPI CreateObject(string fullPath)
        {
            return new cOAPI(fullPath);
        }

        /// <summary>A new application object for this program id.</summary>
        public virtual cOAPI CreateObjectProgID(string progID)
        {
            return new cOAPI(progID);
        }
    }

    public partial class Helper : cHelper
    {
    }

    /// <summary>The application: started, asked for its version, holds one model, exits.</summary>
    public partial class cOAPI
    {
        internal static cOAPI Running;

        public cOAPI(string program)
        {
            Program = program;
            SapModel = new cSapModel();
        }

        public string Program { get; }

        public cSapModel SapModel { get; private set; }

        /// <summary>The version of the API this stand-in was written from (its calls' forms).</summary>
        public double GetOAPIVersionNumber()
        {
            return 1.0;
        }

        public int ApplicationStart()
        {
            Running = this;
            return 0;
        }

        /// <summary>Nothing changes the tables through the stand-in, so there is nothing to save.</summary>
        public int ApplicationExit(bool fileSave)
        {
            if (Running == this)
            {
                Running = null;
            }
            return 0;
        }
    }

    /// <summary>The model: the tables of the file opened, the present units, the parts of the API.</summary>
    public partial class cSapModel
    {
        public cSapModel()
        {
            Tables = new TableFile();
            File = new cFile(this);
            Analyze = new cAnalyze(this);
            LoadPatterns = new cLoadPatterns(this);
            LoadCases = new cLoadCases(this);
            RespCombo = new cCombo(this);
            DesignConcrete = new cDesignConcrete();
            DatabaseTables = new cDatabaseTables(this);
            Results = new cAnalysisResults(this);
            DesignResults = new cDesignResults();
            PresentUnits = eUnits.kN_m_C;
            Force = eForce.kN;
            Length = eLength.m;
            Temperature = eTemperature.C;
        }

        internal TableFile Tables;

        public string FileName { get; internal set; }

        public eUnits PresentUnits { get; private set; }

        public eForce Force { get; private set; }

        public eLength Length { get; private set; }

        public eTemperature Temperature { get; private set; }

        public cFile File { get; }

        public cAnalyze Analyze { get; }

        public cLoadPatterns LoadPatterns { get; }

        public cLoadCases LoadCases { get; }

        public cCombo RespCombo { get; }

        public cDesignConcrete DesignConcrete { get; }

        public cDatabaseTables DatabaseTables { get; }

        public cAnalysisResults Results { get; }

        public cDesignResults DesignResults { get; }

        public int SetPresentUnits(eUnits units)
        {
            PresentUnits = units;
            return 0;
        }

        public int SetPresentUnits_2(eForce forceUnits, eLength lengthUnits, eTemperature temperatureUnits)
        {
            Force = forceUnits;
            Length = lengthUnits;
            Temperature = temperatureUnits;
            return 0;
        }

        /// <summary>Values of a column of a table, once each, in file order (none when either is missing).</summary>
        internal string[] ColumnValues(string table, string column)
        {
            TableFile.Table t = Tables.Find(table);
            int c = t == null ? -1 : Array.IndexOf(t.Fields, column);
            if (c < 0)
            {
                return new string[0];
            }
            return t.Rows.Select(row => row[c]).Distinct().ToArray();
        }
    }

    public partial class cFile
    {
        private readonly cSapModel _model;

        internal cFile(cSapModel model)
        {
            _model = model;
        }

        /// <summary>Reads the tables of the file; 0 when read, 1 when it is missing or not a table file.</summary>
        public int OpenFile(string fileName)
        {
            var tables = new TableFile();
            if (!tables.Read(fileName))
            {
                return 1;
            }
            _model.Tables = tables;
            _model.FileName = fileName;
            return 0;
        }
    }

    public partial class cAnalyze
    {
        private readonly cSapModel _model;

        internal cAnalyze(cSapModel model)
        {
            _model = model;
        }

        /// <summary>Every load case of the model, each with status 1 (not run): the stand-in analyses nothing.</summary>
        public int GetCaseStatus(ref int numberItems, ref string[] caseName, ref int[] status)
        {
            caseName = _model.ColumnValues(cLoadCases.TableName, "Name");
            numberItems = caseName.Length;
            status = Enumerable.Repeat(1, numberItems).ToArray();
            return 0;
        }
    }

    public partial class cLoadPatterns
    {
        internal const string TableName = "Load Pattern Definitions";
        private readonly cSapModel _model;

        internal cLoadPatterns(cSapModel model)
        {
            _model = model;
        }

        public int GetNameList(ref int numberNames, ref string[] myName)
        {
            myName = _model.ColumnValues(TableName, "Name");
            numberNames = myName.Length;
            return 0;
        }
    }

    public partial class cLoadCases
    {
        internal const string TableName = "Load Case Definitions";
        private readonly cSapModel _model;

        internal cLoadCases(cSapModel model)
        {
            _model = model;
        }

        public int GetNameList(ref int numberNames, ref string[] myName)
        {
            myName = _model.ColumnValues(TableName, "Name");
            numberNames = myName.Length;
            return 0;
        }
    }

    public partial class cCombo
    {
        internal const string TableName = "Load Combination Definitions";
        private readonly cSapModel _model;

        internal cCombo(cSapModel model)
        {
            _model = model;
        }

        public int GetNameList(ref int numberNames, ref string[] myName)
        {
            myName = _model.ColumnValues(TableName, "Name");
            numberNames = myName.Length;
            return 0;
        }
    }

    /// <summary>Concrete design: the stand-in designs nothing, so there are never results.</summary>
    public partial class cDesignConcrete
    {
        public bool GetResultsAvailable()
        {
            return false;
        }

        public int StartDesign()
        {
            return 1;
        }
    }

    /// <summary>Result output: the selection is kept; no analysis ran, so no call returns rows.</summary>
    public partial class cAnalysisResults
    {
        internal cAnalysisResults(cSapModel model)
        {
            Setup = new cAnalysisResultsSetup(model);
        }

        public cAnalysisResultsSetup Setup { get; }

        public int FrameForce(string name, eItemTypeElm itemTypeElm, ref int numberResults, ref string[] obj, ref double[] objSta,
            ref string[] elm, ref double[] elmSta, ref string[] loadCase, ref string[] stepType, ref double[] stepNum,
            ref double[] p, ref double[] v2, ref double[] v3, ref double[] t, ref double[] m2, ref double[] m3)
        {
            numberResults = 0;
            return 1;
        }

        public int PierForce(ref int numberResults, ref string[] storyName, ref string[] pierName, ref string[] loadCase,
            ref string[] location, ref double[] p, ref double[] v2, ref double[] v3, ref double[] t, ref double[] m2, ref double[] m3)
        {
            numberResults = 0;
            return 1;
        }
    }

    public partial class cAnalysisResultsSetup
    {
        private readonly cSapModel _model;

        internal cAnalysisResultsSetup(cSapModel model)
        {
            _model = model;
        }

        public List<string> SelectedCases { get; } = new List<string>();

        public List<string> SelectedCombos { get; } = new List<string>();

        public int DeselectAllCasesAndCombosForOutput()
        {
            SelectedCases.Clear();
            SelectedCombos.Clear();
            return 0;
        }

        /// <summary>1 when the model has no load case of that name.</summary>
        public int SetCaseSelectedForOutput(string name, bool selected = true)
        {
            return Select(SelectedCases, _model.ColumnValues(cLoadCases.TableName, "Name"), name, selected);
        }

        /// <summary>1 when the model has no combination of that name.</summary>
        public int SetComboSelectedForOutput(string name, bool selected = true)
        {
            return Select(SelectedCombos, _model.ColumnValues(cCombo.TableName, "Name"), name, selected);
        }

        private static int Select(List<string> selection, string[] names, string name, bool selected)
        {
            if (!names.Contains(name))
            {
                return 1;
            }
            selection.Remove(name);
            if (selected)
            {
                selection.Add(name);
            }
            return 0;
        }
    }

    public partial class cDesignResults
    {
        internal cDesignResults()
        {
            DesignForces = new cDesignForces();
        }

        public cDesignForces DesignForces { get; }
    }

    /// <summary>Design forces: no design ran (cDesignConcrete), so no call returns rows.</summary>
    public partial class cDesignForces
    {
        public int BeamDesignForces(string name, ref int numberResults, ref string[] frameName, ref string[] loadCombo,
            ref double[] station, ref double[] p, ref double[] v2, ref double[] v3, ref double[] t, ref double[] m2, ref double[] m3,
            eItemType itemType = eItemType.Objects)
        {
            numberResults = 0;
            return 1;
        }

        public int ColumnDesignForces(string name, ref int numberResults, ref string[] frameName, ref string[] loadCombo,
            ref double[] station, ref double[] p, ref double[] v2, ref double[] v3, ref double[] t, ref double[] m2, ref double[] m3,
            eItemType itemType = eItemType.Objects)
        {
            numberResults = 0;
            return 1;
        }

        public int PierDesignForces(string pierName, string storyName, ref int numberResults, ref string[] storyNames,
            ref string[] pierNames, ref string[] loadCombo, ref string[] location, ref double[] p, ref double[] v2,
            ref double[] v3, ref double[] t, ref double[] m2, ref double[] m3)
        {
            numberResults = 0;
            return 1;
        }
    }
}
