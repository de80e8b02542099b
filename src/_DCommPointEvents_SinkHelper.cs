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
        public void StackerEmpty(short value)
        {
            // Each wrapper checks its own delegate, so a notice with no attached handler is
            // dropped without error instead of throwing a NullReferenceException back into the
            // device control.
            if (m_StackerEmptyDelegate != null) m_StackerEmptyDelegate(value);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.StautsUpdate() Event.
        /// </summary>
        public void StautsUpdate(short value)
        {
            // The StautsUpdate spelling must stay as it is, because this method implements the
            // member of that name on _DCommPointEvents.
            if (m_StautsUpdateDelegate != null) m_StautsUpdateDelegate(value);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.HopperOn() Event.
        /// </summary>
        public void HopperOn(short value)
        {
            if (m_HopperOnDelegate != null) m_HopperOnDelegate(value);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.CountEnd() Event.
        /// </summary>
        public void CountEnd(short value)
        {
            if (m_CountEndDelegate != null) m_CountEndDelegate(value);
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
        public void Alarm(short value)
        {
            if (m_AlarmDelegate != null) m_AlarmDelegate(value);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.LogReadProgress() Event.
        /// </summary>
        public void LogReadProgress(int first, int second, int third, int fourth)
        {
            // The four progress values go to the handler in the order received; the wrapper
            // neither checks nor converts them.
            if (m_LogReadProgressDelegate != null) m_LogReadProgressDelegate(first,second,third,fourth);
        }
        /// <summary>
        /// Event wrapper for _DCommPointEvents.CompleteMessage() Event.
        /// </summary>
        public void CompleteMessage(int first, int second)
        {
            // The field is read twice, once in the test and once in the call, so a handler cleared
            // on another thread between the two can still throw.
            if (m_CompleteMessageDelegate != null) m_CompleteMessageDelegate(first,second);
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
