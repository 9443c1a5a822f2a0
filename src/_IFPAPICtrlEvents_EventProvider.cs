/*
 * Connects .NET delegates to the outgoing events of a COM object that exposes a connection point
 * container. _IFPAPICtrlEvents_EventProvider looks up one connection point lazily, on the first
 * handler added to any of its eleven events. Each handler added gets its own new
 * _IFPAPICtrlEvents_SinkHelper, which is advised on that connection point, keeps the returned
 * cookie and is stored in one shared list. The COM source calls every advised sink for each event,
 * and each sink forwards the call only to the single delegate it holds, so sinks for other events
 * ignore it. Removing the last handler of any kind unadvises, releases the connection point and
 * drops the list, and the next add looks it up again; all add, remove and teardown work holds a
 * monitor on the provider instance.
 */
namespace BelsaZa
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///This class contains all event-sinking code for the interface IFPAPICtrlEvents
    ///</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IFPAPICtrlEvents_SinkHelper : _IFPAPICtrlEvents
    {
        
        /// <summary>
        /// Sinks made by the provider's add methods get exactly one of these eleven delegate fields
        /// set and keep the other ten null, so each sink answers only its own event and ignores the
        /// rest. The fields are public so the provider can assign the handler straight after Advise
        /// and read it back when it searches for a sink to remove.
        /// </summary>
        public _IFPAPICtrlEvents_FingerPrintStateEventHandler m_FingerPrintStateDelegate;
        
        public _IFPAPICtrlEvents_FeatureCallbackEventHandler m_FeatureCallbackDelegate;
        
        public _IFPAPICtrlEvents_TemplateCallbackEventHandler m_TemplateCallbackDelegate;
        
        /// <summary>
        /// The string-payload variants carry the data as a string instead of a by-reference byte;
        /// this sink passes the string through unchanged and does not inspect or convert it.
        /// </summary>
        public _IFPAPICtrlEvents_FingerPrintStateOfBae64EventHandler m_FingerPrintStateOfBae64Delegate;
        
        public _IFPAPICtrlEvents_FeatureCallbackOfBae64EventHandler m_FeatureCallbackOfBae64Delegate;
        
        public _IFPAPICtrlEvents_TemplateCallbackOfBae64EventHandler m_TemplateCallbackOfBae64Delegate;
        
        /// <summary>
        /// Held for the one event whose handler receives two of its arguments as out parameters,
        /// see TemplateComboCallBack below.
        /// </summary>
        public _IFPAPICtrlEvents_TemplateComboCallBackEventHandler m_TemplateComboCallBackDelegate;
        
        public _IFPAPICtrlEvents_FingerPrintStateOfHexEventHandler m_FingerPrintStateOfHexDelegate;
        
        public _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler m_FeatureCallbackOfHexDelegate;
        
        public _IFPAPICtrlEvents_TemplateCallbackOfHexEventHandler m_TemplateCallbackOfHexDelegate;
        
        public _IFPAPICtrlEvents_OnImageErrorEventHandler m_OnImageErrorDelegate;
        
        /// <summary>
        /// Cookie that IConnectionPoint.Advise writes through its out argument; the provider hands
        /// it back to Unadvise to end this one sink's connection. It stays 0 until Advise succeeds.
        /// </summary>
        public int m_dwCookie;
        
        #region _IFPAPICtrlEvents Members
        /// <summary>
        /// Called by the COM event source on this sink. With no FingerPrintState handler set, which
        /// is the case for every sink made for a different event, the call does nothing. Any
        /// exception the handler throws is not caught here and travels back to whoever invoked this
        /// method.
        /// </summary>
        public void FingerPrintState(ref byte imgDataBuf, short imgWidth, short imgHeight, short nowStep, short nowState)
        {
            _IFPAPICtrlEvents_FingerPrintStateEventHandler handler;
            // The delegate is copied into a local before the null test, so a field cleared by
            // another thread between the test and the call cannot turn into a call on null.
            handler = this.m_FingerPrintStateDelegate;
            if ((handler != null))
            {
                // The buffer is passed on by reference, so whatever the handler writes through
                // imgDataBuf is what this method's caller sees afterwards.
                handler(ref imgDataBuf, imgWidth, imgHeight, nowStep, nowState);
            }
        }

        /// <summary>
        /// FeatureCallback and TemplateCallback take the same argument list and forward it
        /// unchanged; only the method the source calls decides which of the two delegates runs.
        /// </summary>
        public void FeatureCallback(ref byte featureDataBuf, short featureSize, short pressTimes, short featureNum, short gType)
        {
            _IFPAPICtrlEvents_FeatureCallbackEventHandler handler;
            handler = this.m_FeatureCallbackDelegate;
            if ((handler != null))
            {
                handler(ref featureDataBuf, featureSize, pressTimes, featureNum, gType);
            }
        }

        public void TemplateCallback(ref byte featureDataBuf, short featureSize, short pressTimes, short featureNum, short gType)
        {
            _IFPAPICtrlEvents_TemplateCallbackEventHandler handler;
            handler = this.m_TemplateCallbackDelegate;
            if ((handler != null))
            {
                handler(ref featureDataBuf, featureSize, pressTimes, featureNum, gType);
            }
        }

        /// <summary>
        /// The length comes in as a separate uint and is forwarded as is, with no check against the
        /// string's own length.
        /// </summary>
        public void FingerPrintStateOfBae64(string imgDataBuf, uint imgDataBufLength, short imgWidth, short imgHeight, short nowStep, short nowState)
        {
            _IFPAPICtrlEvents_FingerPrintStateOfBae64EventHandler handler;
            handler = this.m_FingerPrintStateOfBae64Delegate;
            if ((handler != null))
            {
                handler(imgDataBuf, imgDataBufLength, imgWidth, imgHeight, nowStep, nowState);
            }
        }

        /// <summary>
        /// Same forwarding as FeatureCallback, with the payload as a string that is handed over
        /// unchanged.
        /// </summary>
        public void FeatureCallbackOfBae64(string featureDataBuf, short featureSize, short pressTimes, short featureNum, short gType)
        {
            _IFPAPICtrlEvents_FeatureCallbackOfBae64EventHandler handler;
            handler = this.m_FeatureCallbackOfBae64Delegate;
            if ((handler != null))
            {
                handler(featureDataBuf, featureSize, pressTimes, featureNum, gType);
            }
        }

        public void TemplateCallbackOfBae64(string featureDataBuf, short featureSize, short pressTimes, short featureNum, short gType)
        {
            _IFPAPICtrlEvents_TemplateCallbackOfBae64EventHandler handler;
            handler = this.m_TemplateCallbackOfBae64Delegate;
            if ((handler != null))
            {
                handler(featureDataBuf, featureSize, pressTimes, featureNum, gType);
            }
        }

        /// <summary>
        /// The two ref parameters are passed to the handler as out arguments, so the handler must
        /// assign both, and what it assigns is what the caller of this sink receives in
        /// featureDateBuf and Combo. With no handler set, both keep the values the caller passed
        /// in.
        /// </summary>
        public void TemplateComboCallBack(ref byte featureDateBuf, ref int Combo, short featureSize, short pressTimes, short featureNum, short gType)
        {
            _IFPAPICtrlEvents_TemplateComboCallBackEventHandler handler;
            handler = this.m_TemplateComboCallBackDelegate;
            if ((handler != null))
            {
                handler(out featureDateBuf, out Combo, featureSize, pressTimes, featureNum, gType);
            }
        }

        /// <summary>
        /// String-payload counterpart of FingerPrintState; both the string and its uint length are
        /// forwarded without checks.
        /// </summary>
        public void FingerPrintStateOfHex(string imgDataBuf, uint imgDataBufLen, short imgWidth, short imgHeight, short nowStep, short nowState)
        {
            _IFPAPICtrlEvents_FingerPrintStateOfHexEventHandler handler;
            handler = this.m_FingerPrintStateOfHexDelegate;
            if ((handler != null))
            {
                handler(imgDataBuf, imgDataBufLen, imgWidth, imgHeight, nowStep, nowState);
            }
        }

        public void FeatureCallbackOfHex(string featureDataBuf, short featureSize, short pressTimes, short featureNum, short gType)
        {
            _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler handler;
            handler = this.m_FeatureCallbackOfHexDelegate;
            if ((handler != null))
            {
                handler(featureDataBuf, featureSize, pressTimes, featureNum, gType);
            }
        }

        /// <summary>
        /// Forwards its five arguments in order, so TemplateDataBuf and TemplateSize arrive in the
        /// handler's first two parameters whatever names the handler gives them.
        /// </summary>
        public void TemplateCallbackOfHex(string TemplateDataBuf, short TemplateSize, short pressTimes, short featureNum, short gType)
        {
            _IFPAPICtrlEvents_TemplateCallbackOfHexEventHandler handler;
            handler = this.m_TemplateCallbackOfHexDelegate;
            if ((handler != null))
            {
                handler(TemplateDataBuf, TemplateSize, pressTimes, featureNum, gType);
            }
        }

        /// <summary>
        /// Error notice carrying a by-reference byte and a uint code; both are forwarded unchanged,
        /// and the handler may write through the by-reference argument.
        /// </summary>
        public void OnImageError(ref byte StrErrorMessage, uint ErrorCode)
        {
            _IFPAPICtrlEvents_OnImageErrorEventHandler handler;
            handler = this.m_OnImageErrorDelegate;
            if ((handler != null))
            {
                handler(ref StrErrorMessage, ErrorCode);
            }
        }

        #endregion _IFPAPICtrlEvents Members

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's add methods, creates
        /// sinks. The assignments restate the defaults C# already gives these fields; the cookie
        /// stays 0 until Advise overwrites it.
        /// </summary>
        internal _IFPAPICtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FingerPrintStateDelegate = null;
            this.m_FeatureCallbackDelegate = null;
            this.m_TemplateCallbackDelegate = null;
            this.m_FingerPrintStateOfBae64Delegate = null;
            this.m_FeatureCallbackOfBae64Delegate = null;
            this.m_TemplateCallbackOfBae64Delegate = null;
            this.m_TemplateComboCallBackDelegate = null;
            this.m_FingerPrintStateOfHexDelegate = null;
            this.m_FeatureCallbackOfHexDelegate = null;
            this.m_TemplateCallbackOfHexDelegate = null;
            this.m_OnImageErrorDelegate = null;
        }
    }
    
    /// <summary>
    ///This class implements all event-handling functionality for the interface IFPAPICtrlEvents
    ///</summary>
    internal sealed class _IFPAPICtrlEvents_EventProvider : _IFPAPICtrlEvents_Event, IDisposable
    {
        
        /// <summary>
        /// The COM object given to the constructor, seen as a connection point container. It is
        /// kept for the provider's whole life so that Init can look the connection point up again
        /// after a remove or Finalize has released it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks for all event kinds share this one list, which is why a remove releases the
        /// connection point only when the list's total count falls to zero. Outside Init it is null
        /// exactly when m_ConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The single connection point every sink is advised on. It is null before the first add,
        /// after the last remove and after Finalize, and add uses that null as its signal to call
        /// Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add methods, with the lock held and only while m_ConnectionPoint is
        /// null. If FindConnectionPoint throws, neither field is assigned, so both stay null and
        /// the next add simply tries again.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint;
            // Guid(byte[]) requires exactly 16 bytes; changing any of them makes
            // FindConnectionPoint ask for a different interface ID.
            System.Guid tmpIID = new System.Guid(new byte[] {
                    156,
                    92,
                    234,
                    123,
                    146,
                    236,
                    215,
                    79,
                    141,
                    176,
                    242,
                    7,
                    128,
                    232,
                    73,
                    156});
            // The ID goes by ref only because the interop signature of FindConnectionPoint
            // declares it that way.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            // A fresh list on each Init, so sinks from a connection point that was already
            // released never share a list with new ones.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Every call creates its own sink and its own COM connection, even when the same delegate
        /// is added twice, so a handler added twice runs twice per event and needs two removes.
        /// Monitor.Enter(this) locks on the provider object itself, making the null test, Init,
        /// Advise and the list update one step against every other add, remove and Finalize here.
        /// </summary>
        public void add_FingerPrintState(_IFPAPICtrlEvents_FingerPrintStateEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // True for the first subscriber of any kind, and again after the last handler was
                // removed or Finalize ran.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                // Advise makes the COM source start calling this sink and writes the cookie
                // straight into the sink's field. The handler is attached only on the next line,
                // so an event raised in between reaches a sink with no delegate and is skipped. If
                // Advise throws, the sink never enters the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FingerPrintStateDelegate = eventHandler;
                // Storing the sink lets a remove find it by its delegate and lets Finalize
                // unadvise it by its cookie.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Exit in finally pairs with the Enter above, so the lock is released even when
                // Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first sink whose FingerPrintState delegate equals the given handler, drops it
        /// from the list and unadvises it; any later sink holding an equal delegate stays
        /// connected. A handler that was never added, or a call while nothing is subscribed,
        /// changes nothing.
        /// </summary>
        public void remove_FingerPrintState(_IFPAPICtrlEvents_FingerPrintStateEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null when nothing is subscribed, in which case there is nothing to search.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // count is the total over all event kinds and is read before any removal,
                    // which the last-sink test below relies on.
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        // The loop stops right after a removal, so the index shift caused by
                        // RemoveAt never affects the scan.
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Sinks made for the other ten events have this field null and are
                            // passed over.
                            if ((sh.m_FingerPrintStateDelegate != null))
                            {
                                // Delegate.Equals compares target and method, so a new delegate
                                // built from the same method on the same object matches the one
                                // that was added.
                                if ((sh.m_FingerPrintStateDelegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    // Example: with one FingerPrintState sink and one OnImageError
                                    // sink, count is 2, so this removal keeps the connection
                                    // point; a later removal of the other sink sees count 1 and
                                    // releases it. Both fields then return to their state before
                                    // the first add.
                                    if ((count <= 1))
                                    {
                                        // ReleaseComObject drops this wrapper's reference to the
                                        // connection point; nulling the field afterwards is what
                                        // makes the next add call Init again.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_FingerPrintState, except the handler lands in
        /// m_FeatureCallbackDelegate, so this sink forwards only FeatureCallback calls.
        /// </summary>
        public void add_FeatureCallback(_IFPAPICtrlEvents_FeatureCallbackEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FeatureCallbackDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same scan as remove_FingerPrintState, matching on m_FeatureCallbackDelegate; the
        /// last-sink test still counts sinks of every kind.
        /// </summary>
        public void remove_FeatureCallback(_IFPAPICtrlEvents_FeatureCallbackEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_FeatureCallbackDelegate != null))
                            {
                                if ((sh.m_FeatureCallbackDelegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    // count is the list size before RemoveAt, so a value of 1
                                    // means the list is now empty.
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds one more sink and COM connection, this time for TemplateCallback.
        /// </summary>
        public void add_TemplateCallback(_IFPAPICtrlEvents_TemplateCallbackEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_TemplateCallbackDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one TemplateCallback sink per call, the first whose delegate equals the
        /// handler.
        /// </summary>
        public void remove_TemplateCallback(_IFPAPICtrlEvents_TemplateCallbackEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_TemplateCallbackDelegate != null))
                            {
                                if ((sh.m_TemplateCallbackDelegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each add for a string-payload event also creates its own connection; nothing is shared
        /// between a handler here and one added for FingerPrintState.
        /// </summary>
        public void add_FingerPrintStateOfBae64(_IFPAPICtrlEvents_FingerPrintStateOfBae64EventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FingerPrintStateOfBae64Delegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matching is by Delegate.Equals on m_FingerPrintStateOfBae64Delegate; an equal handler
        /// added for a different event is not touched.
        /// </summary>
        public void remove_FingerPrintStateOfBae64(_IFPAPICtrlEvents_FingerPrintStateOfBae64EventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_FingerPrintStateOfBae64Delegate != null))
                            {
                                if ((sh.m_FingerPrintStateOfBae64Delegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern again: new sink, Advise, attach the delegate, store the sink, all under the
        /// lock.
        /// </summary>
        public void add_FeatureCallbackOfBae64(_IFPAPICtrlEvents_FeatureCallbackOfBae64EventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FeatureCallbackOfBae64Delegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Once this finds a match the loop breaks, so at most one sink is removed per call.
        /// </summary>
        public void remove_FeatureCallbackOfBae64(_IFPAPICtrlEvents_FeatureCallbackOfBae64EventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_FeatureCallbackOfBae64Delegate != null))
                            {
                                if ((sh.m_FeatureCallbackOfBae64Delegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a sink whose only delegate is the TemplateCallbackOfBae64 handler.
        /// </summary>
        public void add_TemplateCallbackOfBae64(_IFPAPICtrlEvents_TemplateCallbackOfBae64EventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_TemplateCallbackOfBae64Delegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// With the list null or no equal delegate present, this returns without touching the
        /// connection point.
        /// </summary>
        public void remove_TemplateCallbackOfBae64(_IFPAPICtrlEvents_TemplateCallbackOfBae64EventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_TemplateCallbackOfBae64Delegate != null))
                            {
                                if ((sh.m_TemplateCallbackOfBae64Delegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A handler added here must assign both out parameters on every call, since the sink
        /// passes the caller's ref arguments to it as out.
        /// </summary>
        public void add_TemplateComboCallBack(_IFPAPICtrlEvents_TemplateComboCallBackEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_TemplateComboCallBackDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same scan as the other removes, matching on m_TemplateComboCallBackDelegate.
        /// </summary>
        public void remove_TemplateComboCallBack(_IFPAPICtrlEvents_TemplateComboCallBackEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_TemplateComboCallBackDelegate != null))
                            {
                                if ((sh.m_TemplateComboCallBackDelegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Hex-payload events follow the same one-sink-per-handler pattern as the rest.
        /// </summary>
        public void add_FingerPrintStateOfHex(_IFPAPICtrlEvents_FingerPrintStateOfHexEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FingerPrintStateOfHexDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Releases the connection point only when this removal empties the shared list.
        /// </summary>
        public void remove_FingerPrintStateOfHex(_IFPAPICtrlEvents_FingerPrintStateOfHexEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_FingerPrintStateOfHexDelegate != null))
                            {
                                if ((sh.m_FingerPrintStateOfHexDelegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a sink whose only delegate is the FeatureCallbackOfHex handler.
        /// </summary>
        public void add_FeatureCallbackOfHex(_IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FeatureCallbackOfHexDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Equality here is Delegate.Equals, not reference identity, so an equivalent delegate
        /// built later still removes the sink.
        /// </summary>
        public void remove_FeatureCallbackOfHex(_IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_FeatureCallbackOfHexDelegate != null))
                            {
                                if ((sh.m_FeatureCallbackOfHexDelegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a sink whose only delegate is the TemplateCallbackOfHex handler.
        /// </summary>
        public void add_TemplateCallbackOfHex(_IFPAPICtrlEvents_TemplateCallbackOfHexEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_TemplateCallbackOfHexDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same scan as remove_FingerPrintState, matching on m_TemplateCallbackOfHexDelegate.
        /// </summary>
        public void remove_TemplateCallbackOfHex(_IFPAPICtrlEvents_TemplateCallbackOfHexEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_TemplateCallbackOfHexDelegate != null))
                            {
                                if ((sh.m_TemplateCallbackOfHexDelegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The last of the eleven add methods; like the others it reaches Init when no connection
        /// point is held.
        /// </summary>
        public void add_OnImageError(_IFPAPICtrlEvents_OnImageErrorEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IFPAPICtrlEvents_SinkHelper sinkHelper = new _IFPAPICtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_OnImageErrorDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// After this call removes the final sink of any kind, the provider holds no COM references
        /// apart from the container.
        /// </summary>
        public void remove_OnImageError(_IFPAPICtrlEvents_OnImageErrorEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (i < count); 
                        i = (i + 1))
                        {
                            _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if ((sh.m_OnImageErrorDelegate != null))
                            {
                                if ((sh.m_OnImageErrorDelegate.Equals(eventHandler)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast queries the COM object for IConnectionPointContainer and throws
        /// InvalidCastException if it does not support it. No connection point is looked up here;
        /// that waits for the first add.
        /// </summary>
        public _IFPAPICtrlEvents_EventProvider(object objInterface)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objInterface));
        }
        
        /// <summary>
        /// The events are implemented explicitly, so += and -= through an _IFPAPICtrlEvents_Event
        /// reference run the matching add_ and remove_ methods above.
        /// </summary>
        event _IFPAPICtrlEvents_FingerPrintStateEventHandler _IFPAPICtrlEvents_Event.FingerPrintState
        {
            add { this.add_FingerPrintState(value); }
            remove { this.remove_FingerPrintState(value); }
        }
        
        event _IFPAPICtrlEvents_FeatureCallbackEventHandler _IFPAPICtrlEvents_Event.FeatureCallback
        {
            add { this.add_FeatureCallback(value); }
            remove { this.remove_FeatureCallback(value); }
        }
        
        event _IFPAPICtrlEvents_TemplateCallbackEventHandler _IFPAPICtrlEvents_Event.TemplateCallback
        {
            add { this.add_TemplateCallback(value); }
            remove { this.remove_TemplateCallback(value); }
        }
        
        event _IFPAPICtrlEvents_FingerPrintStateOfBae64EventHandler _IFPAPICtrlEvents_Event.FingerPrintStateOfBae64
        {
            add { this.add_FingerPrintStateOfBae64(value); }
            remove { this.remove_FingerPrintStateOfBae64(value); }
        }
        
        event _IFPAPICtrlEvents_FeatureCallbackOfBae64EventHandler _IFPAPICtrlEvents_Event.FeatureCallbackOfBae64
        {
            add { this.add_FeatureCallbackOfBae64(value); }
            remove { this.remove_FeatureCallbackOfBae64(value); }
        }
        
        event _IFPAPICtrlEvents_TemplateCallbackOfBae64EventHandler _IFPAPICtrlEvents_Event.TemplateCallbackOfBae64
        {
            add { this.add_TemplateCallbackOfBae64(value); }
            remove { this.remove_TemplateCallbackOfBae64(value); }
        }
        
        event _IFPAPICtrlEvents_TemplateComboCallBackEventHandler _IFPAPICtrlEvents_Event.TemplateComboCallBack
        {
            add { this.add_TemplateComboCallBack(value); }
            remove { this.remove_TemplateComboCallBack(value); }
        }
        
        event _IFPAPICtrlEvents_FingerPrintStateOfHexEventHandler _IFPAPICtrlEvents_Event.FingerPrintStateOfHex
        {
            add { this.add_FingerPrintStateOfHex(value); }
            remove { this.remove_FingerPrintStateOfHex(value); }
        }
        
        event _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler _IFPAPICtrlEvents_Event.FeatureCallbackOfHex
        {
            add { this.add_FeatureCallbackOfHex(value); }
            remove { this.remove_FeatureCallbackOfHex(value); }
        }
        
        event _IFPAPICtrlEvents_TemplateCallbackOfHexEventHandler _IFPAPICtrlEvents_Event.TemplateCallbackOfHex
        {
            add { this.add_TemplateCallbackOfHex(value); }
            remove { this.remove_TemplateCallbackOfHex(value); }
        }
        
        /// <summary>
        /// As with the other ten events, each += creates a separate COM connection and each -=
        /// removes at most one.
        /// </summary>
        event _IFPAPICtrlEvents_OnImageErrorEventHandler _IFPAPICtrlEvents_Event.OnImageError
        {
            add { this.add_OnImageError(value); }
            remove { this.remove_OnImageError(value); }
        }
        
        /// <summary>
        /// Unadvises every sink still subscribed and releases the connection point, under the same
        /// lock as add and remove. With nothing subscribed it does nothing.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is created and cleared together with the connection point, so when this
                // is non-null the list exists too.
                if ((this.m_ConnectionPoint != null))
                {
                    // Unlike remove, this loop does not shrink the list; every sink is unadvised
                    // by its cookie and then the whole list is dropped at once.
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < count); 
                    i = (i + 1))
                    {
                        _IFPAPICtrlEvents_SinkHelper sh = ((_IFPAPICtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // An exception from Unadvise leaves the loop before the release below, and
                        // the finally still exits the lock.
                        this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    // With both fields null again a second call does nothing, and a later add
                    // reconnects through the container kept from the constructor.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Runs the same teardown as Finalize, then GC.SuppressFinalize asks the runtime not to run
        /// a finalizer for this object. Calling Dispose twice is harmless because the second
        /// teardown finds no connection point, and the provider still accepts new handlers
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
