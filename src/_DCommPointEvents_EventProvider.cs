/*
 * Adapts the COM connection-point protocol to .NET events for the _DCommPointEvents source
 * interface. The provider is built around an object that must expose IConnectionPointContainer.
 * The first handler added to any of its eight events calls Init to look up the matching connection
 * point. Every add then creates a new _DCommPointEvents_SinkHelper, advises it on that point and
 * records its cookie in a shared list. Each remove accessor scans that list for the helper holding
 * the same delegate in its own slot, unadvises it, and releases the connection point once the list
 * empties. The finalizer, reached directly or through Dispose, unadvises whatever helpers remain.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace COMMPOINTLib
{
    internal sealed partial class _DCommPointEvents_EventProvider : COMMPOINTLib._DCommPointEvents_Event, System.IDisposable
    {
        /// <summary>
        /// COM source supplied to the constructor. Init asks it for the event connection point each
        /// time that point is null, so this field stays set for the object's whole life.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per added handler, in add order, shared by all eight events. It is set and
        /// cleared together with m_ConnectionPoint: null until the first add, and null again after
        /// the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for _DCommPointEvents; null means no sink is advised. Every Advise and
        /// Unadvise goes through it, and remove or the finalizer releases the RCW with
        /// ReleaseComObject.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only under the instance lock, from an add accessor, when m_ConnectionPoint is
        /// null. It resolves the connection point and starts a fresh empty helper list. If
        /// FindConnectionPoint fails, the COM error surfaces as an exception before either field
        /// changes, and the add accessor's finally still releases the lock.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;

            // Interface identifier of _DCommPointEvents, handed to FindConnectionPoint to choose
            // the event interface.
            System.Guid _g1 = typeof(COMMPOINTLib._DCommPointEvents).GUID;
            // _g1 is passed by ref because IConnectionPointContainer.FindConnectionPoint takes the
            // interface identifier by reference.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref _g1, out tmp);
            // Stored only after the lookup succeeds, so a failed lookup leaves the provider
            // unconnected and the next add tries again.
            this.m_ConnectionPoint = tmp;

            // A new list on every reconnection. After the last remove has nulled both fields, the
            // next add starts from an empty list, so no cookies from the released point are
            // carried over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Keeps the container and nothing more; no COM call is made until a handler is added.
        /// </summary>
        public _DCommPointEvents_EventProvider(object RCWConnectionPointContainer)
            : base()
        {
            // For a COM object this cast queries for IConnectionPointContainer and throws
            // InvalidCastException if it is not supported, so a bad source fails here rather than
            // at the first add.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(RCWConnectionPointContainer));
        }

        /// <summary>
        /// Each of the eight events follows this pattern, differing only in which delegate field of
        /// the helper it fills and compares.
        /// </summary>
        public event COMMPOINTLib._DCommPointEvents_StackerEmptyEventHandler StackerEmpty
        {
            add
            {
                // The lock on this serializes all adds, removes and the finalizer. They share
                // m_ConnectionPoint and m_aEventSinkHelpers, and a remove may release the point
                // another add is about to use.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Lazy connection: the first add, or the first add after every handler was
                    // removed, looks up the point again.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    // A separate sink per handler. Adding the same delegate twice therefore
                    // advises two sinks, and two removes are needed to undo it.
                    COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = new COMMPOINTLib._DCommPointEvents_SinkHelper();
                    int _Cookie = 0;
                    // If Advise throws, the helper is never added to the list, so nothing is left
                    // to unadvise. The connection point stays looked up with whatever helpers it
                    // already had.
                    this.m_ConnectionPoint.Advise(_SHelper, out _Cookie);
                    // The cookie is the only handle Unadvise accepts, so it must be kept on the
                    // helper for remove and the finalizer.
                    _SHelper.m_dwCookie = _Cookie;
                    // Only this event's slot is set here, and remove accessors match a helper by
                    // this slot alone.
                    _SHelper.m_StackerEmptyDelegate = value;
                    // Appended last, so list order is add order and the remove scan finds the
                    // oldest matching helper first.
                    this.m_aEventSinkHelpers.Add(_SHelper);
                }
                finally
                {
                    // Exit in finally keeps the lock balanced when Init, Advise or the list add
                    // throws.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removes one registration of value: the first helper whose StackerEmpty slot equals
            // it. A delegate that was never added, or a remove before any add, does nothing.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Null means nothing is advised, either before the first add or after the last
                    // remove.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        // n is read once. The loop leaves as soon as it removes an item, so the
                        // shrinking count never lets i run past the end.
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                // The cast holds because only add accessors put items in the list,
                                // and they add only _DCommPointEvents_SinkHelper instances.
                                COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Delegate Equals compares target and method, so a handler built
                                // again from the same method on the same object matches the one
                                // added earlier. Example: list [S1 with StackerEmpty h1, S2 with
                                // Alarm h2]; removing StackerEmpty h1 with n = 2 matches at i = 0.
                                if (((_SHelper.m_StackerEmptyDelegate != null)
                                            && ((_SHelper.m_StackerEmptyDelegate.Equals(value) == true))))
                                {
                                    // Taken out of the list before Unadvise, so if Unadvise
                                    // throws, the helper is already gone and the finalizer will
                                    // not try to unadvise it again.
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    // Unadvise with the helper's cookie tells the source to stop
                                    // calling that sink; other helpers keep their own cookies and
                                    // stay advised.
                                    this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                                    // n is the count before RemoveAt, so n <= 1 means the list is
                                    // now empty. Continuing the example: removing h1 leaves n = 2,
                                    // so the point stays; removing Alarm h2 next sees n = 1 and
                                    // drops the connection.
                                    if ((n <= 1))
                                    {
                                        // No helper is advised any more, so the connection point
                                        // RCW is released. Both fields go back to null, and the
                                        // next add must run Init again.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    // Stops after one match, so each remove undoes only one add.
                                    break;
                                }
                                // A helper for another event, or for a different delegate, is
                                // skipped.
                                i = (i + 1);
                            }
                            while ((i < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same add and remove pattern as StackerEmpty, using the helper's m_StautsUpdateDelegate
        /// slot.
        /// </summary>
        public event COMMPOINTLib._DCommPointEvents_StautsUpdateEventHandler StautsUpdate
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = new COMMPOINTLib._DCommPointEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SHelper, out _Cookie);
                    _SHelper.m_dwCookie = _Cookie;
                    _SHelper.m_StautsUpdateDelegate = value;
                    this.m_aEventSinkHelpers.Add(_SHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                if (((_SHelper.m_StautsUpdateDelegate != null)
                                            && ((_SHelper.m_StautsUpdateDelegate.Equals(value) == true))))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                                    // The list is shared, so when the last helper goes, whichever
                                    // event it served, the connection point is released for all
                                    // events.
                                    if ((n <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, keyed on m_HopperOnDelegate.
        /// </summary>
        public event COMMPOINTLib._DCommPointEvents_HopperOnEventHandler HopperOn
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = new COMMPOINTLib._DCommPointEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SHelper, out _Cookie);
                    _SHelper.m_dwCookie = _Cookie;
                    _SHelper.m_HopperOnDelegate = value;
                    this.m_aEventSinkHelpers.Add(_SHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                if (((_SHelper.m_HopperOnDelegate != null)
                                            && ((_SHelper.m_HopperOnDelegate.Equals(value) == true))))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                                    if ((n <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, keyed on m_CountEndDelegate.
        /// </summary>
        public event COMMPOINTLib._DCommPointEvents_CountEndEventHandler CountEnd
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = new COMMPOINTLib._DCommPointEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SHelper, out _Cookie);
                    _SHelper.m_dwCookie = _Cookie;
                    _SHelper.m_CountEndDelegate = value;
                    this.m_aEventSinkHelpers.Add(_SHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                if (((_SHelper.m_CountEndDelegate != null)
                                            && ((_SHelper.m_CountEndDelegate.Equals(value) == true))))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                                    if ((n <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, keyed on m_DblClickDelegate.
        /// </summary>
        public event COMMPOINTLib._DCommPointEvents_DblClickEventHandler DblClick
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = new COMMPOINTLib._DCommPointEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SHelper, out _Cookie);
                    _SHelper.m_dwCookie = _Cookie;
                    _SHelper.m_DblClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(_SHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                if (((_SHelper.m_DblClickDelegate != null)
                                            && ((_SHelper.m_DblClickDelegate.Equals(value) == true))))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                                    if ((n <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, keyed on m_AlarmDelegate.
        /// </summary>
        public event COMMPOINTLib._DCommPointEvents_AlarmEventHandler Alarm
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = new COMMPOINTLib._DCommPointEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SHelper, out _Cookie);
                    _SHelper.m_dwCookie = _Cookie;
                    _SHelper.m_AlarmDelegate = value;
                    this.m_aEventSinkHelpers.Add(_SHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                if (((_SHelper.m_AlarmDelegate != null)
                                            && ((_SHelper.m_AlarmDelegate.Equals(value) == true))))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                                    if ((n <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, keyed on m_LogReadProgressDelegate.
        /// </summary>
        public event COMMPOINTLib._DCommPointEvents_LogReadProgressEventHandler LogReadProgress
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = new COMMPOINTLib._DCommPointEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SHelper, out _Cookie);
                    _SHelper.m_dwCookie = _Cookie;
                    _SHelper.m_LogReadProgressDelegate = value;
                    this.m_aEventSinkHelpers.Add(_SHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                if (((_SHelper.m_LogReadProgressDelegate != null)
                                            && ((_SHelper.m_LogReadProgressDelegate.Equals(value) == true))))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                                    if ((n <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern, keyed on m_CompleteMessageDelegate.
        /// </summary>
        public event COMMPOINTLib._DCommPointEvents_CompleteMessageEventHandler CompleteMessage
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = new COMMPOINTLib._DCommPointEvents_SinkHelper();
                    int _Cookie = 0;
                    this.m_ConnectionPoint.Advise(_SHelper, out _Cookie);
                    _SHelper.m_dwCookie = _Cookie;
                    _SHelper.m_CompleteMessageDelegate = value;
                    this.m_aEventSinkHelpers.Add(_SHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                if (((_SHelper.m_CompleteMessageDelegate != null)
                                            && ((_SHelper.m_CompleteMessageDelegate.Equals(value) == true))))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                                    if ((n <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Disconnects every helper that is still advised and releases the connection point.
        /// Dispose runs it through Finalize; a finalizer must not throw, so a failure is dropped.
        /// </summary>
        ~_DCommPointEvents_EventProvider()
        {
            // Takes the same lock as the accessors, so an add or remove on another thread cannot
            // change the list while it is walked.
            System.Threading.Monitor.Enter(this);
            try
            {
                try
                {
                    // A null point means nothing is advised, so there is nothing to undo. The list
                    // is then null too and is not touched.
                    if ((this.m_ConnectionPoint != null))
                    {
                        // Every helper still in the list is advised, because remove takes a helper
                        // out of the list as soon as it unadvises it.
                        System.Int32 n = this.m_aEventSinkHelpers.Count;
                        System.Int32 i = 0;
                        while ((i < n))
                        {
                            COMMPOINTLib._DCommPointEvents_SinkHelper _SHelper = ((COMMPOINTLib._DCommPointEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // If one Unadvise throws, the catch below ends the walk, so later
                            // helpers and the ReleaseComObject call are skipped.
                            this.m_ConnectionPoint.Unadvise(_SHelper.m_dwCookie);
                            i = (i + 1);
                        }
                        // The fields are left as they are. Dispose calls SuppressFinalize after
                        // this body so the garbage collector does not run it again.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the finalizer body now rather than waiting for garbage collection, so every sink is
        /// detached at a known point.
        /// </summary>
        public void Dispose()
        {
            // Looks up Object.Finalize, which is protected, hence the NonPublic flag. Invoking
            // that virtual method on this dispatches to the ~_DCommPointEvents_EventProvider body
            // above.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Without this, the garbage collector would run the finalizer a second time after the
            // connection point was already released.
            System.GC.SuppressFinalize(this);
        }
    }
}
