/*
 * Runs caller-supplied work on a BackgroundWorker thread through the Start, Work, Progress and End
 * events. Run raises Start on the calling thread, then passes Argument to the worker, whose DoWork
 * raises Work. Setting Percent reports progress, which reaches Progress only while the worker is
 * busy and no cancellation is pending. On completion End fires and the percent resets to zero, or
 * an error is rethrown. The static Run overloads build a one-off Processor that reads its
 * delegates from a handlers array.
 */
using System;
using System.ComponentModel;
using NorreLia.Data;

namespace NorreLia.Processing
{
    public class Processor
    {
        private readonly BackgroundWorker worker;
        public object Argument;
        private int currentPercent;
        private object[] handlers;
        /// <summary>
        /// Null whenever Argument is not an object array.
        /// </summary>
        public object[] Args { get { return Argument as object[]; } }
        public Processor()
        {
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += DoWork;
            worker.ProgressChanged += ProgressChanged;
            worker.RunWorkerCompleted += RunWorkerCompleted;
        }
        public void Run()
        {
            if (Start != null) Start(this);
            worker.RunWorkerAsync(Argument);
        }
        public void Cancel()
        {
            worker.CancelAsync();
        }
        public void Dispose()
        {
            worker.Dispose();
        }
        public event OnStart Start;
        public event OnWork Work;
        public event OnEnd End;
        public event OnProcess Progress;
        public int Percent
        {
            get
            {
                return currentPercent;
            }
            set
            {
                int previousPercent = currentPercent;
                currentPercent = value;
                // Reports when the value changes, or whenever Argument is non-null, so with an
                // argument set, assigning 40 twice reports twice.
                if (previousPercent != currentPercent || Argument != null)
                    worker.ReportProgress(currentPercent, Argument);
            }
        }
        public bool Busy { get { return worker.IsBusy; } }
        public bool Cancellation { get { return worker.CancellationPending; } }
        public void Sleep(double seconds)
        {
            // Converts seconds to milliseconds, so 1.5 becomes 1500 before the sleep.
            System.Threading.Thread.Sleep((seconds * 1000).ToInt());
        }
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress reported after Cancel is requested is dropped here.
            if (Progress != null && Busy && !Cancellation)
                Progress(this, e.ProgressPercentage);
        }
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            if (Work != null) Work(this);
        }
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                currentPercent = 0;
                // Throwing here skips End, so the percent is reset first.
                throw new InvalidOperationException("Background work failed.", e.Error);
            }
            if(End != null) End(this);
            currentPercent = 0;
        }
        public static void Run(object argument, OnWork work)
        {
            Run(argument, work, null, null);
        }
        public static void Run(object argument, OnWork work, OnEnd end)
        {
            Run(argument, work, null, end);
        }
        public static void Run(object argument, OnWork work, OnStart start, OnEnd end)
        {
            var processor = new Processor() { Argument = argument };
            // The order is fixed: InvokeWork reads index 0, InvokeStart index 1 and InvokeEnd
            // index 2.
            processor.handlers = new object[] { work, start, end };
            processor.Start += InvokeStart;
            processor.Work += InvokeWork;
            processor.End += InvokeEnd;
            processor.Run();
        }
        static void InvokeStart(Processor p)
        {
            var t = p.handlers[1] as OnStart; if (t != null) t(p);
        }
        static void InvokeWork(Processor p)
        {
            var d = p.handlers[0] as OnWork;
            d(p);
        }
        static void InvokeEnd(Processor p)
        {
            var t = p.handlers[2] as OnEnd; if (t != null) t(p);
        }
    }
}
