using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CadObjectExtensions;

namespace NorreLia.Application
{
    using eGst = Autodesk.AutoCAD.EditorInput;
    using eDb = Autodesk.AutoCAD.DatabaseServices;
    using ProgressMeter = Autodesk.AutoCAD.Runtime.ProgressMeter;

    // 简化操作处相关实例的调用方法
    public class Editor
    {
        internal readonly Document Document;
        readonly ProgressMeter progressMeter;

        internal Editor(Document document)
        {
            Document = document;
            // The handler re-reads the implied selection rather than using the event arguments, so
            // subscribers always receive the current pickfirst set as DBObjects. It runs on every
            // change, including when the set is cleared.
            Document.nativeDocument.ImpliedSelectionChanged += (a, b) => 
            {
                // The implied selection is read again at the moment of the change notification.
                PromptSelectionResult result = SelectImplied();
                OnSelectionChanged(result);
            };
            // One meter per editor, reused for every progress run.
            progressMeter = new ProgressMeter();
        }

        public event SelectionChangedEventHandler SelectionChanged;

        void OnSelectionChanged(PromptSelectionResult result)
        {
            // Objects are only fetched when someone is subscribed, which avoids opening every
            // selected object on each pickfirst change.
            if(SelectionChanged != null)
            {
                DBObject[] objects = result.GetDBObjects();
                SelectionChanged(this, new SelectionChangedEventArgs(objects));
            }
        }

        #region Operations wrapper of Application.Editor

        /// <summary>
        /// Gets the instance of Application.Editor.
        /// </summary>
        private eGst.Editor Operations
        {
            // Resolved on every access, so it always uses the editor of the wrapped native
            // document.
            get { return Document.nativeDocument.Editor; }
        }

        /// <summary>
        /// Writes a message to the AutoCAD command line.
        /// </summary>
        /// <param name="message">String to be written to the command line</param>
        public void Write(string message, bool newLine)
        {
            // With newLine false, successive messages run together on the same command-line line.
            string _newLine = newLine ? Environment.NewLine : string.Empty;
            Operations.WriteMessage(message + _newLine);
        }

        /// <summary>
        /// Always ends the message with a line break.
        /// </summary>
        public void Write(string message)
        {
            Write(message, true);
        }

        /// <summary>
        /// Set current view by the minimum and maximum point.
        /// </summary>
        /// <param name="min">Minimum value of the point.</param>
        /// <param name="max">Maximum value of the point.</param>
        public void Zoom(Point min, Point max)
        {
            var minPoint = WrapperExtensions.ToPoint2d(min);
            var maxPoint = WrapperExtensions.ToPoint2d(max);
            eDb.ViewTableRecord view = new eDb.ViewTableRecord();
            // Centre is the midpoint of the window: min (0,0) and max (100,40) give a centre of
            // (50,20), a width of 100 and a height of 40. The view takes no aspect-ratio
            // correction, so the drawing area fits the window by its own rules.
            view.CenterPoint = minPoint + (maxPoint - minPoint) / 2.0;
            // Height and width are max minus min, so passing the corners swapped gives negative
            // sizes; callers should pass the lower-left corner as min.
            view.Height = maxPoint.Y - minPoint.Y;
            view.Width = maxPoint.X - minPoint.X;
            Operations.SetCurrentView(view);
        }

        /// <summary>
        /// Prompts the user to select a 2D or 3D point.
        /// </summary>
        /// <param name="message">Message to be displayed</param>
        /// <returns>This function returns a PromptPointResult object representing the 
        /// result of the prompt point operation.</returns>
        public PromptPointResult GetPoint(string message)
        {
            var _result = Operations.GetPoint(message);
            PromptPointResult result = new PromptPointResult();
            // The native result is copied into the wrapper type, so callers never handle the API
            // type directly.
            result.SetResult(_result);
            return result;
        }

        /// <summary>
        /// Prompts the user to select a keyword from a set of keywords.
        /// </summary>
        /// <param name="message">Message to be displayed</param>
        /// <param name="globalKeywords">List to global keywords</param>
        /// <returns>This function returns a PromptResult object representing the 
        /// result of the prompt required operation.</returns>
        public PromptResult GetKeywords(string message, 
            params string[] globalKeywords)
        {
            var _result = Operations.GetKeywords(message, globalKeywords);
            PromptResult result = new PromptResult();
            result.SetResult(_result);
            return result;
        }

