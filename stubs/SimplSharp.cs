// Stand-in for the control processor's runtime, which no package registry serves.
// The thread primitives that generated module code names.
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// CCriticalSection has no members in this stub, unlike the SIMPL# class, which has Enter and
    /// Leave.
    /// </summary>
    public class CCriticalSection
    {
    }

    public class CEvent
    {
        private readonly AutoResetEvent handle = new AutoResetEvent(false);

        public void Close()
        {
            handle.Close();
        }

        public bool Reset()
        {
            return handle.Reset();
        }

        public bool Set()
        {
            return handle.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return handle.WaitOne(timeOutInMs);
        }
    }

    public class CMutex
    {
        private readonly Mutex mutex = new Mutex();

        public void Close()
        {
            mutex.Close();
        }

        public void ReleaseMutex()
        {
            mutex.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return mutex.WaitOne();
        }
    }
}
