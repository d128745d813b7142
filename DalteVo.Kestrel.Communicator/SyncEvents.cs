/*
 * Holds the lock and wait handles shared by RealTimeSampling's port-reading thread and
 * RealTimeDataAnalyzer's processing thread. Each array pairs one thread's auto-reset work event
 * with the single manual-reset exit event, so WaitHandle.WaitAny returns 0 for work and 1 for
 * exit, and both worker loops run until they see 1. The lock guards the PortBuffer and
 * NewSampleTime hand-off between the threads.
 */
using System;
using System.Threading;

namespace DalteVo.Kestrel.Communicator
{
    internal class SyncEvents
    {
        private object _lockObject;
        private EventWaitHandle _sampletimeEvent;
        private EventWaitHandle _newDataEvent;
        private EventWaitHandle _exitThreadEvent;
        private WaitHandle[] _newdataEventArray;
        private WaitHandle[] _sampletimeEventArray;

        public SyncEvents()
        {
            // Auto-reset, so each Set wakes at most one wait and then clears itself.
            _sampletimeEvent = new AutoResetEvent(false);
            _newDataEvent = new AutoResetEvent(false);
            // Manual-reset, so one Set from Stop stays signalled and ends both loops.
            _exitThreadEvent = new ManualResetEvent(false);

            _sampletimeEventArray = new WaitHandle[2];
            _sampletimeEventArray[0] = _sampletimeEvent;
            _sampletimeEventArray[1] = _exitThreadEvent;

            _newdataEventArray = new WaitHandle[2];
            _newdataEventArray[0] = _newDataEvent;
            _newdataEventArray[1] = _exitThreadEvent;

            _lockObject = new Object();
        }

        public object LockObject
        {
            get
            {
                return this._lockObject;
            }
        }

        public WaitHandle[] SampleTimeEventArray
        {
            get
            {
                return this._sampletimeEventArray;
            }
        }

        public WaitHandle[] NewDataEventArray
        {
            get
            {
                return this._newdataEventArray;
            }
        }

        public EventWaitHandle ExitThreadEvent
        {
            get
            {
                return this._exitThreadEvent;
            }
        }

        public EventWaitHandle NewDataEvent
        {
            get
            {
                return this._newDataEvent;
            }
        }

        public EventWaitHandle SampleTimeEvent
        {
            get
            {
                return this._sampletimeEvent;
            }
        }
    }
}