        /// <summary>
        /// Prompts the user to enter a line of text
        /// </summary>
        /// <param name="message">Message to be displayed</param>
        /// <returns>This function returns a PromptResult object representing the 
        /// result of the prompt required operation.</returns>
        public PromptResult GetString(string message)
        {
            var _result = Operations.GetString(message);
            PromptResult result = new PromptResult();
            result.SetResult(_result);
            return result;
        }

        /// <summary>
        /// Allows the user to select a set of objects using any of the selection
        /// methods, and then returns the resulting selection set.
        /// </summary>
        /// <param name="options">PromptSelectionOptions object containing all the
        /// options and keywords to be used in the selection operation.</param>
        /// <returns>This function returns a PromptSelectionResult object representing
        /// the result of the prompt selection operation.</returns>
        public PromptSelectionResult GetSelection(PromptSelection options)
        {
            var _result = Operations.GetSelection(options.AsSelectionOptions());
            // The wrapper keeps a reference to this editor, which it uses in turn to turn the
            // native result into objects.
            PromptSelectionResult result = new PromptSelectionResult(this, _result);
            return result;
        }

        /// <summary>
        /// Allows the user to select a set of objects using any of the selection
        /// methods, and then returns the resulting selection set.
        /// </summary>
        /// <param name="filter">SelectionFilter object containing all the
        /// options and keywords to be used in the selection operation.</param>
        /// <returns>This function returns a PromptSelectionResult object representing
        /// the result of the prompt selection operation.</returns>
        public PromptSelectionResult GetSelection(SelectionFilter filter)
        {
            // Unlike SelectAll, this still prompts the user; the filter only limits which picked
            // objects are accepted.
            var _result = Operations.GetSelection(filter.NativeFilter);
            PromptSelectionResult result = new PromptSelectionResult(this, _result);
            return result;
        }

        /// <summary>
        /// Select all the entities in the database.
        /// </summary>
        /// <returns>This function returns a PromptSelectionResult object representing
        /// the result of the prompt selection operation.</returns>
        public PromptSelectionResult SelectAll()
        {
            var _result = Operations.SelectAll();
            PromptSelectionResult result = new PromptSelectionResult(this, _result);
            return result;
        }

        /// <summary>
        /// Selects all objects with criteria in the database.
        /// </summary>
        /// <param name="filter">SelectionFilter object containing all the
        /// options and keywords to be used in the selection operation.</param>
        /// <returns>This function returns a PromptSelectionResult object representing
        /// the result of the prompt selection operation.</returns>
        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            var _result = Operations.SelectAll(filter.NativeFilter);
            PromptSelectionResult result = new PromptSelectionResult(this, _result);
            return result;
        }

        /// <summary>
        /// Gets the PromptSelectionResult object for the implied selection set.
        /// </summary>
        public PromptSelectionResult SelectImplied()
        {
            var _result = Operations.SelectImplied();
            PromptSelectionResult result = new PromptSelectionResult(this, _result);
            return result;
        }

        /// <summary>
        /// Updates the drawing
        /// </summary>
        public void UpdateScreen()
        {
            Operations.UpdateScreen();
        }
        #endregion

        #region Operations for Selecting objects
        /// <summary>
        /// Returns an empty array rather than null when the selection fails, is cancelled or finds
        /// nothing, so callers can iterate the result without checking the status.
        /// </summary>
        public DBObject[] SelectByXData(string key)
        {
            DBObject[] objects;
            SelectionFilter filter = SelectionFilter.ByXData(key);
            // Goes through Document.Editor, not this instance directly, so the selection is made
            // against that document's editor.
            var result = Document.Editor.SelectAll(filter);
            if (result.Status == PromptStatus.OK)
                objects = result.GetDBObjects().ToArray();
            else
                objects = new DBObject[0];
            return objects;
        }
        #endregion

        #region Operations for Progress Bar
        /// <summary>
        /// Calls are expected in the order Start, Increase, Stop, on the single meter this editor
        /// owns, so only one progress run can be active at a time.
        /// </summary>
        public void ProgressBarStart(string title, int maxValue)
        {
            // The limit must be set before Start; each ProgressBarIncrease moves the meter one
            // step towards maxValue.
            progressMeter.SetLimit(maxValue);
            progressMeter.Start(title);
        }

        public void ProgressBarIncrease()
        {
            // Lets the host process pending window messages before each step, so the meter
            // repaints and the UI stays responsive during long loops.
            AutoCAD.DoEvents();
            progressMeter.MeterProgress();
        }

        public void ProgressBarStop()
        {
            // Call this even when the work fails part way, otherwise the meter stays on screen.
            progressMeter.Stop();
        }
        #endregion
    }
}
