/*
 * Design and Draw both cast Input[0] to a List<object>, hand it to a new Shapes as AllData and
 * call Load before using shape.spandrel. Design only returns the spandrel's ResponseToLisp array
 * through Output. Draw builds three sections into the same Shapes collection, laying each new one
 * out relative to the ones already there. It then scales the result, moves it by shape.Point and
 * draws it. After that it calls Load2, draws only the leader entities appended afterwards, and
 * ends with HandleInserter.
 */
using NorreLia.Application;
using System.Collections.Generic;

namespace NorreLia.Spandrel
{
    public class Core
    {
        /// <summary>
        /// Output is replaced, not filled in; a non-list Input[0] fails the cast and throws
        /// InvalidCastException.
        /// </summary>
        public static void Design(List<object> Input, ref object[] Output)
        {
            Shapes shape = new Shapes();
            shape.AllData = (List<object>)(Input[0]);
            shape.Load();
            Output = shape.spandrel.ResponseToLisp();
        }
        public static void Draw(List <object> Input)
        {
            Shapes shape = new Shapes();
            shape.AllData = ((List <object>)Input[0]);
            shape.Load();
            // With Mesh equal to 1, section3 is always built, but the 2-unit shift only happens
            // when there are top diagonal bars.
            if (shape.spandrel.Mesh == 1)
            {
                shape.section3();
                if (shape.spandrel.DiagonalReinforcment.Top.Count!=0)
                {
                    Extension.Move(shape, new Vector(2, 0));

                }
                
                shape.section2();
                // Example: Left 0.3 and Right 0.3 give fmov 0.6, so the shape built so far moves
                // 2.6 to the right.
                double fmov = (shape.spandrel.Left + shape.spandrel.Right);
                Extension.Move(shape, new Vector(fmov + 2, 0));
                // Count is read before and after section1 so that only the entities it appends get
                // the (Left, TopHeight) offset.
                int firstOfSection1 = shape.Count;

                shape.section1();

                int endOfSection1 = shape.Count;
                for (int i = firstOfSection1; i < endOfSection1; i++)
                {
                    Extension.Move(shape[i], new Vector(shape.spandrel.Left, shape.spandrel.TopHeight));
                }

                // Scaling comes before the move to shape.Point, so the placement offset itself is
                // not scaled.
                Extension.Scale(shape, shape.spandrel.Scale);
                var center = shape.Point;
                Extension.Move(shape, new Vector(center[0], center[1]));
                Extension.Draw(shape);
            }
            else
            {

                // Without Mesh equal to 1, section3 is built only when there are top diagonal
                // bars.
                int diagonalTopCount = shape.spandrel.DiagonalReinforcment.Top.Count;
                if (diagonalTopCount != 0)
                {
                    shape.section3();
                    Extension.Move(shape, new Vector(2, 0));
                }

                shape.section2();
                // Length is added here. For example, Left 0.3, Right 0.3 and Length 1.5 give a
                // shift of 4.1.
                double mov = (shape.spandrel.Left + shape.spandrel.Right + shape.spandrel.Length);
                Extension.Move(shape, new Vector(mov+2, 0));
                int firstOfSection1 = shape.Count;

                shape.section1();

                int endOfSection1 = shape.Count;
                for (int i = firstOfSection1; i < endOfSection1; i++)
                {
                    Extension.Move(shape[i], new Vector(shape.spandrel.Left, shape.spandrel.TopHeight));
                }

                Extension.Scale(shape, shape.spandrel.Scale);
                var center = shape.Point;
                Extension.Move(shape, new Vector(center[0], center[1]));
                Extension.Draw(shape);
            }
            
         

            shape.Load2();
           if(shape.spandrel.Mesh==1)
            {
                // The same Count bracketing collects only the leaders that the three leader calls
                // append, so the earlier section entities are not drawn a second time.
                int firstLeader = shape.Count;
                shape.Secition1Leaders();
                shape.Section2Leders();
                shape.Section3Leder();
                int endOfLeaders = shape.Count;
                Entities leaders = new Entities();
                for (int i = firstLeader; i < endOfLeaders; i++)
                {
                    leaders.Add(shape[i]);
                }
                Extension.Draw(leaders);
            }
           else
            {
                int firstLeader = shape.Count;
                shape.Secition1Leaders();
                shape.Section2Leders();
                shape.Section3Leder();
                int endOfLeaders = shape.Count;
                Entities leaders = new Entities();
                for (int i = firstLeader; i < endOfLeaders; i++)
                {
                    leaders.Add(shape[i]);
                }
                Extension.Draw(leaders);
            }


            // HandleInserter runs last, after both the sections and the leaders have been drawn.
            shape.HandleInserter();
                }
    }
}
