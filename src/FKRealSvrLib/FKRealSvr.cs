using System.Runtime.InteropServices;

namespace FKRealSvrLib
{
    /// <summary>
    /// The coclass interface of FKRealSvrClass: its methods and its event.
    /// </summary>
    [ComImport]
    [Guid("FB5C0D4D-E9DC-4DD3-92B3-3E102E2E6536")]
    [CoClass(typeof(FKRealSvrClass))]
    public interface FKRealSvr : _DFKRealSvr, _DFKRealSvrEvents_Event
    {
    }

    /// <summary>
    /// The event interface of the _DFKRealSvrEvents source interface, served by
    /// _DFKRealSvrEvents_EventProvider.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DFKRealSvrEvents), typeof(_DFKRealSvrEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DFKRealSvrEvents_Event
    {
        event _DFKRealSvrEvents_OnReceiveGLogDataEventHandler OnReceiveGLogData;
    }

    internal sealed partial class _DFKRealSvrEvents_EventProvider
    {
        event _DFKRealSvrEvents_OnReceiveGLogDataEventHandler _DFKRealSvrEvents_Event.OnReceiveGLogData
        {
            add { add_OnReceiveGLogData(value); }
            remove { remove_OnReceiveGLogData(value); }
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    return;
                foreach (_DFKRealSvrEvents_SinkHelper EventSinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
