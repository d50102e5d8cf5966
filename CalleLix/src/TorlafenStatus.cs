/*
 * Fixed binary status record from the printer, declared field by field so interop marshaling maps
 * it onto raw bytes in declared order. Pack = 1 leaves no padding, and under the default Ansi
 * character set each char marshals as one byte, so each offset is the sum of the sizes of the
 * fields before it.
 */
using System.Runtime.InteropServices;

namespace CalleLix
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TorlafenStatus
    {
        /// <summary>
        /// Values of SystemStatus.
        /// </summary>
        public static class SystemStatuses
        {
            /// <summary>
            /// A zero SystemStatus means normal, which is also what a default struct holds.
            /// </summary>
            public const char NORMAL = '\0';
        }

        public byte StartChar;
        public byte DataSize;
        public char RecordType;
        public byte RecordNumber;
        /// <summary>
        /// StartChar through RecordNumber take bytes 0 to 3, so VersionDate fills bytes 4 to 19 and
        /// ChecksumFW bytes 20 to 23.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] VersionDate;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] ChecksumFW;
        public byte VersionPGA;
        public byte ModelNo;
        public byte OEMID;
        public char SystemStatus;
        /// <summary>
        /// ErrorFlag is 16 bits wide, enough for every TorlafenError bit.
        /// </summary>
        public ushort ErrorFlag;
        public byte TofSensorMode;
        public byte PresentMode;
        public byte MediaType;
        public byte PrintSpeed;
        public ushort TofDistance;
        public ushort PresentDistance;
        public ushort CutterDistance;
        public ushort HorizontalPosition;
        public byte PresentDelay;
        public byte PaperOutCalibration;
        public byte TofCalibration;
        public byte LoopCalMin;
        public byte LoopCalMid;
        public byte LoopCalMax;
        public byte TofStatus;
        public char CutterStatus;
        public byte TofSensorValue;
        public uint PrintsTotal;
        public byte TofSensorLow;
        public byte TofSensorHigh;
        public byte HPStatusFlag;
        public byte FanPWMOverride;
        public byte ErrFlagTwo;
        public byte HPErrorTwo;
        public char PrintHeadGap;
        public byte FanOnTime;
        public byte PresentCount;
        public byte PaperStatusFlag;
        public byte AlignmentFlag;
        /// <summary>
        /// Array fields stay null in a newly created struct until they are set or filled by
        /// marshaling.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] TorlafenSerialNumber;
        public sbyte UserTOFOffset;
        public sbyte UserHorizontalOffset;
        public sbyte UserPresentOffset;
        public sbyte UserCutterOffset;
        public byte PHFLOv2;
        public byte PHFLOv3;
        public byte PHFLOv4;
        public byte FutureFiller;
        public byte Checksum;
        public byte endcharacter;
    }
}
