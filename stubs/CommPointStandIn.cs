// Stand-in for the counting control, not the control itself. The real control is a Windows COM
// ActiveX object that drives the machine on a serial port; neither exists on this machine. This
// class holds its connection point, fires its notices on request and answers the device members
// plainly, so that the library's event provider and sink helpers run for real. The example and
// the tests compile this file in; the library does not.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace COMMPOINTLib
{
    public sealed class CommPointStandIn : CommPoint, IConnectionPointContainer, IConnectionPoint, IDisposable
    {
        private readonly Dictionary<int, _DCommPointEvents> m_Sinks = new Dictionary<int, _DCommPointEvents>();
        private int m_LastCookie;
        private int m_LastHandle;
        private _DCommPointEvents_Event m_Provider;

        /// <summary>
        /// Number of sinks advised on the connection point.
        /// </summary>
        public int SinkCount { get { return m_Sinks.Count; } }

        /// <summary>
        /// Sends a notice to every advised sink, as the control fires an event.
        /// </summary>
        public void Raise(Action<_DCommPointEvents> notice)
        {
            foreach (_DCommPointEvents sink in m_Sinks.Values.ToList()) notice(sink);
        }

        /// <summary>
        /// Disposes the event provider, as the runtime does when the control is released.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)m_Provider)?.Dispose();
        }

        /// <summary>
        /// The provider is made once, from the ComEventInterface attribute, with this object as
        /// the container: what the runtime does for the real control on the first attach.
        /// </summary>
        private _DCommPointEvents_Event Provider
        {
            get
            {
                if (m_Provider == null)
                {
                    ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
                        typeof(_DCommPointEvents_Event), typeof(ComEventInterfaceAttribute));
                    m_Provider = (_DCommPointEvents_Event)Activator.CreateInstance(events.EventProvider, this);
                }
                return m_Provider;
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DCommPointEvents).GUID) throw new COMException("No such connection point", unchecked((int)0x80040200));
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_LastCookie;
            // The cast throws InvalidCastException for a sink that does not implement
            // _DCommPointEvents, whereas the IConnectionPoint contract has Advise fail with
            // CONNECT_E_CANNOTCONNECT.
            m_Sinks.Add(pdwCookie, (_DCommPointEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // A cookie that is not held is passed over silently here, whereas the IConnectionPoint
            // contract has Unadvise fail with CONNECT_E_NOCONNECTION.
            m_Sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }

        public event _DCommPointEvents_StackerEmptyEventHandler StackerEmpty { add { Provider.StackerEmpty += value; } remove { Provider.StackerEmpty -= value; } }
        public event _DCommPointEvents_StautsUpdateEventHandler StautsUpdate { add { Provider.StautsUpdate += value; } remove { Provider.StautsUpdate -= value; } }
        public event _DCommPointEvents_HopperOnEventHandler HopperOn { add { Provider.HopperOn += value; } remove { Provider.HopperOn -= value; } }
        public event _DCommPointEvents_CountEndEventHandler CountEnd { add { Provider.CountEnd += value; } remove { Provider.CountEnd -= value; } }
        public event _DCommPointEvents_DblClickEventHandler DblClick { add { Provider.DblClick += value; } remove { Provider.DblClick -= value; } }
        public event _DCommPointEvents_AlarmEventHandler Alarm { add { Provider.Alarm += value; } remove { Provider.Alarm -= value; } }
        public event _DCommPointEvents_LogReadProgressEventHandler LogReadProgress { add { Provider.LogReadProgress += value; } remove { Provider.LogReadProgress -= value; } }
        public event _DCommPointEvents_CompleteMessageEventHandler CompleteMessage { add { Provider.CompleteMessage += value; } remove { Provider.CompleteMessage -= value; } }

        // Device members: no machine stands behind them, so each answers 0, and the two opens a
        // new handle.
        public int OpenDevice(string bsCommPort, ref int lpMachineState) { return ++m_LastHandle; }
        public int OpenSubDevice(string bsCommPort, ref int lpMachineState) { return ++m_LastHandle; }
        public int CloseDevice(int lHandle, ref int lpMachineState) { return 0; }
        public int StartTransaction(int lHandle, ref int lpMachineState) { return 0; }
        public int DispPropaty() { return 0; }
        public int GetStackerConfigs(int lHandle, ref int lpMachineState) { return 0; }
        public int SetStackerConfig(int lHandle, int lConfigNo, ref int lpMachineState) { return 0; }
        public int SetBatchSize(int lHandle, object lsaryBatchNum, ref int lpMachineState) { return 0; }
        public int GetCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) { return 0; }
        public int EndTransaction(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) { return 0; }
        public int CancelTransaction(int lHandle, ref int lpMachineState) { return 0; }
        public int GetEndTransCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) { return 0; }
        public int GetCancelCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) { return 0; }
        public int StopCount(int lHandle, ref int lpMachineState) { return 0; }
        public int StartCount(int lHandle, ref int lpMachineState) { return 0; }
        public int IsHopperEmpty(int lHandle, ref int lpMachineState) { return 0; }
        public int IsSuspectEmpty(int lHandle, ref int lpMachineState) { return 0; }
        public int IsRejectEmpty(int lHandle, ref int lpMachineState) { return 0; }
        public int GetCountingState(int lHandle, ref int lpMachineState) { return 0; }
        public void DoClick() { }
        public int CurrencyUpdate(int lHandle, ref int lpMachineState) { return 0; }
        public int CloseSubDevice(int lHandle, ref int lpMachineState) { return 0; }
        public int ResetDevice(int lHandle, ref int lpMachineState) { return 0; }
        public int GetTicketCount() { return 0; }
        public bool GetTicketInfo(int lIndex, ref short sAvailable, ref int lSerialNumber, ref string bstrBarCode) { return false; }
        public int InitialFileRead(string pstrFileAddress) { return 0; }
        public int GetCountsWithCorrect(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) { return 0; }
        public int GetSettingData(int lHandle, ref object lpsaryMachineSetting, ref int lpMachineState) { return 0; }
        public int GetCountsATM(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) { return 0; }
        public int GetCountsTLR(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) { return 0; }
        public int GetCountsUNFIT(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) { return 0; }
        public int GetRemainBatch(int lHandle, ref object lpsaryDnmCount, ref object lpsaryDenomi, ref object lpsaryBillKind, ref int lpMachineState) { return 0; }
        public int GetRemainStacker(int lHandle, ref int lpRemainStacker, ref int lpMachineState) { return 0; }
        public int ClearBatch(int lHandle, ref int lpMachineState) { return 0; }
        public void AboutBox() { }
        public int StartLogRead(int lHandle, string logname, int tevent, ref int lpMachineState) { return 0; }
        public int StartLogReadByFile(int lHandle, string filename, string pattern, int tevent, ref int lpMachineState) { return 0; }
        public int SetCurrencyCode(int lHandle, string strCurrencyCode, ref int lpMachineState) { return 0; }
        public int GetDataFileCounts(int lHandle, int lType, ref int lCount, ref int lpMachineState) { return 0; }
        public int GetDataFileInfomation(int lHandle, int lType, int lFileNo, ref string strFileName, ref string strFileDate, ref int lpMachineState) { return 0; }
        public int ResetLogRead(int lHandle, ref int lpMachineState) { return 0; }
        public int StartFileSearch(int lHandle, int lType, ref int lpMachineState) { return 0; }
    }
}
