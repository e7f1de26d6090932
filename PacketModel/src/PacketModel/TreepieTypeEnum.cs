/*
 * Lists four measures, Bytes through None, as a serializable enum.
 */
using System;

namespace PacketModel
{
    [Serializable]
    public enum TreepieTypeEnum
    {
        Bytes,
        Time,
        Packets,
        None
    }
}
