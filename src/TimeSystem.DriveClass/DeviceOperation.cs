using System;
using System.Runtime.InteropServices;

namespace TimeSystem.DriveClass
{
	/// <summary>
	/// Facade over one terminal driver chosen by name at construction. Every device call forwards
	/// unchanged to that driver and returns its int result as is, so the meaning of return codes is
	/// set by the driver, not here.
	/// </summary>
	public class DeviceOperation
	{
		/// <summary>
		/// Stays null if the factory finds no type with the given name, and then every forwarding
		/// method throws NullReferenceException on first use.
		/// </summary>
		public IDrive drive=null;
		public DeviceOperation(string driveName)
		{
			// The name is joined to the factory's namespace prefix, so pass a bare class name such
			// as "X", not a fully qualified one. A wrong name yields null, not an exception.
			drive = DriveFactory.CreateDrive(driveName);
		}
		//
		//Summary:
		//        Open a USB port communication connection
		//
		public int ConnectUSB(int nMachineNo,int nLicense)
		{
			// The handle index passed to the other calls comes from the driver; this class keeps
			// no connection state of its own.
			return drive.ConnectUSB(nMachineNo, nLicense);
		}
		//
		//Summary:
		//        Open a serial port communication connection
		//
		public int ConnectComm(int anMachineNo, int anComPort, int anBaudRate,string astrTelNumber,int anWaitDialTime,int anLicense,int anComTimeOut)
		{
			return drive.ConnectComm(anMachineNo, anComPort, anBaudRate, astrTelNumber, anWaitDialTime, anLicense, anComTimeOut);
		}
		//
		//Summary:
		//        Open a Internet communication connection
		//
		public int ConnectNet(int nMachineNo, string strIpAddress, int nNetPort, int nTimeOut, int nProtocolType, int nNetPassword, int nLicense)
		{
			return drive.ConnectNet(nMachineNo, strIpAddress, nNetPort, nTimeOut, nProtocolType, nNetPassword, nLicense);
		}
		//
		//Summary:
		//        Close the communication port
		public void DisConnect(int nHandleIndex)
		{
			drive.DisConnect(nHandleIndex);
		}

