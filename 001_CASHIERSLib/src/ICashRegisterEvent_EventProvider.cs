/*
 * Exposes the events of a COM component as .NET events by connecting sink objects to one of the
 * component's connection points. Each added handler gets its own sink helper, which is advised on
 * the connection point, and the returned cookie is stored in that sink so that removing the
 * handler can unadvise exactly that subscription. Init looks up the connection point lazily on the
 * first add, and it is released once the last sink is removed; a later add then looks it up again.
 * Every add and remove accessor, and Release, locks on the provider instance and shares the
 * connection point and sink list. Dispose, or the finalizer, unadvises whatever sinks remain.
 */
namespace CASHIERSLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// EventProvider for COM Event Interface ICashRegisterEvent_Event
    /// </summary>
    internal sealed partial class ICashRegisterEvent_EventProvider : ICashRegisterEvent_Event, IDisposable {
        
        /// <summary>
        /// The container is held through a weak reference, so this provider does not keep the
        /// component alive by itself. Its Target is read only in Init, which runs on the first add
        /// after construction and on the first add after all sinks were removed.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds the sink helpers currently advised, in the order their handlers were added across
        /// all events. It is null until Init runs and is set back to null together with the
        /// connection point, so the two fields are either both null or both set.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no sinks are advised. Each add accessor tests this field to decide whether
        /// Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty sink list.
        /// Callers hold the lock and call it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            // The sixteen bytes form the interface identifier that FindConnectionPoint is asked
            // for. The container returns the matching connection point through pCP.
            System.Guid _uuid = new System.Guid(new byte[] {
                        93,
                        64,
                        161,
                        66,
                        230,
                        120,
                        17,
                        72,
                        157,
                        94,
                        223,
                        200,
                        104,
                        255,
                        88,
                        177});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref _uuid, out pCP);
            // The fields are assigned only after FindConnectionPoint returns. If the lookup
            // throws, both fields stay null and the next add tries Init again.
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // The list starts empty because sinks from any earlier connection were all unadvised
            // when the fields were last cleared.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Adding a handler always creates a new sink and subscription, even when the same delegate
        /// is already added. Adding it twice advises two sinks with two cookies, and each remove
        /// takes out only one of them.
        /// </summary>
        public event ICashRegisterEvent_ProductSoldEventHandler ProductSold {
            add {
                lock (this) {
                    // Connects lazily on the first handler. After the last handler was removed
                    // both fields are null again, so this test also reconnects.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    // Advise runs before the sink joins the list. If Advise throws, the handler is
                    // not registered, and the list only ever holds sinks that have a cookie.
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    // The cookie is kept in the sink because Unadvise needs it to end this one
                    // subscription.
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_ProductSoldDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            // Walks the list from the front and unadvises the first sink whose ProductSold field
            // equals the handler. Delegates with the same target and method compare equal, so a
            // handler built anew from the same method still matches.
            remove {
                lock (this) {
                    // The list is null when no handler was ever added or the last one was removed,
                    // and the remove then does nothing.
                    if ((m_aEventSinkHelpers != null)) {
                        // count is read before RemoveAt, so it includes the matched sink. With
                        // count 1, the list is empty after the removal.
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Sinks added for other events have null in this field and are
                            // skipped. As a result, a null value never matches, and removing null
                            // changes nothing.
                            if (((sink.m_ProductSoldDelegate != null) 
                                        && sink.m_ProductSoldDelegate.Equals(value))) {
                                // RemoveAt shifts later items down, and the loop breaks right
                                // after, so the stale count is never used to index past the end.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // Example: with two handlers added, the first remove sees count 2
                                // and keeps the connection point. The second remove sees count 1
                                // and clears both fields.
                                if ((count == 1)) {
                                    // Once no sink is advised, the wrapper for the connection
                                    // point is released rather than left for the garbage
                                    // collector. A connection point that is a managed object
                                    // has no wrapper to release.
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same add and remove steps as ProductSold, keyed on m_GetProductDelegate.
        /// Each event keeps its own field in the shared sink type, while all events share one list
        /// and one connection point.
        /// </summary>
        public event ICashRegisterEvent_GetProductEventHandler GetProduct {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_GetProductDelegate = value;
                    // Sinks for every event go into the same list. The count that decides when to
                    // release the connection point therefore includes handlers of all events.
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Only the GetProduct field is compared. A GetProduct handler and a
                            // Total handler that wrap the same method sit in separate sinks and
                            // are removed independently.
                            if (((sink.m_GetProductDelegate != null) 
                                        && sink.m_GetProductDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // Example: one GetProduct handler and one ProductSold handler give
                                // count 2. Removing the GetProduct handler therefore keeps the
                                // connection point for ProductSold.
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same scheme, storing the handler in m_TotalDelegate of its own sink.
        /// </summary>
        public event ICashRegisterEvent_TotalEventHandler Total {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_TotalDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_TotalDelegate != null) 
                                        && sink.m_TotalDelegate.Equals(value))) {
                                // The list entry is removed before Unadvise is called. If Unadvise
                                // throws, the sink is already gone from the list and the exception
                                // reaches whoever removed the handler.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same add and remove scheme, keyed on m_DiscountDelegate.
        /// </summary>
        public event ICashRegisterEvent_DiscountEventHandler Discount {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_DiscountDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_DiscountDelegate != null) 
                                        && sink.m_DiscountDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // After this block m_ConnectionPoint is null, so a later add for
                                // Discount, or for any other event, goes through Init again.
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same scheme, keyed on m_CommunicationOnDelegate.
        /// </summary>
        public event ICashRegisterEvent_CommunicationOnEventHandler CommunicationOn {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_CommunicationOnDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Equals on a multicast delegate compares its whole invocation list.
                            // Removing a single handler therefore does not match a sink that was
                            // added with a combined delegate.
                            if (((sink.m_CommunicationOnDelegate != null) 
                                        && sink.m_CommunicationOnDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same scheme, keyed on m_CommunicationOffDelegate.
        /// </summary>
        public event ICashRegisterEvent_CommunicationOffEventHandler CommunicationOff {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_CommunicationOffDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Only the first match is removed. Example: the same handler added
                            // three times leaves two sinks advised after one remove.
                            if (((sink.m_CommunicationOffDelegate != null) 
                                        && sink.m_CommunicationOffDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same scheme, keyed on m_OpenReceiptDelegate.
        /// </summary>
        public event ICashRegisterEvent_OpenReceiptEventHandler OpenReceipt {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    // The handler is stored on the same sink object that was just advised, so the
                    // sink the connection point holds is the one carrying it.
                    pSink.m_OpenReceiptDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            // A sink matches here only through its OpenReceipt field. A sink for
                            // another event is never taken out by an OpenReceipt remove, even with
                            // an equal delegate.
                            if (((sink.m_OpenReceiptDelegate != null) 
                                        && sink.m_OpenReceiptDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same scheme, keyed on m_CancelReceiptDelegate.
        /// </summary>
        public event ICashRegisterEvent_CancelReceiptEventHandler CancelReceipt {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_CancelReceiptDelegate = value;
                    // The list is shared across events, so a sink's position reflects the order of
                    // adds over all events, not per event.
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_CancelReceiptDelegate != null) 
                                        && sink.m_CancelReceiptDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same scheme, keyed on m_SubtotalDelegate.
        /// </summary>
        public event ICashRegisterEvent_SubtotalEventHandler Subtotal {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_SubtotalDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    // No lookup happens on remove. When the list is null the connection point is
                    // null too, so nothing is unadvised.
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_SubtotalDelegate != null) 
                                        && sink.m_SubtotalDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same scheme, keyed on m_NewClientDelegate.
        /// </summary>
        public event ICashRegisterEvent_NewClientEventHandler NewClient {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_NewClientDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_NewClientDelegate != null) 
                                        && sink.m_NewClientDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie saved at add time. Only this sink's
                                // subscription ends, even when other sinks hold the same handler.
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same scheme, keyed on m_FunctionKeyPressedDelegate.
        /// </summary>
        public event ICashRegisterEvent_FunctionKeyPressedEventHandler FunctionKeyPressed {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ICashRegisterEvent_SinkHelper pSink = new ICashRegisterEvent_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(((object)(pSink)), out dwCookie);
                    pSink.m_dwCookie = dwCookie;
                    pSink.m_FunctionKeyPressedDelegate = value;
                    m_aEventSinkHelpers.Add(((object)(pSink)));
                }
            }
            remove {
                lock (this) {
                    if ((m_aEventSinkHelpers != null)) {
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_FunctionKeyPressedDelegate != null) 
                                        && sink.m_FunctionKeyPressedDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // count 1 here means the list held only this sink before the
                                // removal, whichever events the earlier handlers belonged to.
                                if ((count == 1)) {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    }
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast requires the container to implement IConnectionPointContainer. No connection is
        /// made here, only on the first add. Passing false makes this a short weak reference, which
        /// stops tracking the object once it is queued for finalization.
        /// </summary>
        public ICashRegisterEvent_EventProvider(object container) {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Unadvises every sink still advised and releases the connection point. Runs from
        /// Dispose, or from the finalizer when Dispose was never called. Errors are ignored: the
        /// component may already be gone.
        /// </summary>
        private void Release() {
            // Takes the same lock as the accessors, so cleanup does not interleave with an add or
            // remove on another thread.
            lock (this) {
                try {
                    // A null connection point means nothing is advised: no handler was added, the
                    // last one was removed, or cleanup already ran. A second call therefore does
                    // nothing.
                    if ((m_ConnectionPoint != null)) {
                        // Unlike the remove accessors, this loop removes no items. It unadvises
                        // each cookie in list order and then drops the whole list at once.
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
                        ; (index < count); index = (index + 1)) {
                            ICashRegisterEvent_SinkHelper sink = ((ICashRegisterEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        }
                        if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
                catch (System.Exception ) {
                }
            }
        }
        
        /// <summary>
        /// Reaches Release only when Dispose was not called first. Release reads only the stored
        /// connection point and sinks, never the weakly held container.
        /// </summary>
        ~ICashRegisterEvent_EventProvider() {
            Release();
        }
        
        /// <summary>
        /// Runs the cleanup now, then suppresses finalization so the same cleanup does not run
        /// again on the finalizer thread.
        /// </summary>
        public void Dispose() {
            Release();
            System.GC.SuppressFinalize(this);
        }
    }
}
