namespace COMMPOINTLib
{
    /// <summary>
    /// Source interface _DCommPointEvents description.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DCommPointEvents_SinkHelper : _DCommPointEvents
    {
        /// <summary>
        /// _DCommPointEvents_StackerEmptyEventHandler Delegate.
        /// </summary>
        public _DCommPointEvents_StackerEmptyEventHandler m_StackerEmptyDelegate = null;
        /// <summary>
        /// _DCommPointEvents_StautsUpdateEventHandler Delegate.
        /// </summary>
        public _DCommPointEvents_StautsUpdateEventHandler m_StautsUpdateDelegate = null;
        /// <summary>
        /// _DCommPointEvents_HopperOnEventHandler Delegate.
        /// </summary>
        public _DCommPointEvents_HopperOnEventHandler m_HopperOnDelegate = null;
        /// <summary>
        /// _DCommPointEvents_CountEndEventHandler Delegate.
        /// </summary>
        public _DCommPointEvents_CountEndEventHandler m_CountEndDelegate = null;
        /// <summary>
        /// _DCommPointEvents_DblClickEventHandler Delegate.
        /// </summary>
        public _DCommPointEvents_DblClickEventHandler m_DblClickDelegate = null;
        /// <summary>
        /// _DCommPointEvents_AlarmEventHandler Delegate.
        /// </summary>
        public _DCommPointEvents_AlarmEventHandler m_AlarmDelegate = null;
        /// <summary>
        /// _DCommPointEvents_LogReadProgressEventHandler Delegate.
        /// </summary>
        public _DCommPointEvents_LogReadProgressEventHandler m_LogReadProgressDelegate = null;
        /// <summary>
        /// _DCommPointEvents_CompleteMessageEventHandler Delegate.
        /// </summary>
        public _DCommPointEvents_CompleteMessageEventHandler m_CompleteMessageDelegate = null;
        /// <summary>
        /// Cookie member variable.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Event wrapper for _DCommPointEvents.StackerEmpty() Event.
        /// </summary>
        public void StackerEmpty(short status)
        {
            // Each wrapper checks its own delegate, so a notice with no attached handler is
            // dropped without error instead of throwing a NullReferenceException back into the
            // device control.
            if (m_StackerEmptyDelegate != null) m_StackerEmptyDelegate(status);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.StautsUpdate() Event.
        /// </summary>
        public void StautsUpdate(short status)
        {
            // The StautsUpdate spelling must stay as it is, because this method implements the
            // member of that name on _DCommPointEvents.
            if (m_StautsUpdateDelegate != null) m_StautsUpdateDelegate(status);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.HopperOn() Event.
        /// </summary>
        public void HopperOn(short status)
        {
            if (m_HopperOnDelegate != null) m_HopperOnDelegate(status);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.CountEnd() Event.
        /// </summary>
        public void CountEnd(short state)
        {
            if (m_CountEndDelegate != null) m_CountEndDelegate(state);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.DblClick() Event.
        /// </summary>
        public void DblClick()
        {
            // The double click notice carries no arguments, so the handler is called with none;
            // every other wrapper passes its values through unchanged.
            if (m_DblClickDelegate != null) m_DblClickDelegate();
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.Alarm() Event.
        /// </summary>
        public void Alarm(short error)
        {
            if (m_AlarmDelegate != null) m_AlarmDelegate(error);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.LogReadProgress() Event.
        /// </summary>
        public void LogReadProgress(int lTotalCount, int lRecvCount, int lTotalSize, int lRecvSize)
        {
            // The four progress values go to the handler in the order received; the wrapper
            // neither checks nor converts them.
            if (m_LogReadProgressDelegate != null) m_LogReadProgressDelegate(lTotalCount,lRecvCount,lTotalSize,lRecvSize);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.CompleteMessage() Event.
        /// </summary>
        public void CompleteMessage(int lMethodID, int lErrorCode)
        {
            // The field is read twice, once in the test and once in the call, so a handler cleared
            // on another thread between the two can still throw.
            if (m_CompleteMessageDelegate != null) m_CompleteMessageDelegate(lMethodID,lErrorCode);
        }
        /// <summary>
        /// Internal, so only code in this assembly can build a sink; every handler and the cookie
        /// start cleared until that code attaches them.
        /// </summary>
        internal _DCommPointEvents_SinkHelper()
        {
            // Zero marks a sink that holds no connection cookie yet; the value set once the sink
            // is connected is what must be handed back to disconnect it.
            m_dwCookie = 0;
            m_StackerEmptyDelegate = null;
            m_StautsUpdateDelegate = null;
            m_HopperOnDelegate = null;
            m_CountEndDelegate = null;
            m_DblClickDelegate = null;
            m_AlarmDelegate = null;
            m_LogReadProgressDelegate = null;
            m_CompleteMessageDelegate = null;
        }
    }
}
