/*
 * Copies the three wave-in notification numbers from MM_DEFINES into int constants for window
 * message handling.
 */
namespace PelbeBex
{
    /// <summary>
    /// ウィンドウメッセージ番号(Message.Msgと比較するのでint)
    /// </summary>
    class MessageUtil
    {
        public const int MM_WIM_OPEN = (int)MM_DEFINES.MM_WIM_OPEN;
        public const int MM_WIM_CLOSE = (int)MM_DEFINES.MM_WIM_CLOSE;
        public const int MM_WIM_DATA = (int)MM_DEFINES.MM_WIM_DATA;
    }
}
