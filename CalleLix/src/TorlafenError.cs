/*
 * Printer error bits, each a distinct power of two so several can be ORed together; all fit in 16
 * bits, the width of ErrorFlag.
 */
namespace CalleLix
{
    public enum TorlafenError
    {
        None = 0,
        PaperOut = 1,
        FeedMoveError = 2,
        TofEdgeError = 4,
        HpCommError = 8,
        ModelError = 16,
        RollError = 32,
        CutterMoveError = 64,
        PaperTypeError = 128,
        CarriageServoError = 256,
        PaperServoError = 512,
        LowOnInk = 1024,
        InvalidInkSupply = 2048,
        OutOfInk = 4096,
        PrintHeadOverTemp = 8192,
        InkSupplyMissing = 16384,
        PrintHeadMissing = 32768,
    }
}
