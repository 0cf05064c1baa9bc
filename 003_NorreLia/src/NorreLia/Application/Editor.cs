/*
 * Wraps the host editor of one Document. Prompts and selections call the host editor and return
 * NorreLia result wrappers around the raw host results. A change to the host document's implied
 * selection re-reads it through SelectImplied and raises SelectionChanged with the wrapped
 * objects. One progress meter belongs to each editor and is driven by ProgressBarStart,
 * ProgressBarIncrease and ProgressBarStop.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using NorreLia.Data;
namespace NorreLia.Application
{
    // Define a delegate
    public delegate void SelectionChangedEventHandler(object sender,
                                                SelectionChangedEventArgs e);

    public class Editor
    {
        /// <summary>
        /// Backing delegate for SelectionChanged; null while no handler is attached.
        /// </summary>
        private SelectionChangedEventHandler _SelectionChanged;
        internal readonly Document Document;

        private readonly ProgressMeter AutoCADProgressMeter;

        internal Editor(Document document)
        {
            AutoCADProgressMeter = new ProgressMeter();
            Document = document;
            Document.Refrence.ImpliedSelectionChanged += Refrence_ImpliedSelectionChanged;
        }
        private void Refrence_ImpliedSelectionChanged(object sender, System.EventArgs e)
        {
            // The event carries no objects, so the current implied selection is fetched again.
            var result = SelectImplied();
            OnSelectionChanged(result);
        }
        /// <summary>
        /// This event occurs when the selected element(s) are changed
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                // Lock-free add: the combined delegate is stored only if the field still holds the
                // value read; if another thread changed it meanwhile, CompareExchange returns the
                // newer value and the loop retries with it.
                var current = _SelectionChanged;
                SelectionChangedEventHandler previous;
                do
                {
                    previous = current;
                    var combined = (SelectionChangedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _SelectionChanged, combined, previous);
                } while (current != previous);

            }
            remove
            {
                var current = _SelectionChanged;
                SelectionChangedEventHandler previous;
                do
                {
                    previous = current;
                    // Same retry loop as add; removing a handler that is not attached leaves the
                    // delegate unchanged.
                    var removed = (SelectionChangedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _SelectionChanged, removed, previous);
                } while (current != previous);

            }
        }
        private void OnSelectionChanged(PromptSelectionResult result)
        {
            // Check if there are any subscribers
            if (_SelectionChanged != null)
            {
                // Objects are wrapped only when at least one handler is attached.
                var objects = result.GetDBObjects();
                // Call the Event
                _SelectionChanged(this, new SelectionChangedEventArgs(objects));
            }
        }
        private Autodesk.AutoCAD.EditorInput.Editor Refrence { get { return Document.Refrence.Editor; } }
        /// <summary>
        /// Send massage to command line 
        /// </summary>
        public void Write(string message, bool newLine)
        {
            // With newLine false the message is written as given, so consecutive writes continue
            // on one command-line line.
            var ending = newLine ? "\n" : string.Empty;
            Refrence.WriteMessage(message + ending);
        }
        /// <summary>
        /// Send massage to command line and newline
        /// </summary>
        public void Write(string message)
        {
            Write(message, true);
        }
        /// <summary>
        /// Zoom the CAD to min and max point
        /// </summary>
        public void Zoom(Point min, Point max)
        {
            // Only X and Y reach the view.
            var _min = min.ToPoint2d();
            var _max = max.ToPoint2d();
            var view = new Autodesk.AutoCAD.DatabaseServices.ViewTableRecord();
            // Centre is the midpoint and size is the extent: min (0,0) and max (10,4) give centre
            // (5,2), width 10 and height 4; if max is not up and to the right of min, the width or
            // height comes out negative.
            view.CenterPoint = _min + (_max - _min) / 2;
            view.Height = _max.Y - _min.Y;
            view.Width = _max.X - _min.X;
            Refrence.SetCurrentView(view);
        }
        /// <summary>
        /// Get a point from the indicated point
        /// </summary>
        public PromptPointResult GetPoint(string message)
        {
            var result = Refrence.GetPoint(message);
            var pointResult = new PromptPointResult();
            // The raw host result is kept on the wrapper, which reads its status and value from
            // it.
            pointResult.Refrence = result;
            return pointResult;
        }
        /// <summary>
        /// Gets keywords from the user
        /// </summary>
        public PromptResult GetKeywords(string message, params string[] globalKeywords)
        {
            var result = Refrence.GetKeywords(message, globalKeywords);
            var promptResult = new PromptResult();
            promptResult.Refrence = result;
            return promptResult;
        }
        /// <summary>
        /// Gets string from the user
        /// </summary>
        public PromptResult GetString(string message)
        {
            var result = Refrence.GetString(message);
            var promptResult = new PromptResult();
            promptResult.Refrence = result;
            return promptResult;
        }
        /// <summary>
        /// Gets selection of DBObjects from the user.
        /// </summary>
        public PromptSelectionResult GetSelection(PromptSelection options)
        {
            // The caller's PromptSelection supplies the host prompt options.
            var result = Refrence.GetSelection(options.AutoCADPrompt);
            var selectionResult = new PromptSelectionResult(this, result);
            return selectionResult;
        }
        public PromptSelectionResult GetSelection(SelectionFilter filter)
        {
            var result = Refrence.GetSelection(filter.Refrence);
            var selectionResult = new PromptSelectionResult(this, result);
            return selectionResult;
        }
        public PromptSelectionResult SelectAll()
        {
            var result = Refrence.SelectAll();
            var selectionResult = new PromptSelectionResult(this, result);
            return selectionResult;
        }
        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            var result = Refrence.SelectAll(filter.Refrence);
            var selectionResult = new PromptSelectionResult(this, result);
            return selectionResult;
        }
        public PromptSelectionResult SelectImplied()
        {
            var result = Refrence.SelectImplied();
            var selectionResult = new PromptSelectionResult(this, result);
            return selectionResult;
        }
        public void UpdateScreen()
        {
            Refrence.UpdateScreen();
        }
        public DBObject[] SelectByXData(string key)
        {
            // Starts as an empty array, so a cancelled prompt or no match returns zero elements
            // rather than null.
            var objects = new DBObject[0];
            var filter = SelectionFilter.ByXData(key);
            // Document.Editor is the editor the owning Document created, which is this same
            // instance.
            var selection = Document.Editor.SelectAll(filter);
            if (selection.Status == PromptStatus.OK)
            {
                objects = selection.GetDBObjects().ToArray();
            }
            return objects;
        }
        public void ProgressBarStart(string title, int maxValue)
        {
            // The limit is set before Start so the meter knows its range when shown.
            AutoCADProgressMeter.SetLimit(maxValue);
            AutoCADProgressMeter.Start(title);
        }
        public void ProgressBarIncrease()
        {

            // Pending events are processed before each step so the meter can repaint during a long
            // loop.
            AutoCAD.DoEvents();
            AutoCADProgressMeter.MeterProgress();
        }
        public void ProgressBarStop()
        {
            AutoCADProgressMeter.Stop();
        }
    }
}
