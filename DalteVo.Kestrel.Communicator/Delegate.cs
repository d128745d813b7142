/*
 * Declares the callback signatures for finished initialization, data display with a sample time,
 * error messages and timer ticks.
 */
using System;
using System.Collections;


namespace DalteVo.Kestrel.Communicator
{
    delegate void DelegateForInitializationDone(bool showMessage);

    delegate void DelegateToDisplayData(Hashtable datapoint, string sampleTime);

    delegate void DelegateToHandleErrors(string errormessage);

    delegate void OnTimerEvent(object stateInfo);
    // Delegate needed for timer.
}