		//Summary:
		//        Enable or disable the equipment
		public int EnableDevice(int nHandleIndex, byte nEnableFlag)
		{	
			// The flag is passed through as a byte; its accepted values are set by the driver.
			return drive.EnableDevice(nHandleIndex, nEnableFlag);
		}
		//
		//Summary:
		//        Get equipment's factory information
		//		  AnDataIndex	0	Number of Device
		//                       1	IP 4 Byte; Ex. 192 168 0 1
		//                       2	Subnet Mask 
		//		                 3	Gateway IP
		//                       4	Company name character string
		//                       5	Product type character string
		//                       6	Product serial number character string
		public int GetProductData(int anHandleIndex, int anDataIndex, [MarshalAs(UnmanagedType.LPStr)] ref string apstrValue)
		{
			// The string is passed by ref so the driver can replace it with the value read for the
			// given index.
			return drive.GetProductData(anHandleIndex, anDataIndex, ref apstrValue);
		}
		//
		//Summary:
		//        Set device time
		//
		public int SetDeviceTime(int nHandleIndex, DateTime nDateTime)
		{
			return drive.SetDeviceTime(nHandleIndex, nDateTime);
		}
		//
		//Summary:
		//        Get device status information
		//
		public int GetDeviceStatus(int anHandleIndex, int anStatusIndex, ref int apnValue)
		{
			return drive.GetDeviceStatus(anHandleIndex, anStatusIndex, ref apnValue);
		}
		//
		//Summary:
		//        Get working style information
		//      DevInfo_DeviceId =1,//mainDevice code
		//      DevInfo_MachineId =2,//localDevice code
		//      DevInfo_StopTime =4,//Interval of VerifyThe troops:ms
		//      DevInfo_AutoAdjTimeTime =5,//
		//      DevInfo_SwipeTimeout =8,//It was swept timesTimeout time:s
		//      DevInfo_InitWaitTime =9,//The starting timesWaiting time s
		//      DevInfo_UseSupperLog =10,//Whether to use a super log of criticism>0 Use)
		//      DevInfo_WarningLog =11,//giveInFirmwareThe remaining quantity of log alert
		//      DevInfo_SwipeInterval =12,//brushCard interval s
		//      DevInfo_KeyPressBeep =13,//Key beep>0 Beep)
		//      DevInfo_MultiVerify =14,//
		//      DevInfo_VoiceOption =15,//Whether to open the voice
		//      DevInfo_BellOption =16,//Whether it resonated
		//      DevInfo_CancelKeyFunc =17,//Esc key as to whetherOK key
		//      DevInfo_VoiceComVolume =18,//Voice Volume
		//      DevInfo_VoiceCallVolume =19,//Whether to open the voice
		//      DevInfo_WiegandFmt =20,//Wiegand format
		//      DevInfo_WiegandData =21,//
		public int GetDeviceInfo(int anHandleIndex, int anInfoIndex, ref int apnValue)
		{
			return drive.GetDeviceInfo(anHandleIndex, anInfoIndex, ref apnValue);
		}
		//
		//Summary:
		//        Set the equipment information
		//      DevInfo_DeviceId =1,//mainDevice code
		//      DevInfo_MachineId =2,//localDevice code
		//      DevInfo_StopTime =4,//Interval of VerifyThe troops:ms
		//      DevInfo_AutoAdjTimeTime =5,//
		//      DevInfo_SwipeTimeout =8,//It was swept timesTimeout time:s
		//      DevInfo_InitWaitTime =9,//The starting timesWaiting time s
		//      DevInfo_UseSupperLog =10,//Whether to use a super log of criticism>0 Use)
		//      DevInfo_WarningLog =11,//giveInFirmwareThe remaining quantity of log alert
		//      DevInfo_SwipeInterval =12,//brushCard interval s
		//      DevInfo_KeyPressBeep =13,//Key beep>0 Beep)
		//      DevInfo_MultiVerify =14,//
		//      DevInfo_VoiceOption =15,//Whether to open the voice
		//      DevInfo_BellOption =16,//Whether it resonated
		//      DevInfo_CancelKeyFunc =17,//Esc key as to whetherOK key
		//      DevInfo_VoiceComVolume =18,//Voice Volume
		//      DevInfo_VoiceCallVolume =19,//Whether to open the voice
		//      DevInfo_WiegandFmt =20,//Wiegand format
		//      DevInfo_WiegandData =21,//
		public int SetDeviceInfo(int nHandleIndex, int nInfoIndex, int pnValue)
		{
			// The value is passed by value here, while GetDeviceInfo returns it through a ref
			// parameter.
			return drive.SetDeviceInfo(nHandleIndex, nInfoIndex, pnValue);
		}
		//
		//Summary:
		//        Open the power fingerprint head 
		public int PowerOnAllDevice(int nHandleIndex)
		{
			return drive.PowerOnAllDevice(nHandleIndex);
		}
		//Summary:
		//        Shut down a fingerprint head
		public int PowerOffDevice(int nHandleIndex)
		{	
			return drive.PowerOffDevice(nHandleIndex);
		}
		//
		//Summary:
		//        Empty the personal information system
		public int ClearKeeperData(int nHandleIndex)
		{	
			return drive.ClearKeeperData(nHandleIndex);
		}
		//
		//Summary:
		//        The management, the article
		public int BenumbAllManager(int nHandleIndex)
		{	
			return drive.BenumbAllManager(nHandleIndex);
		}
		//Summary:
		//        Clear all the management records on the machine
		public int EmptySuperLogData(int nHandleIndex)
		{		
			return drive.EmptySuperLogData(nHandleIndex);
		}
		//Summary:
		//        Clear all the record on the machine
		public int EmptyGeneralLogData(int nHandleIndex)
		{
			return drive.EmptyGeneralLogData(nHandleIndex);
		}
		//
		//Summary:
		//        Upload management log, remember to take it down after upload again
		public int LoadSuperLogData(int nHandleIndex, int nReadMark)
		{
			// Per the comments above, this load step comes before the GetSuperLogData reads that
			// fetch the loaded records.
			return drive.LoadSuperLogData(nHandleIndex, nReadMark);
		}
		//Summary:
		//        Read the management log 
		//        After readMust be followed by a GetSuperLogDataBy ReadbackApi
		public int GetSuperLogData(int anHandleIndex, ref int apnSEnrollNumber, ref int apnGEnrollNumber,
			ref int apnMachinePrivilege, ref int apnBackupNumber, ref DateTime apnDateTime)
		{
			// Outputs arrive through the ref parameters. The int result reports the read's outcome
			// as the driver defines it.
			return drive.GetSuperLogData(anHandleIndex, ref apnSEnrollNumber, ref apnGEnrollNumber,
			ref apnMachinePrivilege, ref apnBackupNumber, ref apnDateTime);
		}
		//Summary:
		//        Read the universal log 
		//        After readMust be followed by a GetGeneralLogDataBy ReadbackApi
		public int GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime)
		{
			return drive.GetGeneralLogData(anHandleIndex, ref apnEnrollNumber, ref apnVerifyMode, ref apnInOutMode, ref apnDateTime);
		}
		//
		//Summary:
		//        Upload log  Need it after uploading again, finally to leave
		public int LoadGeneralLogData(int nHandleIndex, int nReadMark)
		{
			// Per the comments above, call this before GetGeneralLogData. The read mark is
			// forwarded untouched.
			return drive.LoadGeneralLogData(nHandleIndex, nReadMark);
		}
		//
		//Summary:
		//		 Upload all the user number, must UploadingReadAllUserID
		public int ReadAllUserID(int nHandleIndex)
		{
			// Per the comments above, this must run before GetAllUserID can return entries.
			return drive.ReadAllUserID(nHandleIndex);
		}
		//
		//Summary:
		//		 Read the data before all the users read readAllUserID
		public int GetAllUserID(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, 
			ref int apnMachinePrivilege,ref int apnEnable)
		{
			// Outputs arrive through the ref parameters for each entry read after ReadAllUserID.
			return drive.GetAllUserID(anHandleIndex, ref apnEnrollNumber, ref apnBackupNumber,
				ref apnMachinePrivilege, ref apnEnable);
		}
		//
		//Summary:
		//		 Read user registration data; Password, card number, fingerprint such as personal data
		public int GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege,
			byte[] apnEnrollData, ref int apnPassword)
		{
			// The caller allocates the byte array, and the driver fills it. Its required size is
			// set by the driver, since no length is passed.
			return drive.GetEnrollData(anHandleIndex, anEnrollNumber, anBackupNumber, ref apnMachinePrivilege,
				apnEnrollData, ref apnPassword);
		}

		//
		// Summary:
		//     Get the user name
		public int GetUserName(int nHandleIndex, int nEnrollNumber, ref string pstrUserName)
		{
			return drive.GetUserName(nHandleIndex, nEnrollNumber, ref pstrUserName);
		}

		//
		// Summary:
		//     Read the user info
		public int GetUserInfoEx(int nHandleIndex, int nEnrollNumber, byte[] mbytUserInfo, ref int vUserInfoLen)
		{
			// The buffer comes from the caller, and the driver reports the used length back
			// through vUserInfoLen.
			return drive.GetUserInfoEx(nHandleIndex, nEnrollNumber, mbytUserInfo, ref vUserInfoLen);
		}

		public int SetUserInfoEx(int nHandleIndex, int nEnrollNumber, byte[] mbytUserInfo, int vUserInfoLen)
		{
			return drive.SetUserInfoEx(nHandleIndex, nEnrollNumber, mbytUserInfo, vUserInfoLen);
		}
		//
		// Summary:
		//     Receive the data through PutEnrollDataApi back read methodGetEnrollData
		public int PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, 
			byte[] apnEnrollData, int anPassword)
		{
			// Per the comment on SaveEnrollData, written data is buffered until that call, so
			// follow a batch of PutEnrollData calls with SaveEnrollData.
			return drive.PutEnrollData(anHandleIndex, anEnrollNumber, anBackupNumber, anMachinePrivilege, apnEnrollData,
				anPassword);
		}

		//
		// Summary:
		//     Data will buffer, refresh effective
		public int SaveEnrollData(int nHandleIndex)
		{
			return drive.SaveEnrollData(nHandleIndex);
		}

		//
		// Summary:
		//     Delete a user or a user is a fingerprint
		public int DeleteEnrollData(int nHandleIndex, int nEnrollNumber, int nBackupNumber)
		{
			return drive.DeleteEnrollData(nHandleIndex, nEnrollNumber, nBackupNumber);
		}

		//
		// Summary:
		//     Set the user name
		public int SetUserName(int nHandleIndex, int nEnrollNumber, string pstrUserName)
		{
			return drive.SetUserName(nHandleIndex, nEnrollNumber, pstrUserName);
		}
		//
		// Summary:
		//     Read period
		public int GetPassTime(int anHandleIndex,int anPassTimeID,byte[] apnPassTime, int anPassTimeSize)
		{
			// The size argument travels with the buffer so the driver knows how much it may write.
			// Keep it no larger than the array's length.
			return drive.GetPassTime(anHandleIndex, anPassTimeID, apnPassTime, anPassTimeSize);
		}
		//
		// Summary:
		//     Set a time period
		public int SetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize)
		{
			return drive.SetPassTime(anHandleIndex, anPassTimeID, apnPassTime, anPassTimeSize);
		}

		//
		// Summary:
		//     Read the combination of time period
		public int GetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, 
			int anGroupPassTimeInfoSize)
		{
			return drive.GetGroupPassTime(anHandleIndex, anGroupID, apnGroupPassTimeInfo, anGroupPassTimeInfoSize);
		}

		//
		// Summary:
		//     Set the combination of time period
		public int SetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo,
			int anGroupPassTimeInfoSize)
		{
			return drive.SetGroupPassTime(anHandleIndex, anGroupID, apnGroupPassTimeInfo, anGroupPassTimeInfoSize);
		}

		//
		// Summary:
		//     Read the user use period
		public int GetUserPassTime(int anHandleIndex, int anEnrollNumber, ref int apnGroupID, byte[] apnUserPassTimeInfo,
			int anUserPassTimeInfoSize)
		{
			return drive.GetUserPassTime(anHandleIndex, anEnrollNumber, ref apnGroupID, apnUserPassTimeInfo,
				anUserPassTimeInfoSize);
		}

		//
		// Summary:
		//     Set up the user to use time period
		public int SetUserPassTime(int anHandleIndex, int anEnrollNumber, int anGroupID, byte[] apnUserPassTimeInfo,
			int anUserPassTimeInfoSize)
		{
			return drive.SetUserPassTime(anHandleIndex, anEnrollNumber, anGroupID, apnUserPassTimeInfo,
				anUserPassTimeInfoSize);
		}

		//
		// Summary:
		//     Read inter-combination 
		public int GetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize)
		{
			return drive.GetGroupMatch(nHandleIndex, apnGroupMatchInfo, anGroupMatchInfoSize);
		}

		//
		// Summary:
		//     inter-combination set
		public int SetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize)
		{
			return drive.SetGroupMatch(nHandleIndex, apnGroupMatchInfo, anGroupMatchInfoSize);
		}

		#region byte[]转结构体
		/// <summary>
		/// Copies the first Marshal.SizeOf(aType) bytes into a new instance of aType. Extra
		/// trailing bytes are ignored. For a 12-byte struct and a 20-byte array, bytes 0 through 11
		/// are used.
		/// </summary>
		public object ConvertByteArrayToStructure(byte[] aByteArray, Type aType)
		{
			try
			{
				int lvIntLen = Marshal.SizeOf(aType);
				// If the array is too short, the method returns null rather than reading past its
				// end.
				if (aByteArray.Length < lvIntLen)
				{
					return null;
				}
				// Copies through unmanaged memory because PtrToStructure reads only from a
				// pointer.
				IntPtr lvObjIntPtr = Marshal.AllocHGlobal(lvIntLen);
				Marshal.Copy(aByteArray, 0, lvObjIntPtr, lvIntLen);
				// 将指针处的值复制到结构体
				object lvObjStructure = Marshal.PtrToStructure(lvObjIntPtr, aType);
				// Freed only on the success path. If PtrToStructure throws, control jumps to the
				// catch and skips this line.
				Marshal.FreeHGlobal(lvObjIntPtr);
				return lvObjStructure;
			}
			catch (Exception)
			{
				// Any failure, including a null array or a type that cannot be marshalled, becomes
				// a null result, so callers must check for null.
				return null;
			}
		}
		#endregion
	}
}
