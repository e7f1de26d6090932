/*
 * Holds per-client tallies kept during packet analysis: packet counters stored as doubles, an
 * air-time percentage breakdown, two nested maps that give an int count for a pair of ulong keys,
 * and a map of packet descriptors. Outside code can read each exposed property, but only this
 * class can replace one.
 */
using System.Collections.Generic;
using RalnoVan.Analyzer.Models;
using ParserLibInterface;

internal class ClientAirTimeTracker
{
    /// <summary>
    /// Held as double, so a ratio of two of these counters divides in floating point instead of
    /// truncating to an integer.
    /// </summary>
    private double _itsControlPacketCount;
    private double _itsDataPacketCount;
    private double _itsManagementPacketCount;
    private double _itsRetransmitCount;
    private double _itsTotalPacketCount;
    private AirTimeBreakdownData _itsAirTimeBreakdownData;
    /// <summary>
    /// Two-level map from an outer ulong key to an inner map from a ulong key to an int count; the
    /// indexer throws KeyNotFoundException when either key is absent, so look up with TryGetValue.
    /// </summary>
    private Dictionary<ulong, Dictionary<ulong, int>> _itsClientDataPacketCount;
    private Dictionary<ulong, Dictionary<ulong, int>> _itsClientRetransmitCount;
    /// <summary>
    /// Stores a packet descriptor per ID, from which the client's vendor is read.
    /// </summary>
    private Dictionary<ulong, IPacketDescriptor> _itsClientVendors;

    internal AirTimeBreakdownData ItsAirTimeBreakdownData
    {
        get { return _itsAirTimeBreakdownData; }
        private set { _itsAirTimeBreakdownData = value; }
    }

    /// <summary>
    /// The getter returns the live dictionary, so callers can add or change entries even though
    /// only this class can replace it.
    /// </summary>
    internal Dictionary<ulong, Dictionary<ulong, int>> ItsClientDataPacketCount
    {
        get { return _itsClientDataPacketCount; }
        private set { _itsClientDataPacketCount = value; }
    }

    internal Dictionary<ulong, Dictionary<ulong, int>> ItsClientRetransmitCount
    {
        get { return _itsClientRetransmitCount; }
        private set { _itsClientRetransmitCount = value; }
    }

    internal Dictionary<ulong, IPacketDescriptor> ItsClientVendors
    {
        get { return _itsClientVendors; }
        private set { _itsClientVendors = value; }
    }
}
