/*
 * Designs one joist for each span in a range read from the shared Data dictionary and turns the
 * results into a table of text. Design reads MinSpan, MaxSpan and Step and runs a single Designer
 * over the spans. Listofer calls Design and writes each joist as an eleven-column row of strings.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NorreLia.Application;

namespace NorreLia.Joist
{
    public class JoistTable : Table
    {
        /// <summary>
        /// Holds the design inputs. Design needs MinSpan, MaxSpan and Step entries that convert to
        /// double, and the whole dictionary is passed to Designer.
        /// </summary>
        public Dictionary<string, Object> Data;

        public JoistTable() : base()
        {
            Data = new Dictionary<string, object>();
        }

        void setup()
        {

        }

        public Joist[] Design()
        {
            double minSpan = Convert.ToDouble(Data["MinSpan"]);
            double maxSpan = Convert.ToDouble(Data["MaxSpan"]);
            double step = Convert.ToDouble(Data["Step"]);
            List<Joist> ret = new List<Joist>();

            Designer desinger = new Designer(Data);

            // Step must be positive for the loop to end. The bound maxSpan + step lets maxSpan
            // itself be included: 3 to 4 by 0.5 yields 3, 3.5 and 4.
            for (double spanLength = minSpan; spanLength < maxSpan + step; spanLength += step)
            {
                // The same Designer is reused, so BaseJoist is replaced for each span before
                // Design runs.
                desinger.BaseJoist = desinger.GenerateBaseJoist(spanLength, false);
                Joist joist = desinger.Design();
                ret.Add(joist);
            }
            return ret.ToArray();
        }

        public DataTable Listofer(string fi)
        {
            DataTable ret = new DataTable();

            ret.Columns.Add( "Span");
            ret.Columns.Add( "M.B");
            ret.Columns.Add( "M.L");
            ret.Columns.Add( "A.B");
            ret.Columns.Add( "A.L");
            ret.Columns.Add( "T.B");
            ret.Columns.Add( "S.B");
            ret.Columns.Add( "N.B");
            ret.Columns.Add( "N.L");
            ret.Columns.Add( "Tie");
            ret.Columns.Add( "Comment");

            string strFormat = "N2";
            Joist[] joists = Design();
            foreach(Joist joist in joists)
            {
                // DeflectOver still counts as a usable design: its bars are listed, and only its
                // message goes into the comment.
                bool fail = (joist.Error != JoistError.NoError && joist.Error != JoistError.DeflectOver);

                List<string> values = new List<string>();
                values.Add( joist.Length.ToString(strFormat));
                // Bar cells read count, then the fi marker, then diameter times 1000, so 3 bars of
                // diameter 0.012 give "3" + fi + "12".
                values.Add( fail ? "-" : joist.NumberOfMain.ToString() + fi + (joist.Mainbar.Diameter * 1000).ToString());
                values.Add( fail ? "-" : joist.Mainbar.Length.ToString(strFormat));
                values.Add( (fail || joist.Addedbar == null || joist.Addedbar.Diameter == 0) ? "-" : joist.NumberOfAdded.ToString() + fi + (joist.Addedbar.Diameter * 1000).ToString());
                values.Add( (fail || joist.Addedbar == null || joist.Addedbar.Diameter == 0) ? "-" : joist.Addedbar.Length.ToString(strFormat));
                values.Add( fail ? "-" : (1).ToString() + fi + (joist.Topbar.Diameter * 1000).ToString());
                // Stirrup spacing is multiplied by 100, so a step of 0.2 prints as 20.
                values.Add( fail ? "-" : fi + (joist.Stirrup.Rebar.Diameter * 1000).ToString() + "@" + (joist.StirrupStep * 100).ToString());
                values.Add( fail ? "-" : (1).ToString() + fi + (joist.Negativebar.Diameter * 1000).ToString());
                values.Add( fail ? "-" : joist.NegativebarLength.ToString(strFormat));
                values.Add( (fail || joist.TieBeam.Number == 0) ? "-" : joist.TieBeam.Number.ToString() + "x" + joist.TieBeam.NumberOfRebar + fi + (joist.TieBeam.Rebar.Diameter * 1000).ToString());

                string comment = string.Empty;
                if (fail || joist.Error == JoistError.DeflectOver) comment = joist.ErrorString;
                // "Double Joist" is written only when no error text was placed.
                if (comment == string.Empty && joist.DoubleJoist) comment = "Double Joist";

                values.Add(comment);

                DataRow dx = ret.Rows.Add();
                // values holds one entry per column, in the column order set above.
                dx.ItemArray = values.ToArray();
            }
            return ret;
        }
    }
}
