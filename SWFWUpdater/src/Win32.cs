using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace SWFWUpdater
{
	/// <summary>
	/// Struct layouts and cbSize values must match the native headers exactly, or the calls fail or
	/// read the wrong fields.
	/// </summary>
	public static class Win32
	{
		// from setupapi.h
		public const int DIGCF_DEFAULT = 0x00000001; // only valid with DIGCF_DEVICEINTERFACE
		/// <summary>
		/// Flags are OR-ed together; present device interfaces give 0x02 | 0x10 = 0x12.
		/// </summary>
		public const int DIGCF_PRESENT = 0x00000002;
		public const int DIGCF_ALLCLASSES = 0x00000004;
		public const int DIGCF_PROFILE = 0x00000008;
		public const int DIGCF_DEVICEINTERFACE = 0x00000010;

		/// <summary>
		/// A list from this call must later be released with SetupDiDestroyDeviceInfoList; failure
		/// returns a handle equal to new IntPtr(INVALID_HANDLE_VALUE).
		/// </summary>
		[DllImport("setupapi.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, int Enumerator, IntPtr hwndParent, int Flags);

		[DllImport("setupapi.dll", SetLastError = true)]
		public static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

		// Indicates how the access to the file is going to be - READ/WRITE/BOTH/EXECUTE
		[Flags]
		public enum EFileAccess : uint
		{
			GenericRead = 0x80000000,
			GenericWrite = 0x40000000,
			GenericExecute = 0x20000000,
			GenericAll = 0x10000000,
		}

		// Indicates how the file is going to be shared. This flag allows other handles to be opened  
		// for read and write access
		[Flags]
		public enum EFileShare : uint
		{
			None = 0x00000000,
			/// <summary>
			/// Enables subsequent open operations on an object to request read access. 
			/// Otherwise, other processes cannot open the object if they request read access. 
			/// If this flag is not specified, but the object has been opened for read access, the function fails.
			/// </summary>
			Read = 0x00000001,
			/// <summary>
			/// Enables subsequent open operations on an object to request write access. 
			/// Otherwise, other processes cannot open the object if they request write access. 
			/// If this flag is not specified, but the object has been opened for write access, the function fails.
			/// </summary>
			Write = 0x00000002,
			/// <summary>
			/// Enables subsequent open operations on an object to request delete access. 
			/// Otherwise, other processes cannot open the object if they request delete access.
			/// If this flag is not specified, but the object has been opened for delete access, the function fails.
			/// </summary>
			Delete = 0x00000004
		}

		public enum ECreationDisposition : uint
		{
			New = 1,
			CreateAlways = 2,
			OpenExisting = 3,
			OpenAlways = 4,
			TruncateExisting = 5
		}

		// File attributes are metadata values stored by the file system on disk and are used by the system and are available to developers via various file I/O APIs.
		[Flags]
		public enum EFileAttributes : uint
		{
			Readonly = 0x00000001,
			Hidden = 0x00000002,
			System = 0x00000004,
			Directory = 0x00000010,
			Archive = 0x00000020,
			Device = 0x00000040,
			Normal = 0x00000080,
			Temporary = 0x00000100,
			SparseFile = 0x00000200,
			ReparsePoint = 0x00000400,
			Compressed = 0x00000800,
			Offline = 0x00001000,
			NotContentIndexed = 0x00002000,
			Encrypted = 0x00004000,
			Write_Through = 0x80000000,
			Overlapped = 0x40000000,
			NoBuffering = 0x20000000,
			RandomAccess = 0x10000000,
			SequentialScan = 0x08000000,
			DeleteOnClose = 0x04000000,
			BackupSemantics = 0x02000000,
			PosixSemantics = 0x01000000,
			OpenReparsePoint = 0x00200000,
			OpenNoRecall = 0x00100000,
			FirstPipeInstance = 0x00080000
		}

		/// <summary>
		/// When compared as new IntPtr(-1) this sign-extends to all ones, the native invalid
		/// handle.
		/// </summary>
		public const short INVALID_HANDLE_VALUE = -1;
		/// <summary>
		/// cbSize must be set to Marshal.SizeOf of the struct before any call that fills it.
		/// </summary>
		public struct SP_DEVINFO_DATA
		{
			public int cbSize;
			public Guid ClassGuid;
			public uint DevInst;
			public IntPtr Reserved;
		}

		public struct SP_DEVICE_INTERFACE_DATA
		{
			public int cbSize;
			public Guid InterfaceClassGuid;
			public uint Flags;
			public UIntPtr Reserved;
		}

		/// <summary>
		/// cbSize is the native fixed-header size, not the marshalled size: 8 in a 64-bit process,
		/// and 4 + Marshal.SystemDefaultCharSize (6) in a 32-bit Unicode one. DevicePath holds at
		/// most 256 characters, so pass the marshalled size as deviceInterfaceDetailDataSize.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct SP_DEVICE_INTERFACE_DETAIL_DATA
		{
			public int cbSize;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string DevicePath;
		}

        public struct COMMTIMEOUTS
        {
            public uint ReadIntervalTimeout;
            public uint ReadTotalTimeoutMultiplier;
            public uint ReadTotalTimeoutConstant;
            public uint WriteTotalTimeoutMultiplier;
            public uint WriteTotalTimeoutConstant;
        }

		/// <summary>
		/// Size must be set to Marshal.SizeOf, 12 bytes with padding, before the query.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct HIDD_ATTRIBUTES
		{
			public Int32 Size;
			public UInt16 VendorID;
			public UInt16 ProductID;
			public UInt16 VersionNumber;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct HIDP_CAPS
		{
			public UInt16 Usage;
			public UInt16 UsagePage;
			public UInt16 InputReportByteLength;
			public UInt16 OutputReportByteLength;
			public UInt16 FeatureReportByteLength;
			/// <summary>
			/// The 17 reserved words keep the count fields at their native offsets.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
			public UInt16[] Reserved;
			public UInt16 NumberLinkCollectionNodes;
			public UInt16 NumberInputButtonCaps;
			public UInt16 NumberInputValueCaps;
			public UInt16 NumberInputDataIndices;
			public UInt16 NumberOutputButtonCaps;
			public UInt16 NumberOutputValueCaps;
			public UInt16 NumberOutputDataIndices;
			public UInt16 NumberFeatureButtonCaps;
			public UInt16 NumberFeatureValueCaps;
			public UInt16 NumberFeatureDataIndices;
		}

		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool SetupDiEnumDeviceInterfaces(IntPtr hDevInfo, IntPtr devInfo,
			ref Guid interfaceClassGuid, Int32 memberIndex, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData);

		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr hDevInfo,
			ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData,
			ref SP_DEVICE_INTERFACE_DETAIL_DATA deviceInterfaceDetailData,
			Int32 deviceInterfaceDetailDataSize,
			out UInt32 requiredSize,
			ref SP_DEVINFO_DATA deviceInfoData);

      /// <summary>
      /// Returns a CONFIGRET code, where 0 means success.
      /// </summary>
      [DllImport("setupapi.dll")]
      public static extern int CM_Get_Parent(out IntPtr pdnDevInst, UInt32 dnDevInst, int ulFlags);

      /// <summary>
      /// Buffer is caller-allocated unmanaged memory, and BufferLen counts characters, not bytes.
      /// </summary>
      [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
      public static extern int CM_Get_Device_ID(IntPtr dnDevInst, IntPtr Buffer, int BufferLen, int ulFlags);

		public static Guid PrinterGuid = new Guid("{28d78fad-5a12-11d1-ae5b-0000f803a8c2}"); // class GUID
      public static Guid ScannerGuid = new Guid("{6bdd1fc6-810f-11d0-bec7-08002be2092f}");
      
      /// <summary>
      /// Check IsInvalid on the returned handle; pass 0 for lpSecurityAttributes to use none.
      /// </summary>
      [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
      public static extern SafeFileHandle CreateFile(
		   string lpFileName,
		   EFileAccess dwDesiredAccess,
		   EFileShare dwShareMode,
		   Int32 lpSecurityAttributes,
		   ECreationDisposition dwCreationDisposition,
		   EFileAttributes dwFlagsAndAttributes,
		   IntPtr hTemplateFile);

		public const string GET_CAPACITY_COLOR_HEX_COMMAND = "A5000750E08100020415";
		public const string GET_TOTAL_NEW_MOD_COLOR_HEX_COMMAND = "A5000750E08100020456";

		public const char ITEM_SEPARATOR = ',';
		public const string ENTRY_SEPARATOR = "\r\n";
		public const string REPORT_FILE_NAME = "Report.dat";
		public const string FILE_HEADER_ID = "q7g51d6k8r2e1v6y5stuqwec";
	}
}
