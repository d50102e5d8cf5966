/*
 * Declares a numbered language list and a byte-packed status record for marshaling. In the record,
 * the field order, the field types and the fixed array lengths together define the binary layout.
 */
using System;
using System.Management;
using System.Printing;

namespace SWFWUpdater
{
	/// <summary>
	/// Each member has an explicit number from 0 to 18, with 0 meaning Unknown, so a raw uint
	/// converts directly. Values outside that range still cast but match no name.
	/// </summary>
	public enum Languages : uint
	{
		Unknown = 0,
		English = 1,
		German = 2,
		Spanish = 3,
		French = 4,
		Italian = 5,
		Japanese = 6,
		ChineseSimp = 7,
		Korean = 8,
		ChineseTrad = 9,
		Dutch = 10,
		Swedish = 11,
		Finnish = 12,
		Danish = 13,
		Russian = 14,
		Norwegian = 15,
		Czech = 16,
		Greek = 17,
		Portuguese = 18,
	}

  /// <summary>
  /// With Sequential layout and Pack = 1 there is no padding between fields. Each field's offset is
  /// therefore the sum of the sizes of the fields before it.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
  public struct TorlafenStatus
  {
    public Byte StartChar;
    public Byte DataSize;
    public Char RecordType;
    public Byte RecordNumber;

	/// <summary>
	/// ByValArray with SizeConst stores the array inline at a fixed length of 16 elements, not as a
	/// pointer. ChecksumFW and FutureFiller do the same with 4 and 21.
	/// </summary>
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
    public Char[] VersionDate;
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
    public Char[] ChecksumFW;

    public Byte VersionPGA;
    public Byte ModelNo;
    public Byte OEMID;
    public Char SystemStatus;
    public UInt16 ErrorFlag;
    public Byte TofSensorMode;
    public Byte PresentMode;
    public Byte MediaType;
    public Byte PrintSpeed;
    public UInt16 TofDistance;
    public UInt16 PresentDistance;
    public UInt16 CutterDistance;
    public UInt16 HorizontalPosition;
    public Byte PresentDelay;
    public Byte PaperOutCalibration;
    public Byte TofCalibration;
    public Byte LoopCalMin;
    public Byte LoopCalMid;
    public Byte LoopCalMax;
    public Byte TofStatus;
    public Char CutterStatus;
    public Byte TofSensorValue;
    public UInt32 PrintsTotal;
    public Byte TofSensorLow;
    public Byte TofSensorHigh;

	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 21)]
    public Byte[] FutureFiller;
    public Byte Checksum;
    public Byte endcharacter;
  }//TorlafenStatus
}//Namespace
