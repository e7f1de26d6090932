/// <summary>
/// Analyses the packets of each channel.
/// </summary>
internal class ChannelAnalyzer
{
}
