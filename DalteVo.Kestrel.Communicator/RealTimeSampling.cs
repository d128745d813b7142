using System;
using System.Threading;
using System.Windows.Forms;

namespace DalteVo.Kestrel.Communicator
{
    /// <summary>
    /// The exception that is thrown when a device communication error occurs.
    /// </summary>
    public class DeviceCommunicationException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceCommunicationException() : base() { ; }

        /// <summary>
        /// A constructor that takes an error message.
        /// </summary>
        /// <param name="message">The error message.</param>
        public DeviceCommunicationException(string message) : base(message) { ; }
    }

    internal class RealTimeSampling
    {
        /// <summary>
        /// All state is static, so every instance shares the same threads, port and flags.
        /// </summary>
        private static Thread _pollThread;
        private static Thread _rtDataThread;
        private static Thread _rtIOThread;
        private static SyncEvents _syncEvents;
        private static bool _samplingInProgress;
        private static int _sampleInterval;
        private static volatile bool _controllerInitDone;
        private static volatile bool _stoppedRunning;
        private static volatile bool _interruptFlag;
        private static volatile bool _initResponseReceived;

        private static RealTimeDataAnalyzer _analyzer;
        private static RealTimeTimer _timer;
        private static IOManager _mgr;

        public DelegateToDisplayData DisplayData;
        public DelegateToHandleErrors RaiseError;
        public DelegateForInitializationDone InitDone;

        // This is the common command for all communication.
        public static char Command = 'S';

        /// <summary>
        /// Written by the IO thread and read by the analysis thread, both under
        /// SyncEvents.LockObject. Device detection also writes it without the lock, before either
        /// thread exists.
        /// </summary>
        public static string PortBuffer;
        public static string NewSampleTime;

        public static bool IsStoppedRunning
        {
            get
            {
                return _stoppedRunning;
            }
        }

        /// <summary>
        /// True from a Stop call until the next Start clears the interrupt flag.
        /// </summary>
        public static bool IsStopped
        {
            get
            {
                return _interruptFlag;
            }
        }

        /// <summary>
        /// Start the real time controller. This entails:
        /// 1. Starting a thread to intialize the controller.
        /// 2. Exit this method.
        /// </summary>
        /// <param name="sampleInterval">The sample interval, in milliseconds.</param>
        public void Start(int sampleInterval)
        {
            Thread endingThread;

            // Cleared before the teardown thread starts, so the wait below cannot see the flag
            // still set by an earlier teardown.
            _controllerInitDone = false;
            // Teardown runs on its own thread while this thread keeps pumping messages, so the
            // form stays responsive while earlier threads are joined.
            endingThread = new Thread(new ThreadStart(TerminateRunningThreads));
            endingThread.Start();
            Application.DoEvents();

            // TerminateRunningThreads sets _controllerInitDone last, so this wait ends only after
            // the old threads are joined and resources disposed.
            while (!_controllerInitDone)
            {
                Thread.Sleep(500);
                Application.DoEvents();
            }

            if (InitDone != null)
            {
                InitDone(true);
            }

            Application.DoEvents();

            // The form may have started closing during the wait. No new polling thread is started
            // in that case.
            if (MainForm.ApplicationClosing)
            {
                return;
            }

            _sampleInterval = sampleInterval;
            _interruptFlag = false;

            CreateAndStartPollingThread();
        }

        /// <summary>
        /// When realtime controller is stopped, kill all the threads & dispose the controls.
        /// </summary>
        private void TerminateRunningThreads()
        {
            // set state variables
            _controllerInitDone = false;
            // _stoppedRunning stays false until teardown ends. The polling thread creates the IO
            // and analysis threads, so it is joined before them and none can be started after its
            // own wait.
            _stoppedRunning = false;

            // kill all the worker threads
            TerminatePollingThreadIfRunning();
            TerminateIOThreadIfRunning();
            TerminateDataThreadIfRunning();

            // dispose all the classes
            DisposeRunningControls();

            // done
            _stoppedRunning = true;
            // Set last, because Start waits on this flag.
            _controllerInitDone = true;
        }

        private void CreateAndStartPollingThread()
        {
            _pollThread = new Thread(new ThreadStart(StartController));
            _pollThread.IsBackground = true;
            _pollThread.Start();
        }

        private void DisposeRunningControls()
        {
            if (_timer!=null) 
            { 
                _timer.Dispose(); 
                _timer = null; 
            }
            
            if (_mgr != null)
            {
                _mgr.Dispose();
                _mgr = null;
            }

            if (_analyzer!=null)
            { 
                // Resetting before the analyzer is dropped pushes blank readings to the display.
                _analyzer.Reset();
            }

            _analyzer = null;
            _syncEvents = null;
        }

        private static void TerminateDataThreadIfRunning()
        {
            if (_rtDataThread != null)
            {
                if (_rtDataThread.IsAlive)
                {
                    // Nothing is aborted: the loop ends only when the thread exits by itself,
                    // which for the worker loops requires the exit event (see Stop). Join(100)
                    // plus DoEvents keeps the caller's messages flowing.
                    while (_rtDataThread.IsAlive)
                    {
                        _rtDataThread.Join(100);
                        Application.DoEvents();
                    }
                }
            }
        }

        private static void TerminateIOThreadIfRunning()
        {
            if (_rtIOThread != null)
            {
                if (_rtIOThread.IsAlive)
                {
                    while (_rtIOThread.IsAlive)
                    {
                        _rtIOThread.Join(100);
                        Application.DoEvents();
                    }
                }
            }
        }

        private static void TerminatePollingThreadIfRunning()
        {
            if (_pollThread != null)
            {
                if (_pollThread.IsAlive)
                {
                    while (_pollThread.IsAlive)
                    {
                        _pollThread.Join(100);
                        Application.DoEvents();
                    }
                }
            }
        }

        private void InitDoneInThread()
        {
            _controllerInitDone = true;
        }

        private void InitResetInThread()
        {
            _controllerInitDone = false;
        }

        /// <summary>
        /// Stops the controller. Picks up locks and kills threads.
        /// </summary>
        public void Stop(bool waitonThreads)
        {
            // Set first, so the detection loop and GetDeviceData stop issuing new device reads.
            _interruptFlag = true;

            // this will either allow it to complete the current sample OR
            // this will kill the current sample IF we are hung somewhere while waiting for device.
            if (_timer != null) 
            { 
                _timer.Stop(); 
            }

            // this will kill device read thread.....
            if (_syncEvents != null) 
            { 
                // Wakes both worker loops through index 1 of their wait arrays so they can exit.
                _syncEvents.ExitThreadEvent.Set(); 
            }

            // Initialization is waited for only when waitonThreads is true. Otherwise Stop just
            // signals and never joins or disposes.
            if (!_controllerInitDone)
            {
                // wait for the initialization to complete ONLY if we are shutting down
                if (waitonThreads)
                {
                    while (!_controllerInitDone)
                    {
                        Thread.Sleep(500);
                        Application.DoEvents();
                    }
                }
            }

            // Sampling never began, so the polling thread is the only one that can still be
            // running.
            if (!_samplingInProgress)
            {
                if (waitonThreads)
                {
                     // terminate the polling thread
                    TerminatePollingThreadIfRunning();
                }

                return;
            }
            
            // wait until existing threads are dead AND have finished their processing.......
            if (waitonThreads)
            {
                // wait for IO thread to die
                TerminateIOThreadIfRunning();

                // make sure that the data analyzer has finished processing before you proceed to kill thread
                TerminateDataThreadIfRunning();
                // done waiting
            }

            _samplingInProgress = false;

            // dispose all controls.....
            if (waitonThreads)
            {
                DisposeRunningControls();
            }

            _stoppedRunning = true;
        }

        public void Reset()
        {
            if (!_samplingInProgress)
            {
                return;
            }

            // The timer is paused so no sample is taken while the statistics are cleared.
            _timer.Stop();
            _analyzer.Reset();
            _timer.Start();
        }

        /// <summary>
        /// Changes the sample interval at run-time
        /// </summary>
        /// <param name="newinterval">The new sample interval.</param>
        public void ChangeSampleInterval(int newinterval)
        {
            // Kept for the 30-second port checks in detection and in GetDeviceData, and passed on
            // to the timer.
            _sampleInterval = newinterval;
            if (_timer != null)
            {
                _timer.ChangeSampleInterval(newinterval);
            }
        }

        /// <summary>
        /// Starts the communication manager. Sends a command to die and also to resume running.
        /// </summary>
        private void StartController()
        {
            _initResponseReceived = false;
            _stoppedRunning = false;

            try
            {
                // wait for up to a maximum of 3 seconds.
                _mgr = new IOManager(Communicator.Properties.Settings.Default.port, 3000);
            }
            catch
            {
                RaiseError("Serial Port " + Communicator.Properties.Settings.Default.port + " not found");
                return;
            }

            try
            {
                // ping the device for correct command and get what it is.
                while (!_interruptFlag && !_initResponseReceived)
                {
                    // Retries every 50 ms plus the device timeouts until a reply arrives, Stop is
                    // called or the form is closing.
                    Thread.Sleep(50);
                    PingDeviceForCommand();
                    Application.DoEvents();

                    // this is to close the application.
                    if (MainForm.ApplicationClosing) break;
                }

                // Worker objects are created only after detection succeeded, so Command already
                // holds the format the device answered. The detection reply is parsed as the first
                // sample before the timer starts.
                if (!_interruptFlag && _initResponseReceived)
                {
                    // allocate memory and initialize all the newly created classes
                    _syncEvents = new SyncEvents();
                    _analyzer = new RealTimeDataAnalyzer(_syncEvents);
                    _timer = new RealTimeTimer(_syncEvents.SampleTimeEvent);

                    // assign back the display delegate.
                    _analyzer.DisplayData = DisplayData;

                    // parse out the response that we just got
                    _analyzer.ParseResponse(Command, PortBuffer, NewSampleTime);

                    //*-******************** ANALYSIS THREAD STARTS ******
                    // start the thread for analysis
                    _rtDataThread = new Thread(new ThreadStart(_analyzer.ProcessData));
                    // Background threads do not keep the process alive after the form closes.
                    _rtDataThread.IsBackground = true;
                    _rtDataThread.Start();

                    // wait until thread gets to start
                    while (!_rtDataThread.IsAlive) ;

                    //***********************************************
                    // start the thread for port IO
                    _rtIOThread = new Thread(new ThreadStart(GetDeviceData));
                    _rtIOThread.IsBackground = true;
                    _rtIOThread.Start();

                    // wait until thread gets to start
                    while (!_rtIOThread.IsAlive) ;

                    //**********************************
                    _samplingInProgress = true;
                    // The timer starts only after both worker threads are running, so each sample
                    // event is taken by a live IO thread.
                    _timer.Start(_sampleInterval);
                }
            }
            catch (Exception ex)
            {
                RaiseError(ex.Message);
            }
            finally
            {
                // When stopped during start-up, the port opened for detection is closed and the
                // manager disposed.
                if (_interruptFlag)
                {
                    // there was a defect in logic which is masked by all the finalizer shutdown stuff.
                    // this is a kludge to get it working correctly.
                    if (_mgr != null)
                    {
                        if (_mgr.PortIsOpen)
                        {
                            _mgr.PortClose();
                            _mgr.Dispose();
                        }
                    }
                }
            }
        }

        private void PingDeviceForCommand()
        {
            string buffer = String.Empty;

            try
            {
                // Cleared on each attempt, so a failed try never inherits an earlier success.
                _initResponseReceived = false;

                if (!_mgr.PortIsOpen)
                {
                    _mgr.PortOpen();
                }

                string str = String.Empty;

                // Do this ONLY if we are NOT in the middle of shut down...
                if (!_interruptFlag)
                {
                    str = _mgr.ReadDeviceIdForRealTimePolling();
                }

                if (!String.IsNullOrEmpty(str))
                {
                    // check for valid device id
                    try
                    {
                        if (!_interruptFlag)
                        {
                            // The 'S' format is tried first. 'O' is tried only when 'S' throws or
                            // returns nothing. Each read waits up to 3000 ms.
                            string response = _mgr.ReadRealTimeData('S', 3000);

                            if (!String.IsNullOrEmpty(response))
                            {
                                Command = 'S';
                                buffer = response;
                                _initResponseReceived = true;
                            }                       
                        }
                    }
                    catch (Exception )
                    {
                        // swallow it. This type of command is not supported.................
                    }

                    if (!_initResponseReceived)
                    {
                        try
                        {
                            if (!_interruptFlag)
                            {
                                string response = _mgr.ReadRealTimeData('O', 3000);
                                if (!String.IsNullOrEmpty(response))
                                {
                                    Command = 'O';
                                    buffer = response;
                                    _initResponseReceived = true;
                                }
                            }
                        }
                        catch (Exception )
                        {
                            _initResponseReceived = false;
                        }
                    }
                }
            }
            catch (Exception )
            {
                _initResponseReceived = false;
            }
            finally
            {
                // The port stays open only after a success with an interval of 30 s or less. For
                // longer intervals GetDeviceData reopens it for each sample.
                if ((!_initResponseReceived) || (_sampleInterval > 30000))
                {
                    if (_mgr.PortIsOpen)
                    {
                        _mgr.PortClose();
                    }
                }
            }

            // something wrong.
            if (!_initResponseReceived && !_interruptFlag) 
            { 
                // you are here either because of timeout of first attempt OR it is >= 30 sec.
                // if the timeout happened, then you need to assign current state of assumption while you error out.
                Command = 'S';

                // On failure the command falls back to 'S' and the error is reported. The
                // detection loop then tries again.
                HandleException();
                return;
            }

            if (_initResponseReceived && !_interruptFlag)
            {
                // Month/day/year with a 12-hour clock. The AM/PM marker follows the current
                // culture.
                NewSampleTime = DateTime.Now.ToString("MM/dd/yyyy h:mm:ss tt");
                PortBuffer = buffer;
            }
        }

        /// <summary>
        /// Gets data from device. Stores the incoming packet. This thread runs continuously. An Event 
        /// takes care of awaking this thread and pushing it into action. Analyzes incoming data.
        /// </summary>
        private void GetDeviceData()
        {
            while (WaitHandle.WaitAny(_syncEvents.SampleTimeEventArray) != 1)
            {
                // Encapsulate disaster areas.
                try
                {
                    if (!_interruptFlag)
                    {
                        // Above 30 s the port is opened for every sample and closed again in
                        // finally. Otherwise it is reopened only if an error closed it.
                        if ((_sampleInterval > 30000) || (!_mgr.PortIsOpen))
                        {
                            _mgr.PortOpen();
                        }

                        // The time is taken before the read, which can block for up to 3000 ms.
                        DateTime sampleTime = DateTime.Now;

                        string buffer = _mgr.ReadRealTimeData(RealTimeSampling.Command, 3000);

                        bool lockTaken = false;

                        try
                        {
                            Monitor.Enter(_syncEvents.LockObject, ref lockTaken);

                            // An unconsumed earlier buffer is overwritten, so the analysis thread
                            // sees only the latest sample.
                            PortBuffer = buffer;
                            NewSampleTime = sampleTime.ToString("MM/dd/yyyy h:mm:ss tt");
                        }
                        finally
                        {
                            if (lockTaken)
                            {
                                Monitor.Exit(_syncEvents.LockObject);
                            }
                        }

                        // notify new data arrival.
                        _syncEvents.NewDataEvent.Set();
                    }
                }
                catch (Exception )
                {
                    // Read failures are reported but do not end the loop. The next sample event
                    // retries.
                    HandleException();
                }
                finally
                {
                    // there was a defect in logic which is masked by all the finalizer shutdown stuff.
                    // this is a kludge to get it working correctly.
                    if (_sampleInterval > 30000)
                    {
                        if (_mgr.PortIsOpen)
                        {
                            _mgr.PortClose();
                        }
                    }
                }
            } // while

            if (_mgr.PortIsOpen)
            {
                _mgr.PortClose();
            }

            if (_mgr != null)
            {
                _mgr.Dispose();
            }
        }

        private void HandleException()
        {
            Thread.Sleep(200);

            // we want it to shut down...  lets not mess things up.
            if (MainForm.ApplicationClosing == true)
            {
                return;
            }

            // No error is reported after Stop or while the form is closing. Closing the port lets
            // the next sample reopen it.
            if (!_interruptFlag)
            {
                if (RaiseError != null)
                {
                    RaiseError("Unable to communicate with the Kestrel 4000.\r\nPlease check that the Kestrel 4000 is turned on and connected properly to your PC.");
                }

                if (_mgr.PortIsOpen)
                {
                    _mgr.PortClose();
                }
            }
        }
    }
}
