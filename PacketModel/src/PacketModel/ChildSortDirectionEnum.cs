/*
 * Lists the ways children can be sorted: ten keys such as time, byte count, name, retry rate and
 * channel, each with an ascending and a descending member, followed by Unknown.
 */
namespace PacketModel
{
    public enum ChildSortDirectionEnum
    {
        TimeAscending,
        TimeDescending,
        ByteCountAscending,
        ByteCountDescending,
        NameAscending,
        NameDescending,
        ChildrenCountAscending,
        ChildrenCountDescending,
        DataRateAscending,
        DataRateDescending,
        PacketCountAscending,
        PacketsCountDescending,
        RetryRateAscending,
        RetryRateDescending,
        ChannelAscending,
        ChannelDescending,
        ChannelsAscending,
        ChannelsDescending,
        GrandChildrenCountAscending,
        GrandChildrenCountDescending,
        Unknown
    }
}
