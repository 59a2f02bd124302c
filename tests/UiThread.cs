/*
 * Runs test jobs on one background STA thread that has a WindowsFormsSynchronizationContext. Run
 * queues a wrapper and blocks the caller until the wrapper finishes. Meanwhile the wrapper pumps
 * messages so that awaited continuations can resume on that same thread. Any exception, including
 * a timeout, is captured and rethrown on the caller's thread. Jobs run one after another in the
 * order they were added.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Mini.Tests
{
    /// <summary>
    /// Runs the tests' WinForms work on one thread that pumps its message loop: Mono posts every
    /// WinForms continuation to the thread that first used WinForms.
    /// </summary>
    public static class UiThread
    {
        private static readonly BlockingCollection<Action> Jobs = new BlockingCollection<Action>();

        static UiThread()
        {
            var thread = new Thread(() =>
            {
                // Awaits inside a job then post their continuations back to this thread, where the
                // DoEvents loop below runs them.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var job in Jobs.GetConsumingEnumerable())
                {
                    job();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Func<Task> job)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Jobs.Add(() =>
                {
                    try
                    {
                        var task = job();
                        var deadline = DateTime.UtcNow.AddSeconds(60);
                        // The thread is busy inside the job, so posted continuations only run
                        // through DoEvents, polled every 10 ms for up to 60 seconds.
                        while (!task.IsCompleted && DateTime.UtcNow < deadline)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        if (!task.IsCompleted) throw new TimeoutException();
                        task.GetAwaiter().GetResult();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    // Set after the catch so the caller is released whether the job succeeded,
                    // failed or timed out.
                    done.Set();
                });
                // A job that calls Run itself would wait here forever, because the only worker
                // thread is busy running that job.
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
