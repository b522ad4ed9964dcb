/*
 * Declares COM interop types for a component that opens and closes a network listener by port
 * number and raises an event for each received log record. Calls on the class are dispatched
 * through the COM object named by its GUID, and the event interface's single callback reaches .NET
 * code through the delegate type. The sink helper implements that callback interface and forwards
 * each call to one stored delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FKRealSvrLib
{
    /// <summary>
    /// ComSourceInterfaces takes a list of event interface names ending in two nulls, so the
    /// runtime exposes _DFKRealSvrEvents callbacks as the OnReceiveGLogData .NET event.
    /// </summary>
    [ComImport]
    [Guid("738E9804-F178-4765-9482-7F69A5B89F6A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("FKRealSvrLib._DFKRealSvrEvents\0\0")]
    public class FKRealSvrClass : _DFKRealSvr, FKRealSvr, _DFKRealSvrEvents_Event
    {
        /// <summary>
        /// With PreserveSig, the native int return is passed back to the caller unchanged instead
        /// of being converted into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int OpenNetwork(int anHostPort);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int CloseNetwork(int anHostPort);

        /// <summary>
        /// The runtime supplies the add and remove accessors for this extern event.
        /// </summary>
        public virtual extern event _DFKRealSvrEvents_OnReceiveGLogDataEventHandler OnReceiveGLogData;
    }

    [ComImport]
    [Guid("FB5C0D4D-E9DC-4DD3-92B3-3E102E2E6536")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DFKRealSvr
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        int OpenNetwork(int anHostPort);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        int CloseNetwork(int anHostPort);
    }

    [ComImport]
    [Guid("F69C18CB-29AA-48B4-8AF2-51FBE56987CC")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DFKRealSvrEvents
    {
        /// <summary>
        /// The COM source invokes this member by DispId 1, and both string arguments arrive as
        /// BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnReceiveGLogData([MarshalAs(UnmanagedType.BStr)] string astrDeviceIP, int anDevicePort, int vnDeviceID, int anSEnrollNumber, int anVerifyMode, int anInOutMode, DateTime anLogDate, [MarshalAs(UnmanagedType.BStr)] string astrSerialNo);
    }

    /// <summary>
    /// Matches the callback signature exactly, so the sink can pass its arguments straight through.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DFKRealSvrEvents_OnReceiveGLogDataEventHandler([MarshalAs(UnmanagedType.BStr)] string astrDeviceIP, int anDevicePort, int vnDeviceID, int anSEnrollNumber, int anVerifyMode, int anInOutMode, DateTime anLogDate, [MarshalAs(UnmanagedType.BStr)] string astrSerialNo);

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DFKRealSvrEvents_SinkHelper : _DFKRealSvrEvents
    {
        public _DFKRealSvrEvents_OnReceiveGLogDataEventHandler m_OnReceiveGLogDataDelegate;

        public int m_dwCookie;

        internal _DFKRealSvrEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnReceiveGLogDataDelegate = null;
        }

        public void OnReceiveGLogData( string astrDeviceIP, int anDevicePort, int vnDeviceID, int anSEnrollNumber, int anVerifyMode, int anInOutMode, DateTime anLogDate, string astrSerialNo)
        {
            // If no delegate is assigned, the callback returns without doing anything and the
            // record is dropped.
            if (m_OnReceiveGLogDataDelegate != null)
                m_OnReceiveGLogDataDelegate(astrDeviceIP, anDevicePort, vnDeviceID, anSEnrollNumber, anVerifyMode, anInOutMode, anLogDate, astrSerialNo);
        }
    }

}
