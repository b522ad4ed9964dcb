/*
 * Bridges the COM event interface to the wrapper control: each incoming callback is packed into an
 * event-args object and handed to the parent, which raises the matching .NET event.
 */
namespace AxFKRealSvrLib
{
    using FKRealSvrLib;

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxFKRealSvrEventMulticaster : FKRealSvrLib._DFKRealSvrEvents
    {
        private AxFKRealSvr parent;

        public AxFKRealSvrEventMulticaster(AxFKRealSvr parent)
        {
            this.parent = parent;
        }

        public virtual void OnReceiveGLogData(string astrDeviceIP, int anDevicePort, int vnDeviceID, int anSEnrollNumber, int anVerifyMode, int anInOutMode, System.DateTime anLogDate, string astrSerialNo)
        {
            AxFKRealSvrLib._DFKRealSvrEvents_OnReceiveGLogDataEvent e = new AxFKRealSvrLib._DFKRealSvrEvents_OnReceiveGLogDataEvent(astrDeviceIP, anDevicePort, vnDeviceID, anSEnrollNumber, anVerifyMode, anInOutMode, anLogDate, astrSerialNo);
            // The parent is passed as sender, so handlers see the control rather than this
            // forwarding object.
            this.parent.RaiseOnReceiveGLogData(this.parent, e);
        }
    }
}
