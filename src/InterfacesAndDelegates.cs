/*
 * Declares the late-bound COM surface of a device control: a dispatch interface of device
 * commands, a source interface of device callbacks, the creatable CommPoint interface that joins
 * the command interface with the event interface, and one .NET delegate per callback. Calls on
 * CommPoint go through IDispatch by DispId. Callbacks arrive on _DCommPointEvents and reach
 * handlers attached through _DCommPointEvents_Event. Most commands take an lHandle plus a ref
 * lpMachineState that is sent in and copied back, and return an int result that the caller has to
 * inspect.
 */
namespace COMMPOINTLib {
    using System.Runtime.InteropServices;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Dispatch-only, so the runtime resolves every call by its DispId through IDispatch rather
    /// than by member position; changing a DispId makes the call reach a different member or fail,
    /// while reordering members changes nothing. FHidden keeps the interface out of type browsers.
    /// </summary>
    [ComImport]
    [Guid("773aeeb7-610b-4f52-af96-7564ccba9f06")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DCommPoint {
        /// <summary>
        /// InternalCall marks members with no managed body, and PreserveSig keeps the declared int
        /// as the call's return value.
        /// </summary>
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int OpenDevice([MarshalAs(UnmanagedType.BStr)] string bsCommPort, [In, Out] ref int lpMachineState);

        [DispId(35), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int CloseDevice(int lHandle, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig, DispId(36)]
        int StartTransaction(int lHandle, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig, DispId(37)]
        int DispPropaty();

        [DispId(38), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetStackerConfigs(int lHandle, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig, DispId(39)]
        int SetStackerConfig(int lHandle, int lConfigNo, [In, Out] ref int lpMachineState);

        [PreserveSig, DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        int SetBatchSize(int lHandle, [MarshalAs(UnmanagedType.Struct)] object lsaryBatchNum, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig, DispId(0x29)]
        int GetCounts(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [In, Out] ref int lpMachineState);

        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x2a)]
        int EndTransaction(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [In, Out] ref int lpMachineState);

        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x2b)]
        int CancelTransaction(int lHandle, [In, Out] ref int lpMachineState);

        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetEndTransCounts(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [In, Out] ref int lpMachineState);

        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetCancelCounts(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig, DispId(0x2e)]
        int StopCount(int lHandle, [In, Out] ref int lpMachineState);

        [PreserveSig, DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall)]
        int StartCount(int lHandle, [In, Out] ref int lpMachineState);

        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x30)]
        int IsHopperEmpty(int lHandle, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x31), PreserveSig]
        int IsSuspectEmpty(int lHandle, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig, DispId(50)]
        int IsRejectEmpty(int lHandle, [In, Out] ref int lpMachineState);

        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetCountingState(int lHandle, [In, Out] ref int lpMachineState);

        /// <summary>
        /// -551 is the standard stock DispId for DoClick; it returns void, so there is no status to
        /// check.
        /// </summary>
        [DispId(-551), MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig]
        void DoClick();

        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x34)]
        int CurrencyUpdate(int lHandle, [In, Out] ref int lpMachineState);

        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int OpenSubDevice([MarshalAs(UnmanagedType.BStr)] string bsCommPort, [In, Out] ref int lpMachineState);

        [PreserveSig, DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)]
        int CloseSubDevice(int lHandle, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x37), PreserveSig]
        int ResetDevice(int lHandle, [In, Out] ref int lpMachineState);

        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x38)]
        int GetTicketCount();

        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        bool GetTicketInfo(int lIndex, ref short sAvailable, ref int lSerialNumber,
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string bstrBarCode);
        
        [MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x3a), PreserveSig]
        int InitialFileRead([MarshalAs(UnmanagedType.BStr)] string pstrFileAddress);

        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x3b)]
        int GetCountsWithCorrect(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [In, Out] ref int lpMachineState);

        [DispId(60), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetSettingData(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryMachineSetting, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig, DispId(0x3d)]
        int GetCountsATM(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [In, Out] ref int lpMachineState);

        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetCountsTLR(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [In, Out] ref int lpMachineState);

        [PreserveSig, DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCountsUNFIT(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x40), PreserveSig]
        int GetRemainBatch(int lHandle, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDnmCount, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryDenomi, [MarshalAs(UnmanagedType.Struct)] ref object lpsaryBillKind, [In, Out] ref int lpMachineState);

        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetRemainStacker(int lHandle, [In, Out] ref int lpRemainStacker, [In, Out] ref int lpMachineState);

        [PreserveSig, DispId(0x42), MethodImpl(MethodImplOptions.InternalCall)]
        int ClearBatch(int lHandle, [In, Out] ref int lpMachineState);

        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall), 
            PreserveSig]
        void AboutBox();

        [PreserveSig, DispId(0x44), MethodImpl(MethodImplOptions.InternalCall)]
        int StartLogRead(int lHandle, [MarshalAs(UnmanagedType.BStr)] string logname, int tevent, [In, Out] ref int lpMachineState);

        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int StartLogReadByFile(int lHandle, [MarshalAs(UnmanagedType.BStr)] string filename, [MarshalAs(UnmanagedType.BStr)] string pattern, int tevent, [In, Out] ref int lpMachineState);

        [MethodImpl(MethodImplOptions.InternalCall), 
            DispId(0x48), PreserveSig]
        int SetCurrencyCode(int lHandle, [In, MarshalAs(UnmanagedType.BStr)] string strCurrencyCode, [In, Out] ref int lpMachineState);

        [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetDataFileCounts(int lHandle, int lType, ref int lCount, [In, Out] ref int lpMachineState);

        [DispId(0x4e), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int GetDataFileInfomation(int lHandle, int lType, int lFileNo, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strFileName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strFileDate, [In, Out] ref int lpMachineState);

        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int ResetLogRead(int lHandle, [In, Out] ref int lpMachineState);

        [DispId(80), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        int StartFileSearch(int lHandle, int lType, [In, Out] ref int lpMachineState);
    }

    /// <summary>
    /// Source interface the control calls back on. The event provider's sink is matched to these
    /// DispIds, so each one must equal the control's event numbering.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("083ee9c4-bcea-46db-a17c-85e964cb4e53"), 
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DCommPointEvents {
        [MethodImpl(MethodImplOptions.InternalCall), 
            DispId(1), PreserveSig]
        void StackerEmpty(short status);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        void StautsUpdate(short status);

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        void HopperOn(short status);

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        void CountEnd(short state);

        /// <summary>
        /// -601 is the standard stock DispId for a double-click event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), 
            DispId(-601), PreserveSig]
        void DblClick();

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        void Alarm(short error);

        /// <summary>
        /// All four counters are [In], so handlers cannot pass values back to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), 
            DispId(7), PreserveSig]
        void LogReadProgress([In] int lTotalCount, [In] int lRecvCount, [In] int lTotalSize, [In] int lRecvSize);

        /// <summary>
        /// Reports lMethodID and lErrorCode as two plain ints, with no handle.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall),
            PreserveSig]
        void CompleteMessage([In] int lMethodID, [In] int lErrorCode);
    }

    /// <summary>
    /// Interface through which a caller creates and holds the control: new CommPoint() makes a
    /// CommPointClass, which carries both the dispatch members and the events.
    /// </summary>
    [ComImport, Guid("773aeeb7-610b-4f52-af96-7564ccba9f06"), CoClass(typeof(CommPointClass))]
    public interface CommPoint : _DCommPoint, _DCommPointEvents_Event {
    }

    /// <summary>
    /// .NET event face of the source interface. The ComEventInterface attribute names the
    /// provider that the runtime creates, with the control handed in, when a handler is attached.
    /// </summary>
    [ComEventInterface(typeof(_DCommPointEvents), typeof(_DCommPointEvents_EventProvider)),
        TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DCommPointEvents_Event {
        /// <summary>
        /// Each event pairs with the same-named source method and uses a delegate with that
        /// method's parameter list.
        /// </summary>
        event _DCommPointEvents_StackerEmptyEventHandler StackerEmpty;

        event _DCommPointEvents_StautsUpdateEventHandler StautsUpdate;

        event _DCommPointEvents_HopperOnEventHandler HopperOn;

        event _DCommPointEvents_CountEndEventHandler CountEnd;

        event _DCommPointEvents_DblClickEventHandler DblClick;

        event _DCommPointEvents_AlarmEventHandler Alarm;

        event _DCommPointEvents_LogReadProgressEventHandler LogReadProgress;

        event _DCommPointEvents_CompleteMessageEventHandler CompleteMessage;
    }

    /// <summary>
    /// ComVisible(false) on each delegate keeps it from being exposed back to COM; a handler
    /// receives exactly the arguments the matching source method declares.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCommPointEvents_AlarmEventHandler(short error);

    [ComVisible(false)]
    public delegate void _DCommPointEvents_CompleteMessageEventHandler(int lMethodID, int lErrorCode);

    [ComVisible(false)]
    public delegate void _DCommPointEvents_CountEndEventHandler(short state);

    [ComVisible(false)]
    public delegate void _DCommPointEvents_DblClickEventHandler();

    [ComVisible(false)]
    public delegate void _DCommPointEvents_HopperOnEventHandler(short status);

    /// <summary>
    /// Four ints in the same order as the LogReadProgress source method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCommPointEvents_LogReadProgressEventHandler(int lTotalCount, int lRecvCount, int lTotalSize, int lRecvSize);

    [ComVisible(false)]
    public delegate void _DCommPointEvents_StackerEmptyEventHandler(short status);

    /// <summary>
    /// Carries the same single short as StautsUpdate in the source interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCommPointEvents_StautsUpdateEventHandler(short status);
}
