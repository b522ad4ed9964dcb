/*
 * Declares the members for working with a connected device: three Connect methods turn serial,
 * network or USB settings into an int, and every other member takes a handle index as its first
 * parameter, ending with DisConnect. The Sequential structs and the enum set layouts and numeric
 * codes for the time, group and product data that these members exchange as byte buffers or ints.
 */
namespace TimeSystem.DriveClass
{
    using System;
    using System.Runtime.InteropServices;

    public interface IDrive
    {
        int BenumbAllManager(int nHandleIndex);
        int ClearKeeperData(int nHandleIndex);
        int ConnectComm(int anMachineNo, int anComPort, int anBaudRate, string astrTelNumber, int anWaitDialTime, int anLicense, int anComTimeOut);
        int ConnectNet(int nMachineNo, string strIpAddress, int nNetPort, int nTimeOut, int nProtocolType, int nNetPassword, int nLicense);
        int ConnectUSB(int nMachineNo, int nLicense);
        int DeleteEnrollData(int nHandleIndex, int nEnrollNumber, int nBackupNumber);
        void DisConnect(int nHandleIndex);
        int EmptyGeneralLogData(int nHandleIndex);
        int EmptySuperLogData(int nHandleIndex);
        int EnableDevice(int nHandleIndex, byte nEnableFlag);
        int GetAllUserID(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnable);
        int GetDeviceInfo(int anHandleIndex, int anInfoIndex, ref int apnValue);
        int GetDeviceStatus(int anHandleIndex, int anStatusIndex, ref int apnValue);
        /// <summary>
        /// The enroll data buffer is passed by value, so the caller must allocate it at a large
        /// enough size; the callee can fill its contents but cannot replace or resize the array.
        /// </summary>
        int GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassword);
        int GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime);
        int GetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);
        int GetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);
        int GetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize);
        /// <summary>
        /// The marshaling attribute asks for the string to cross as a null-terminated ANSI pointer
        /// rather than a managed string.
        /// </summary>
        int GetProductData(int anHandleIndex, int anDataIndex, [MarshalAs(UnmanagedType.LPStr)] ref string apstrValue);
        int GetSuperLogData(int anHandleIndex, ref int apnSEnrollNumber, ref int apnGEnrollNumber, ref int apnMachinePrivilege, ref int apnBackupNumber, ref DateTime apnDateTime);
        /// <summary>
        /// Unlike the fixed-size Set overloads, the length here is passed by ref, so the callee can
        /// report back how many bytes it used.
        /// </summary>
        int GetUserInfoEx(int nHandleIndex, int nEnrollNumber, byte[] mbytUserInfo, ref int vUserInfoLen);
        int GetUserName(int nHandleIndex, int nEnrollNumber, ref string pstrUserName);
        int GetUserPassTime(int anHandleIndex, int anEnrollNumber, ref int apnGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);
        int LoadGeneralLogData(int nHandleIndex, int nReadMark);
        int LoadSuperLogData(int nHandleIndex, int nReadMark);
        int PowerOffDevice(int nHandleIndex);
        int PowerOnAllDevice(int nHandleIndex);
        int PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassword);
        int ReadAllUserID(int nHandleIndex);
        int SaveEnrollData(int nHandleIndex);
        int SetDeviceInfo(int nHandleIndex, int nInfoIndex, int pnValue);
        int SetDeviceTime(int nHandleIndex, DateTime nDateTime);
        int SetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);
        int SetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);
        int SetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize);
        int SetUserInfoEx(int nHandleIndex, int nEnrollNumber, byte[] mbytUserInfo, int vUserInfoLen);
        int SetUserName(int nHandleIndex, int nEnrollNumber, string pstrUserName);
        int SetUserPassTime(int anHandleIndex, int anEnrollNumber, int anGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);
    }

    /// <summary>
    /// Sequential layout with an inline array makes the marshaled size fixed: 7 entries of 4 bytes
    /// each gives 28 bytes, with no pointer in between.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PASSCTRLTIME
    {
        /// <summary>
        /// The array must hold exactly 7 elements when marshaled; a shorter array causes an error
        /// and a longer one is cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=7)]
        public PASSTIME[] PassCtrlTime;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PASSTIME
    {
        /// <summary>
        /// Each field is one byte, so a start and end of hour and minute fit in 4 sequential bytes.
        /// </summary>
        public byte StartHour;
        public byte StartMinute;
        public byte EndHour;
        public byte EndMinute;
    }

    /// <summary>
    /// Values are set explicitly and declared out of order, so reordering the members does not
    /// change any code. Casting a member to int gives 1 through 7.
    /// </summary>
    public enum ProductDataIndex
    {
        PPRODUCT_BACKUPNUMBER = 2,
        PRODUCT_CODE = 3,
        PRODUCT_DATE = 6,
        PRODUCT_NAME = 4,
        PRODUCT_SENDTO = 7,
        PRODUCT_SERIALNUMBER = 1,
        PRODUCT_WEB = 5
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct USERPASSINFO
    {
        /// <summary>
        /// The marshaled form holds exactly 3 bytes inline, and the same length rule as the 7-entry
        /// pass time array applies.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
        public byte[] UserPassID;
    }
}
