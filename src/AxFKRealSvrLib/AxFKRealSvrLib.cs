/*
 * Hosts an ActiveX control in Windows Forms so .NET code can open and close a network port on it
 * and receive log records it reports. The host first attaches the control's interface to ocx, then
 * connects an event sink to it through a connection-point cookie. Incoming records are wrapped in
 * _DFKRealSvrEvents_OnReceiveGLogDataEvent objects and passed to subscribers of OnReceiveGLogData
 * through RaiseOnReceiveGLogData.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace AxFKRealSvrLib {
    [AxHost.ClsidAttribute("{738e9804-f178-4765-9482-7f69a5b89f6a}")]
    [DefaultEvent("OnReceiveGLogData")]
    [DesignTimeVisible(true)]
    public class AxFKRealSvr : System.Windows.Forms.AxHost {
        private FKRealSvrLib._DFKRealSvr ocx;
        private AxFKRealSvrEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;
        private _DFKRealSvrEvents_OnReceiveGLogDataEventHandler onReceiveGLogData;
        public AxFKRealSvr() : 
                base("738e9804-f178-4765-9482-7f69a5b89f6a") {
        }
        /// <summary>
        /// The Synchronized accessors lock on the instance, so handlers added or removed from
        /// different threads at the same moment are not lost.
        /// </summary>
        public event _DFKRealSvrEvents_OnReceiveGLogDataEventHandler OnReceiveGLogData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
this.onReceiveGLogData += value;
}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
this.onReceiveGLogData -= value;
}
        }
        public virtual int OpenNetwork(int anHostPort) {
            // ocx stays null until AttachInterfaces succeeds, and it also stays null if that cast
            // threw, because the exception is swallowed there. A call made before then throws
            // InvalidActiveXStateException rather than NullReferenceException.
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenNetwork", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenNetwork(anHostPort);
        }
        public virtual int CloseNetwork(int anHostPort) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseNetwork", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CloseNetwork(anHostPort);
        }
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxFKRealSvrEventMulticaster(this);
                // The cookie subscribes the multicaster to the control's _DFKRealSvrEvents
                // connection point. Any failure is swallowed, so the control still works but
                // raises no events.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(FKRealSvrLib._DFKRealSvrEvents));
            }
            catch (System.Exception ) {
            }
        }
        protected override void DetachSink() {
            try {
                // If CreateSink failed, cookie can be null, and this catch also absorbs that
                // error.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((FKRealSvrLib._DFKRealSvr)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        internal void RaiseOnReceiveGLogData(object sender, _DFKRealSvrEvents_OnReceiveGLogDataEvent e) {
            // With no subscribers the record is dropped.
            if ((this.onReceiveGLogData != null)) {
                this.onReceiveGLogData(sender, e);
            }
        }
    }
    /// <summary>
    /// Holds one received log record as public fields, filled once by the constructor.
    /// </summary>
    public class _DFKRealSvrEvents_OnReceiveGLogDataEvent {
        public string astrDeviceIP;
        public int anDevicePort;
        public int vnDeviceID;
        public int anSEnrollNumber;
        public int anVerifyMode;
        public int anInOutMode;
        public System.DateTime anLogDate;
        public string astrSerialNo;
        public _DFKRealSvrEvents_OnReceiveGLogDataEvent(string astrDeviceIP, int anDevicePort, int vnDeviceID, int anSEnrollNumber, int anVerifyMode, int anInOutMode, System.DateTime anLogDate, string astrSerialNo) {
            this.astrDeviceIP = astrDeviceIP;
            this.anDevicePort = anDevicePort;
            this.vnDeviceID = vnDeviceID;
            this.anSEnrollNumber = anSEnrollNumber;
            this.anVerifyMode = anVerifyMode;
            this.anInOutMode = anInOutMode;
            this.anLogDate = anLogDate;
            this.astrSerialNo = astrSerialNo;
        }
    }
    
    
    /// <summary>
    /// Signature that subscribers of OnReceiveGLogData must match.
    /// </summary>
    public delegate void _DFKRealSvrEvents_OnReceiveGLogDataEventHandler(object sender, _DFKRealSvrEvents_OnReceiveGLogDataEvent e);
}
