using System;
using System.Collections;
using System.IO;

using System.Threading;


namespace DalteVo.Kestrel.Communicator
{
    /// <summary>
    /// Class RealTimeDataPoint contains all the pertinent data related to the realtime data point coming
    /// in from the session manager.
    /// </summary>
    class RealTimeDataPoint
    {
        /// <summary>
        /// Running statistics cover only the values accepted since the last Reset; Avg is _sumtotal
        /// / _totalpoints.
        /// </summary>
        private double _totalpoints;
        private double _sumtotal;
        private double _min;
        private double _max;
        private double _avg;
        private double _currentvalue;
        private string _currentValueString;
        private string _unit;
        private string _name;

        public double Min
        {
            get
            {
                return _min;
            }
        }

        public double Max
        {
            get
            {
                return _max;
            }
        }

        public double Avg
        {
            get
            {
                return _avg;
            }
        }

        public double CurrentValue
        {
            get
            {
                return _currentvalue;
            }
        }

        public string CurrentValueString
        {
            get
            {
                return _currentValueString;
            }
        }

        public string Unit
        {
            get
            {
                return _unit;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Data point name</param>
        public RealTimeDataPoint(string name)
        {
            _name = name;
            // Starts with no samples, so Min and Max read as the infinities and Avg as 0 until the
            // first value arrives.
            Reset();
        }

        /// <summary>
        /// Receives new value. Recomputes internal values for future use.
        /// </summary>
        /// <param name="value">new value</param>
        /// <param name="unit">Unit designator for the value</param>
        public void SetValue(string value, string unit)
        {
            string previousUnit = _unit;
            _currentValueString = value;
            _unit = unit;

            // A value that does not parse under invariant-culture float rules (decimal point,
            // optional exponent), or a unit other than the previous sample's, discards all
            // statistics gathered so far rather than being skipped. The new unit is kept, but
            // Reset also blanks CurrentValueString and sets CurrentValue to NaN.
            if (!double.TryParse(value, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out _currentvalue) ||
                (previousUnit != null && unit.ToLower() != previousUnit.ToLower()))
            {
                Reset();
                return;
            }

            Recompute();
        }

        /// <summary>
        /// Resets all the internal values to their defaults.
        /// </summary>
        public void Reset()
        {
            _currentvalue = Double.NaN;
            _currentValueString = String.Empty;
            _totalpoints = 0;
            _sumtotal = 0;
            // The infinities make the first accepted value become both the minimum and the
            // maximum.
            _min = double.PositiveInfinity;
            _max = Double.NegativeInfinity;
            _avg = 0;
        }

        private void Recompute()
        {
            // Example: values 2, 4 and 9 give Avg 5, Min 2 and Max 9.
            _totalpoints += 1;
            _sumtotal += CurrentValue;
            _avg = _sumtotal / _totalpoints;
            _min = (_min > _currentvalue) ? _currentvalue : _min;
            _max = (_max < _currentvalue) ? _currentvalue : _max;
        }
    }

    /// <summary>
    /// Class RealTimeDataAnalyzer receives data points from  the port reader thread and parses the
    /// string buffer.
    /// </summary>
    class RealTimeDataAnalyzer
    {
        /// <summary>
        /// Keyed by the short symbol as the meter sends it. Entries live across samples, so their
        /// statistics accumulate.
        /// </summary>
        private Hashtable _datapoints;
        private SyncEvents _syncEvents;
        public DelegateToDisplayData DisplayData;

        public RealTimeDataAnalyzer(SyncEvents syncEvents)
        {
            this._syncEvents = syncEvents;
            _datapoints = new Hashtable();
        }

        /// <summary>
        /// This method runs in a thread. Whenever new data arrives, the port reader thread 
        /// (in class RealTimeSampling)
        /// raises an event. This thread wakes up and starts parsing the data and sending 
        /// updates to the main form.
        /// </summary>
        public void ProcessData()
        {
            string buffer;
            string command, sampletime;

            // Index 1 of NewDataEventArray is the shared exit event, so the loop ends only when
            // that event is signalled. Index 0 is the per-sample data event.
            while (WaitHandle.WaitAny(_syncEvents.NewDataEventArray) != 1)
            {
                // pick up the data and reset it
                buffer = "";
                command = "";

                // cut out all the other threads
                lock (_syncEvents.LockObject)
                {
                    // copy the new buffer
                    buffer = RealTimeSampling.PortBuffer;
                    // Buffer, time and command are copied and cleared together under the lock.
                    // Parsing then runs outside the lock and never sees a half-written sample from
                    // the IO thread.
                    sampletime = RealTimeSampling.NewSampleTime;
                    command = RealTimeSampling.Command.ToString().ToLower();

                    // clear it out for the next go around.
                    RealTimeSampling.PortBuffer = String.Empty;
                    RealTimeSampling.NewSampleTime = String.Empty;
                }

                // now that we are free, we can do the processing.
                if (command == "o")
                {
                    // The command is compared lower-cased, so 'O' and 'o' both select the
                    // positional format. Anything else is parsed as the three-line 'S' format.
                    ParseForCommandO(buffer);
                }
                else
                {
                    ParseForCommandS(buffer);
                }

                // send the processed data

                if (DisplayData != null)
                {
                    // DisplayData runs on this worker thread, not the UI thread, and it is handed
                    // the live table.
                    DisplayData(this._datapoints, sampletime);
                }
            } // while wait around
        }

        /// <summary>
        /// If only one data value is asked for, then this function is used.
        /// </summary>
        /// <param name="command">Either s or o</param>
        /// <param name="response">The response string from the device.</param>
        /// <param name="sampletime">The sample time.</param>
        public void ParseResponse(char command, string response, string sampletime)
        {
            // Runs on the caller's thread. StartController uses it for the detection reply before
            // the analysis thread exists.
            if (command.ToString().ToLower() == "o")
            {
                ParseForCommandO(response);
            }
            else
            {
                ParseForCommandS(response);
            }

            // send the processed data

            if (DisplayData != null)
            {
                DisplayData(this._datapoints, sampletime);
            }
        }

        private void ParseForCommandO(string data)
        {
            string[] values = data.Split(new char[] { ',' });
            // Fields map by position to these six symbols, so an 'O' reply may have at most six
            // comma-separated values. Units are left empty.
            string[] names = { "DT", "WS", "TP", "RH", "BP", "MG" };

            for (int i = 0; i < values.Length; ++i)
            {
                AddDataPoint(names[i], values[i], String.Empty);
            }
        }

        private void ParseForCommandS(string data)
        {
            StringReader reader = new StringReader(data);

            // An 'S' reply is three lines: symbols, units and values, matched by column. Fewer
            // than three lines, or a units or values line shorter than the symbols line, throws.
            string[] lookupsymbols = reader.ReadLine().Split(new char[] { ',' });
            string[] units = reader.ReadLine().Split(new char[] { ',' });
            string[] values = reader.ReadLine().Split(new char[] { ',' });

            for (int i = 0; i < lookupsymbols.Length; ++i)
            {
                AddDataPoint(lookupsymbols[i], values[i], units[i]);
            }
        }

        private void AddDataPoint(string lookupName, string value, string unit)
        {
            // The symbol keeps the meter's casing, as 'rA' and 'RA' are different readings.
            RealTimeDataPoint datapoint = (RealTimeDataPoint)_datapoints[lookupName];

            if (datapoint == null)
            {
                datapoint = new RealTimeDataPoint(KestrelProperties.FullNameFromShortName(lookupName));
            }

            datapoint.SetValue(value, unit);

            // Only the first sighting inserts. Later samples update the stored object in place.
            if (!_datapoints.Contains(lookupName))
            {
                _datapoints.Add(lookupName, datapoint);
            }
        }

        public void Reset()
        {
            RealTimeDataPoint datapoint;

            // Clears the statistics but keeps every reading's entry, then pushes the blank state
            // with an empty sample time.
            foreach (DictionaryEntry entry in _datapoints)
            {
                datapoint = (RealTimeDataPoint)entry.Value;
                datapoint.Reset();
            }

            if (DisplayData != null)
            {
                DisplayData(_datapoints, String.Empty);
            }
        }
    }
}
