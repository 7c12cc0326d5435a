// Stand-in for the control processor's runtime, which no package registry serves.
// Runs a module's events one at a time, in the order its inputs were set. Each event has a
// background thread of its own, so an event that waits (in Gather) lets the others run and
// never keeps the process from ending.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    internal sealed class EventQueue
    {
        private sealed class Waiter
        {
            public Func<bool> Ready;
            public readonly SemaphoreSlim Go = new SemaphoreSlim(0);
        }

        private readonly object hostLock = new object();
        private readonly Queue<Action> events = new Queue<Action>();
        private readonly List<Waiter> waiting = new List<Waiter>();
        // Released when the running event ends or starts to wait.
        private readonly SemaphoreSlim yielded = new SemaphoreSlim(0);

        /// <summary>
        /// Queues the events, then returns once the module has nothing left to run: every event
        /// has ended or waits for something that has not come yet.
        /// </summary>
        public void Run(IEnumerable<Action> work)
        {
            lock (hostLock)
            {
                foreach (Action item in work)
                    events.Enqueue(item);
                while (true)
                {
                    Waiter waiter = waiting.Find(w => w.Ready());
                    if (waiter != null)
                    {
                        waiting.Remove(waiter);
                        waiter.Go.Release();
                    }
                    else if (events.Count > 0)
                    {
                        Action next = events.Dequeue();
                        new Thread(() =>
                        {
                            try { next(); }
                            finally { yielded.Release(); }
                        }) { IsBackground = true }.Start();
                    }
                    else
                    {
                        return;
                    }
                    yielded.Wait();
                }
            }
        }

        /// <summary>
        /// Called from a running event: hands the turn on until ready() holds.
        /// </summary>
        public void WaitUntil(Func<bool> ready)
        {
            if (ready())
                return;
            Waiter waiter = new Waiter { Ready = ready };
            waiting.Add(waiter);
            yielded.Release();
            waiter.Go.Wait();
        }
    }
}
