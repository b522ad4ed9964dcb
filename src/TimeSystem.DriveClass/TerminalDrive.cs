/*
 * Connects the program to a terminal's native SDK through P/Invoke, implementing IDrive. The
 * nested Native class declares each exported function of the library named by Sdk, and every
 * public member calls the function of the same name. ConnectComm, ConnectNet and ConnectUSB take a
 * machine number, while the remaining calls take a handle index. Most members pass ints and byte
 * buffers through unchanged and return the native int result. The log readers convert DateTime to
 * OLE-date doubles and back. The text readers fill a StringBuilder of fixed capacity and copy
 * results out only when the native call returns 1.
 */
namespace TimeSystem.DriveClass
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Terminal driver: every IDrive member calls the terminal's native SDK (library "terminal")
    /// through the entry point of the same name. Dates cross as OLE dates, strings as ANSI.
    /// </summary>
    public class TerminalDrive : IDrive
    {
        /// <summary>
        /// Library name given to every DllImport. The runtime maps it to the platform's file name
        /// and loads it on the first Native call, so a missing library surfaces only then, as
        /// DllNotFoundException.
        /// </summary>
        const string Sdk = "terminal";
        /// <summary>
        /// Character capacity of each StringBuilder made for GetProductData and GetUserName. The
        /// same number goes out as the size argument, so the native side is told how much room the
        /// buffer has.
        /// </summary>
        const int TextSize = 256;

        /// <summary>
        /// Raw signatures reachable only from this class, so the DateTime and string conversions in
        /// the public members are the only way in. CharSet.Ansi marks the entries whose strings
        /// cross as single-byte ANSI text.
        /// </summary>
        static class Native
        {
            [DllImport(Sdk)] public static extern int BenumbAllManager(int h);
            [DllImport(Sdk)] public static extern int ClearKeeperData(int h);
            [DllImport(Sdk, CharSet = CharSet.Ansi)] public static extern int ConnectComm(int machine, int port, int baud, string tel, int waitDial, int license, int timeout);
            [DllImport(Sdk, CharSet = CharSet.Ansi)] public static extern int ConnectNet(int machine, string ip, int port, int timeout, int protocol, int password, int license);
            [DllImport(Sdk)] public static extern int ConnectUSB(int machine, int license);
            [DllImport(Sdk)] public static extern int DeleteEnrollData(int h, int enroll, int backup);
            [DllImport(Sdk)] public static extern void DisConnect(int h);
            [DllImport(Sdk)] public static extern int EmptyGeneralLogData(int h);
            [DllImport(Sdk)] public static extern int EmptySuperLogData(int h);
            /// <summary>
            /// flag is declared as byte, so the wrapper's argument crosses as one unsigned byte.
            /// </summary>
            [DllImport(Sdk)] public static extern int EnableDevice(int h, byte flag);
            /// <summary>
            /// Each ref int crosses as a pointer to a 32-bit value the native side can write. The
            /// wrapper passes the caller's own variables, so those writes land in them directly.
            /// </summary>
            [DllImport(Sdk)] public static extern int GetAllUserID(int h, ref int enroll, ref int backup, ref int privilege, ref int enable);
            [DllImport(Sdk)] public static extern int GetDeviceInfo(int h, int index, ref int value);
            [DllImport(Sdk)] public static extern int GetDeviceStatus(int h, int index, ref int value);
            /// <summary>
            /// byte[] arguments go as pointers to the array data with no length argument. The
            /// caller must therefore supply an array at least as large as the native call reads or
            /// writes.
            /// </summary>
            [DllImport(Sdk)] public static extern int GetEnrollData(int h, int enroll, int backup, ref int privilege, byte[] data, ref int password);
            /// <summary>
            /// when is an OLE-automation date: whole days in the integer part and the time of day
            /// as the fraction, so a fraction of 0.25 means 06:00.
            /// </summary>
            [DllImport(Sdk)] public static extern int GetGeneralLogData(int h, ref int enroll, ref int verify, ref int inOut, ref double when);
            [DllImport(Sdk)] public static extern int GetGroupMatch(int h, byte[] info, int size);
            [DllImport(Sdk)] public static extern int GetGroupPassTime(int h, int group, byte[] info, int size);
            [DllImport(Sdk)] public static extern int GetPassTime(int h, int id, byte[] info, int size);
            /// <summary>
            /// StringBuilder lets the native side write text into managed memory, and size carries
            /// the buffer capacity, which is TextSize from the wrapper.
            /// </summary>
            [DllImport(Sdk, CharSet = CharSet.Ansi)] public static extern int GetProductData(int h, int index, StringBuilder value, int size);
            [DllImport(Sdk)] public static extern int GetSuperLogData(int h, ref int sEnroll, ref int gEnroll, ref int privilege, ref int backup, ref double when);
            /// <summary>
            /// length is ref: the wrapper sends the buffer size in and receives the native side's
            /// length value back through it.
            /// </summary>
            [DllImport(Sdk)] public static extern int GetUserInfoEx(int h, int enroll, byte[] info, ref int length);
            [DllImport(Sdk, CharSet = CharSet.Ansi)] public static extern int GetUserName(int h, int enroll, StringBuilder name, int size);
            [DllImport(Sdk)] public static extern int GetUserPassTime(int h, int enroll, ref int group, byte[] info, int size);
            [DllImport(Sdk)] public static extern int LoadGeneralLogData(int h, int readMark);
            [DllImport(Sdk)] public static extern int LoadSuperLogData(int h, int readMark);
            [DllImport(Sdk)] public static extern int PowerOffDevice(int h);
            [DllImport(Sdk)] public static extern int PowerOnAllDevice(int h);
            [DllImport(Sdk)] public static extern int PutEnrollData(int h, int enroll, int backup, int privilege, byte[] data, int password);
            [DllImport(Sdk)] public static extern int ReadAllUserID(int h);
            [DllImport(Sdk)] public static extern int SaveEnrollData(int h);
            [DllImport(Sdk)] public static extern int SetDeviceInfo(int h, int index, int value);
            [DllImport(Sdk)] public static extern int SetDeviceTime(int h, double when);
            [DllImport(Sdk)] public static extern int SetGroupMatch(int h, byte[] info, int size);
            [DllImport(Sdk)] public static extern int SetGroupPassTime(int h, int group, byte[] info, int size);
            [DllImport(Sdk)] public static extern int SetPassTime(int h, int id, byte[] info, int size);
            [DllImport(Sdk)] public static extern int SetUserInfoEx(int h, int enroll, byte[] info, int length);
            [DllImport(Sdk, CharSet = CharSet.Ansi)] public static extern int SetUserName(int h, int enroll, string name);
            [DllImport(Sdk)] public static extern int SetUserPassTime(int h, int enroll, int group, byte[] info, int size);
        }

        /// <summary>
        /// This member and the other one-line members below forward every argument unchanged and
        /// return the native int code without checking it.
        /// </summary>
        public int BenumbAllManager(int nHandleIndex) { return Native.BenumbAllManager(nHandleIndex); }
        public int ClearKeeperData(int nHandleIndex) { return Native.ClearKeeperData(nHandleIndex); }
        public int ConnectComm(int anMachineNo, int anComPort, int anBaudRate, string astrTelNumber, int anWaitDialTime, int anLicense, int anComTimeOut)
        {
            return Native.ConnectComm(anMachineNo, anComPort, anBaudRate, astrTelNumber, anWaitDialTime, anLicense, anComTimeOut);
        }
        public int ConnectNet(int nMachineNo, string strIpAddress, int nNetPort, int nTimeOut, int nProtocolType, int nNetPassword, int nLicense)
        {
            return Native.ConnectNet(nMachineNo, strIpAddress, nNetPort, nTimeOut, nProtocolType, nNetPassword, nLicense);
        }
        public int ConnectUSB(int nMachineNo, int nLicense) { return Native.ConnectUSB(nMachineNo, nLicense); }
        public int DeleteEnrollData(int nHandleIndex, int nEnrollNumber, int nBackupNumber) { return Native.DeleteEnrollData(nHandleIndex, nEnrollNumber, nBackupNumber); }
        public void DisConnect(int nHandleIndex) { Native.DisConnect(nHandleIndex); }
        public int EmptyGeneralLogData(int nHandleIndex) { return Native.EmptyGeneralLogData(nHandleIndex); }
        public int EmptySuperLogData(int nHandleIndex) { return Native.EmptySuperLogData(nHandleIndex); }
        public int EnableDevice(int nHandleIndex, byte nEnableFlag) { return Native.EnableDevice(nHandleIndex, nEnableFlag); }
        /// <summary>
        /// The four refs hold whatever the native call wrote, whatever its result. Check the
        /// returned code before trusting them, since this wrapper adds no test.
        /// </summary>
        public int GetAllUserID(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnable)
        {
            return Native.GetAllUserID(anHandleIndex, ref apnEnrollNumber, ref apnBackupNumber, ref apnMachinePrivilege, ref apnEnable);
        }
        public int GetDeviceInfo(int anHandleIndex, int anInfoIndex, ref int apnValue) { return Native.GetDeviceInfo(anHandleIndex, anInfoIndex, ref apnValue); }
        public int GetDeviceStatus(int anHandleIndex, int anStatusIndex, ref int apnValue) { return Native.GetDeviceStatus(anHandleIndex, anStatusIndex, ref apnValue); }
        /// <summary>
        /// apnEnrollData is passed as the raw buffer. The privilege and password come back through
        /// the refs, unchecked here.
        /// </summary>
        public int GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassword)
        {
            return Native.GetEnrollData(anHandleIndex, anEnrollNumber, anBackupNumber, ref apnMachinePrivilege, apnEnrollData, ref apnPassword);
        }
        public int GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime)
        {
            // The DateTime becomes a double only because the native parameter is ref. The caller's
            // date is the outgoing value, and the native side may replace it.
            double when = apnDateTime.ToOADate();
            int result = Native.GetGeneralLogData(anHandleIndex, ref apnEnrollNumber, ref apnVerifyMode, ref apnInOutMode, ref when);
            // Only a result of 1 converts the double back. On any other code apnDateTime keeps the
            // caller's value, though the int refs hold whatever the native side wrote. For
            // example, a returned when of n.75 gives 18:00 on day n.
            if (result == 1) apnDateTime = DateTime.FromOADate(when);
            return result;
        }
        public int GetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize) { return Native.GetGroupMatch(nHandleIndex, apnGroupMatchInfo, anGroupMatchInfoSize); }
        public int GetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize)
        {
            return Native.GetGroupPassTime(anHandleIndex, anGroupID, apnGroupPassTimeInfo, anGroupPassTimeInfoSize);
        }
        public int GetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize) { return Native.GetPassTime(anHandleIndex, anPassTimeID, apnPassTime, anPassTimeSize); }
        public int GetProductData(int anHandleIndex, int anDataIndex, [MarshalAs(UnmanagedType.LPStr)] ref string apstrValue)
        {
            // A new buffer of TextSize characters is used on each call. apstrValue changes only
            // when the result is 1, so on failure it keeps the value the caller passed in.
            var value = new StringBuilder(TextSize);
            int result = Native.GetProductData(anHandleIndex, anDataIndex, value, TextSize);
            if (result == 1) apstrValue = value.ToString();
            return result;
        }
        public int GetSuperLogData(int anHandleIndex, ref int apnSEnrollNumber, ref int apnGEnrollNumber, ref int apnMachinePrivilege, ref int apnBackupNumber, ref DateTime apnDateTime)
        {
            // Same round trip as GetGeneralLogData: the date is sent as a double and copied back
            // only on result 1.
            double when = apnDateTime.ToOADate();
            int result = Native.GetSuperLogData(anHandleIndex, ref apnSEnrollNumber, ref apnGEnrollNumber, ref apnMachinePrivilege, ref apnBackupNumber, ref when);
            if (result == 1) apnDateTime = DateTime.FromOADate(when);
            return result;
        }
        public int GetUserInfoEx(int nHandleIndex, int nEnrollNumber, byte[] mbytUserInfo, ref int vUserInfoLen)
        {
            // The caller's incoming vUserInfoLen is discarded and replaced by the array's length,
            // so the native side is always told the true buffer size; a null array sends 0. On
            // return, vUserInfoLen holds the length the native call wrote back.
            vUserInfoLen = mbytUserInfo == null ? 0 : mbytUserInfo.Length;
            return Native.GetUserInfoEx(nHandleIndex, nEnrollNumber, mbytUserInfo, ref vUserInfoLen);
        }
        public int GetUserName(int nHandleIndex, int nEnrollNumber, ref string pstrUserName)
        {
            // As in GetProductData, pstrUserName is replaced only when the native call returns 1;
            // otherwise the caller's string stays.
            var name = new StringBuilder(TextSize);
            int result = Native.GetUserName(nHandleIndex, nEnrollNumber, name, TextSize);
            if (result == 1) pstrUserName = name.ToString();
            return result;
        }
        public int GetUserPassTime(int anHandleIndex, int anEnrollNumber, ref int apnGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize)
        {
            return Native.GetUserPassTime(anHandleIndex, anEnrollNumber, ref apnGroupID, apnUserPassTimeInfo, anUserPassTimeInfoSize);
        }
        public int LoadGeneralLogData(int nHandleIndex, int nReadMark) { return Native.LoadGeneralLogData(nHandleIndex, nReadMark); }
        public int LoadSuperLogData(int nHandleIndex, int nReadMark) { return Native.LoadSuperLogData(nHandleIndex, nReadMark); }
        public int PowerOffDevice(int nHandleIndex) { return Native.PowerOffDevice(nHandleIndex); }
        public int PowerOnAllDevice(int nHandleIndex) { return Native.PowerOnAllDevice(nHandleIndex); }
        public int PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassword)
        {
            return Native.PutEnrollData(anHandleIndex, anEnrollNumber, anBackupNumber, anMachinePrivilege, apnEnrollData, anPassword);
        }
        public int ReadAllUserID(int nHandleIndex) { return Native.ReadAllUserID(nHandleIndex); }
        public int SaveEnrollData(int nHandleIndex) { return Native.SaveEnrollData(nHandleIndex); }
        public int SetDeviceInfo(int nHandleIndex, int nInfoIndex, int pnValue) { return Native.SetDeviceInfo(nHandleIndex, nInfoIndex, pnValue); }
        /// <summary>
        /// The DateTime is sent as an OLE date. ToOADate ignores DateTime.Kind, so a UTC value goes
        /// out with its UTC clock time and is not converted to local time.
        /// </summary>
        public int SetDeviceTime(int nHandleIndex, DateTime nDateTime) { return Native.SetDeviceTime(nHandleIndex, nDateTime.ToOADate()); }
        public int SetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize) { return Native.SetGroupMatch(nHandleIndex, apnGroupMatchInfo, anGroupMatchInfoSize); }
        public int SetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize)
        {
            return Native.SetGroupPassTime(anHandleIndex, anGroupID, apnGroupPassTimeInfo, anGroupPassTimeInfoSize);
        }
        public int SetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize) { return Native.SetPassTime(anHandleIndex, anPassTimeID, apnPassTime, anPassTimeSize); }
        /// <summary>
        /// Here the length comes from the caller, not from the array. vUserInfoLen must not exceed
        /// mbytUserInfo.Length, because the native side is told that many bytes are available.
        /// </summary>
        public int SetUserInfoEx(int nHandleIndex, int nEnrollNumber, byte[] mbytUserInfo, int vUserInfoLen) { return Native.SetUserInfoEx(nHandleIndex, nEnrollNumber, mbytUserInfo, vUserInfoLen); }
        /// <summary>
        /// pstrUserName crosses as an ANSI copy, so characters outside the system code page are not
        /// kept.
        /// </summary>
        public int SetUserName(int nHandleIndex, int nEnrollNumber, string pstrUserName) { return Native.SetUserName(nHandleIndex, nEnrollNumber, pstrUserName); }
        public int SetUserPassTime(int anHandleIndex, int anEnrollNumber, int anGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize)
        {
            return Native.SetUserPassTime(anHandleIndex, anEnrollNumber, anGroupID, apnUserPassTimeInfo, anUserPassTimeInfoSize);
        }
    }
}
