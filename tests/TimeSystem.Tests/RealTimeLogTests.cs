/*
 * Checks that AxFKRealSvrEventMulticaster forwards a log record to the handlers on an AxFKRealSvr.
 * The handler must see that control as its sender, and every argument must land unchanged in the
 * matching field of the event object.
 */
using System;
using AxFKRealSvrLib;
using Xunit;

namespace TimeSystem.Tests
{
    /// <summary>The real-time log control: a record delivered to its event sink reaches its handlers.</summary>
    public class RealTimeLogTests
    {
        [Fact]
        public void RecordReachesHandlersWithTheControlAsSender()
        {
            var control = new AxFKRealSvr();
            object sender = null;
            _DFKRealSvrEvents_OnReceiveGLogDataEvent record = null;
            control.OnReceiveGLogData += (s, e) => { sender = s; record = e; };
            var logTime = new DateTime(2026, 12, 14, 8, 31, 5);

            // The multicaster is built around the control, so raising the record through it must
            // reach the handler attached above.
            new AxFKRealSvrEventMulticaster(control).OnReceiveGLogData("127.0.0.1", 5005, 3, 1001, 1, 0, logTime, "SN-3");

            Assert.Same(control, sender);
            Assert.Equal(new object[] { "127.0.0.1", 5005, 3, 1001, 1, 0, logTime, "SN-3" },
                new object[] { record.astrDeviceIP, record.anDevicePort, record.vnDeviceID, record.anSEnrollNumber, record.anVerifyMode, record.anInOutMode, record.anLogDate, record.astrSerialNo });
        }
    }
}
