/*
 * Drives terminals through DeviceOperation loaded with the TerminalDrive driver. It covers
 * connecting by network, USB and serial line, device settings and clock, users and enrolment data,
 * general and management logs, and pass times and groups. Calls return 1 on success and a negative
 * value on failure, and a Get loop returns 0 once no records are left. Connect calls hand back
 * positive handles that every later call takes. Records come one per Get call, in order, and only
 * after the matching Load or Read call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TimeSystem.DriveClass;
using Xunit;

namespace TimeSystem.Tests
{
    /// <summary>Terminals through DeviceOperation and TerminalDrive, on the terminal stand-in.</summary>
    public class TerminalTests
    {
        /// <summary>
        /// xUnit constructs the class anew for each test, so every test gets its own
        /// DeviceOperation.
        /// </summary>
        readonly DeviceOperation device = new DeviceOperation("TerminalDrive");

        [Fact]
        public void ConnectByNetUsbAndSerialThenDisconnect()
        {
            int net = device.ConnectNet(1, "127.0.0.1", 5005, 3000, 0, 0, 0);
            int usb = device.ConnectUSB(2, 0);
            int serial = device.ConnectComm(3, 1, 115200, "", 0, 0, 1000);
            Assert.All(new[] { net, usb, serial }, h => Assert.True(h > 0));
            // Each connection gets its own handle even while all three are open at once.
            Assert.Equal(3, new HashSet<int>(new[] { net, usb, serial }).Count);
            device.DisConnect(net);
            int value = 0;
            // A disconnected handle is rejected, while the handles still open stay usable.
            Assert.True(device.GetDeviceInfo(net, 2, ref value) < 0);
            Assert.Equal(1, device.GetDeviceInfo(usb, 2, ref value));
            Assert.Equal(2, value);
            device.DisConnect(usb);
            device.DisConnect(serial);
            // Machine number 0 is refused and yields no valid handle.
            Assert.True(device.ConnectUSB(0, 0) <= 0);
        }

        [Fact]
        public void DeviceInfoStatusAndClock()
        {
            int h = device.ConnectUSB(4, 0);
            int value = 0;
            // The setting and the clock change below are both written to the management log, which
            // LoadSuperLogData then delivers in that order.
            Assert.Equal(1, device.SetDeviceInfo(h, 15, 1));
            Assert.Equal(1, device.GetDeviceInfo(h, 15, ref value));
            Assert.Equal(1, value);
            Assert.Equal(1, device.EnableDevice(h, 0));
            Assert.Equal(1, device.PowerOffDevice(h));
            Assert.Equal(1, device.PowerOnAllDevice(h));

            var clock = new DateTime(2026, 12, 14, 8, 0, 0);
            Assert.Equal(1, device.SetDeviceTime(h, clock));
            Assert.Equal(1, device.LoadSuperLogData(h, 0));
            int s = 0, g = 0, manipulation = 0, backup = 0;
            DateTime when = DateTime.MinValue;
            Assert.Equal(1, device.GetSuperLogData(h, ref s, ref g, ref manipulation, ref backup, ref when)); // the setting
            Assert.Equal(1, device.GetSuperLogData(h, ref s, ref g, ref manipulation, ref backup, ref when)); // the clock
            // The logged time must fall within one minute after the clock that was set.
            Assert.InRange(when, clock, clock.AddMinutes(1));
            Assert.Equal(1, device.GetDeviceStatus(h, 4, ref value));
            Assert.Equal(2, value);
            string serial = "";
            Assert.Equal(1, device.GetProductData(h, (int)ProductDataIndex.PRODUCT_SERIALNUMBER, ref serial));
            Assert.Equal("SIM00000004", serial);
            // An unknown status index fails with a negative result.
            Assert.True(device.GetDeviceStatus(h, 99, ref value) < 0);
            device.DisConnect(h);
        }

        [Fact]
        public void UsersAndEnrollData()
        {
            int h = device.ConnectNet(5, "127.0.0.1", 5005, 3000, 0, 0, 0);
            var fingerprint = new byte[1680];
            // A fixed seed makes the 1680-byte template the same on every run, so the read-back
            // comparison is repeatable.
            new Random(5).NextBytes(fingerprint);
            Assert.Equal(1, device.PutEnrollData(h, 1001, 0, 0, fingerprint, 0));
            Assert.Equal(1, device.PutEnrollData(h, 1002, 10, 1, new byte[1680], 4321));
            int privilege = 0, password = 0, enroll = 0, backup = 0, enable = 0;
            Assert.True(device.GetEnrollData(h, 1001, 0, ref privilege, new byte[1680], ref password) < 0); // not saved yet
            // SaveEnrollData commits the staged enrolments, making them visible to ReadAllUserID
            // and GetEnrollData.
            Assert.Equal(1, device.SaveEnrollData(h));

            Assert.Equal(1, device.ReadAllUserID(h));
            // After ReadAllUserID, GetAllUserID returns one user per call and ends with a result
            // other than 1; the expected order is 1001 then 1002.
            var users = new List<int>();
            while (device.GetAllUserID(h, ref enroll, ref backup, ref privilege, ref enable) == 1) users.Add(enroll);
            Assert.Equal(new[] { 1001, 1002 }, users);

            var read = new byte[1680];
            Assert.Equal(1, device.GetEnrollData(h, 1001, 0, ref privilege, read, ref password));
            Assert.Equal(fingerprint, read);
            // The entry put under backup number 10 returns the password 4321 and privilege 1 given
            // to PutEnrollData.
            Assert.Equal(1, device.GetEnrollData(h, 1002, 10, ref privilege, read, ref password));
            Assert.Equal(4321, password);
            Assert.Equal(1, privilege);

            Assert.Equal(1, device.SetUserName(h, 1001, "Li Si"));
            string name = "";
            Assert.Equal(1, device.GetUserName(h, 1001, ref name));
            Assert.Equal("Li Si", name);
            // A second SetUserName replaces the earlier name rather than failing.
            Assert.Equal(1, device.SetUserName(h, 1001, "Wang Wu"));
            Assert.Equal(1, device.GetUserName(h, 1001, ref name));
            Assert.Equal("Wang Wu", name);

            var info = new byte[] { 1, 2, 3, 4, 5 };
            Assert.Equal(1, device.SetUserInfoEx(h, 1001, info, info.Length));
            int length = 0;
            var infoRead = new byte[64];
            // length reports how many bytes were stored, so only that prefix of the 64-byte buffer
            // is compared.
            Assert.Equal(1, device.GetUserInfoEx(h, 1001, infoRead, ref length));
            Assert.Equal(info, new ArraySegment<byte>(infoRead, 0, length));

            // User 1002 has only its backup-10 entry, so deleting it removes the user and
            // GetUserName then fails.
            Assert.Equal(1, device.DeleteEnrollData(h, 1002, 10));
            Assert.True(device.GetUserName(h, 1002, ref name) < 0);
            Assert.Equal(1, device.ClearKeeperData(h));
            // count starts at -1 so that the 0 expected after ClearKeeperData must come from
            // GetDeviceStatus.
            int count = -1;
            Assert.Equal(1, device.GetDeviceStatus(h, 1, ref count));
            Assert.Equal(0, count);
            device.DisConnect(h);
        }

        [Fact]
        public void GeneralAndManagementLogs()
        {
            // The driver reads general log records from the file named by TERMINAL_GLOG_FILE. The
            // two lines use space and comma separators, and both parse into enrolment number,
            // verify mode, in/out mode and time.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "1001 1 0 2026-12-14 08:31:05\n1002,2,1,2026-12-14 17:45:00\n");
            Environment.SetEnvironmentVariable("TERMINAL_GLOG_FILE", file);
            try
            {
                int h = device.ConnectUSB(6, 0);
                Assert.Equal(1, device.LoadGeneralLogData(h, 0));
                int enroll = 0, verify = 0, inOut = 0;
                DateTime when = DateTime.MinValue;
                Assert.Equal(1, device.GetGeneralLogData(h, ref enroll, ref verify, ref inOut, ref when));
                Assert.Equal(new object[] { 1001, 1, 0, new DateTime(2026, 12, 14, 8, 31, 5) }, new object[] { enroll, verify, inOut, when });
                Assert.Equal(1, device.GetGeneralLogData(h, ref enroll, ref verify, ref inOut, ref when));
                Assert.Equal(new object[] { 1002, 2, 1, new DateTime(2026, 12, 14, 17, 45, 0) }, new object[] { enroll, verify, inOut, when });
                // The second record was the last, so the loop ends here with 0.
                Assert.Equal(0, device.GetGeneralLogData(h, ref enroll, ref verify, ref inOut, ref when));

                // The appended line is the only record the incremental load below returns.
                File.AppendAllText(file, "1003 1 0 2026-12-15 08:00:00\n");
                Assert.Equal(1, device.LoadGeneralLogData(h, 1)); // new records only
                Assert.Equal(1, device.GetGeneralLogData(h, ref enroll, ref verify, ref inOut, ref when));
                Assert.Equal(1003, enroll);
                Assert.Equal(0, device.GetGeneralLogData(h, ref enroll, ref verify, ref inOut, ref when));

                Assert.Equal(1, device.PutEnrollData(h, 7, 0, 0, new byte[1680], 0));
                // After emptying, a full reload returns none of the records still in the file. The
                // enrolment of user 7 and the emptying each add a management log record.
                Assert.Equal(1, device.EmptyGeneralLogData(h));
                Assert.Equal(1, device.LoadGeneralLogData(h, 0));
                Assert.Equal(0, device.GetGeneralLogData(h, ref enroll, ref verify, ref inOut, ref when));

                Assert.Equal(1, device.LoadSuperLogData(h, 0));
                int s = 0, g = 0, manipulation = 0, backup = 0;
                // GetSuperLogData yields one management record per call; its g value is 7 for the
                // enrolment of user 7 and 0 for the emptying.
                var changed = new List<int>();
                while (device.GetSuperLogData(h, ref s, ref g, ref manipulation, ref backup, ref when) == 1) changed.Add(g);
                Assert.Equal(new[] { 7, 0 }, changed); // the enrolment, then the emptied log
                Assert.Equal(1, device.EmptySuperLogData(h));
                Assert.Equal(1, device.LoadSuperLogData(h, 0));
                // After EmptySuperLogData a reload yields nothing.
                Assert.Equal(0, device.GetSuperLogData(h, ref s, ref g, ref manipulation, ref backup, ref when));
                device.DisConnect(h);
            }
            finally
            {
                // Clearing the variable and deleting the file in finally keeps later tests from
                // reading this log, even when an assertion fails.
                Environment.SetEnvironmentVariable("TERMINAL_GLOG_FILE", null);
                File.Delete(file);
            }
        }

        [Fact]
        public void PassTimesAndGroups()
        {
            int h = device.ConnectUSB(7, 0);
            // A pass-time block is 28 bytes: seven four-byte entries of start hour, start minute,
            // end hour and end minute. Only the first entry is set here, to 08:30 to 17:45.
            var times = new byte[28];
            times[0] = 8; times[1] = 30; times[2] = 17; times[3] = 45;
            Assert.Equal(1, device.SetPassTime(h, 1, times, times.Length));
            var read = new byte[28];
            Assert.Equal(1, device.GetPassTime(h, 1, read, read.Length));
            var week = (PASSCTRLTIME)device.ConvertByteArrayToStructure(read, typeof(PASSCTRLTIME));
            Assert.Equal(7, week.PassCtrlTime.Length);
            Assert.Equal(new byte[] { 8, 30, 17, 45 }, new[] { week.PassCtrlTime[0].StartHour, week.PassCtrlTime[0].StartMinute, week.PassCtrlTime[0].EndHour, week.PassCtrlTime[0].EndMinute });
            // A buffer shorter than the structure converts to null instead of a partly filled
            // value.
            Assert.Null(device.ConvertByteArrayToStructure(new byte[10], typeof(PASSCTRLTIME)));

            var group = new byte[] { 1, 2, 0 };
            // Group 3 takes the byte list {1, 2, 0}, which reads back unchanged.
            Assert.Equal(1, device.SetGroupPassTime(h, 3, group, group.Length));
            var groupRead = new byte[3];
            Assert.Equal(1, device.GetGroupPassTime(h, 3, groupRead, groupRead.Length));
            Assert.Equal(group, groupRead);

            Assert.Equal(1, device.PutEnrollData(h, 9, 0, 0, new byte[1680], 0));
            Assert.Equal(1, device.SaveEnrollData(h));
            // User 9 is enrolled and saved before SetUserPassTime assigns it group 3, which
            // GetUserPassTime reports back in groupId.
            Assert.Equal(1, device.SetUserPassTime(h, 9, 3, group, group.Length));
            int groupId = 0;
            Assert.Equal(1, device.GetUserPassTime(h, 9, ref groupId, groupRead, groupRead.Length));
            Assert.Equal(3, groupId);

            var match = new byte[] { 3, 4, 5, 0 };
            Assert.Equal(1, device.SetGroupMatch(h, match, match.Length));
            var matchRead = new byte[4];
            Assert.Equal(1, device.GetGroupMatch(h, matchRead, matchRead.Length));
            Assert.Equal(match, matchRead);
            // Pass time 2 was never set, so reading it fails.
            Assert.True(device.GetPassTime(h, 2, read, read.Length) < 0);
            device.DisConnect(h);
        }

        [Fact]
        public void UnknownDriverLeavesDriveNull()
        {
            // A driver name that cannot be resolved leaves drive null rather than throwing.
            Assert.Null(new DeviceOperation("NoSuchDrive").drive);
        }
    }
}
