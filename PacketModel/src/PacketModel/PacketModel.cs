/*
 * Declares the in-memory data shapes of a Wi-Fi packet model and holds almost no behavior of its
 * own. Each captured packet is an IPacketDescriptor, here the settable ManagedPacketDescriptor,
 * and PacketCollection wraps a list of them so callers can enumerate them.
 * PacketCollectionContainer keeps one static instance whose full, working and current-depth
 * collections and MAC-keyed tables are reachable by any caller through GetInstance. Node carries
 * depth constants, a parent, a packet descriptor, children keyed by object and per-TreepieTypeEnum
 * values and angles. PacketBucketsGenerator pairs the shared container with a Range and lists of
 * PacketTimeBucket, and cancels and releases its cancellation source on Dispose.
 */
using System;
using System.Collections.Generic;
using RalnoVan.WiFi;
using RalnoVan.WiFi.Interfaces;
using System.ComponentModel.Composition;
using System.Windows.Media;
using System.Threading;
using RalnoVan.WiFi.Enums;
using RalnoVan.WiFi.Services;
using RalnoVan.Shared.CoreWiFi;
using ParserLibInterface;

namespace PacketModel
{
    // This is the interface used by the Parser to access our packets in our memory
    public class ManagedPacketDescriptor : IPacketDescriptor
    {
        #region Properties (37) 

        /// <summary>
        /// Every member is an auto-property with a public setter and no validation, so values stay
        /// exactly as written by whoever fills the descriptor; reference-typed ones such as the MAC
        /// addresses and vendor or SSID strings stay null until assigned, and value types start at
        /// zero, false or DateTime.MinValue.
        /// </summary>
        public double ItsAirTimeMs { get; set; }

        public double ItsArbitrationTimeMs { get; set; }

        public byte ItsBandwidth { get; set; }

        public IMacAddress ItsBssidMacAddress { get; set; }

        public String ItsBssidVendor { get; set; }

        public uint ItsByteCount { get; set; }

        public uint ItsChannel { get; set; }

        public IMacAddress ItsClientMacAddress { get; set; }

        public String ItsClientVendor { get; set; }

        public double ItsDataRate { get; set; }

        public IMacAddress ItsDestinationMacAddress { get; set; }

        public ushort ItsDuration { get; set; }

        public String ItsEssid { get; set; }

        public byte ItsFlags { get; set; }

        public uint ItsFrameSubtype { get; set; }

        public uint ItsFrameSupertype { get; set; }

        public uint ItsFrameType { get; set; }

        public bool ItsFromBssidToClientFlag { get; set; }

        public uint ItsMicroseconds { get; set; }

        public byte ItsNss { get; set; }

        public uint ItsPacketCount { get; set; }

        public uint ItsPayloadLength { get; set; }

        public PhyTypeEnum ItsPhyType { get; set; }

        public byte ItsProblemFlags { get; set; }

        public uint ItsReason { get; set; }

        public IMacAddress ItsReceiverMacAddress { get; set; }

        public bool ItsRetryFlag { get; set; }

        /// <summary>
        /// ItsRssi is a signed int, unlike the unsigned counts and lengths, so it can hold negative
        /// readings.
        /// </summary>
        public int ItsRssi { get; set; }

        /// <summary>
        /// Seconds and microseconds are stored apart from ItsTimeStamp, and nothing in this class
        /// derives one from the other, so a writer must set each of them.
        /// </summary>
        public uint ItsSecondsSinceEpoch { get; set; }

        public IMacAddress ItsSourceMacAddress { get; set; }

        public String ItsSsid { get; set; }

        public TimeSpan ItsTimeDelta { get; set; }

        public DateTime ItsTimeStamp { get; set; }

        public IMacAddress ItsTransmitterMacAddress { get; set; }

        #endregion Properties 
    }
}

namespace PacketModel
{
    /// <summary>
    /// This class represents a tree of packets where for each node has a key of its MAC and a value who is a tuple with the packets who have matched with that node's MAC
    /// </summary>
    public class Node
    {
        #region Fields (24) 

        /// <summary>
        /// SubframeDepth is ClientsDepth + 1 = 3 + 1 = 4, so MaxDepth is 4; C# resolves the
        /// constant even though SubframeDepth is declared below, and the cast is required because
        /// the depth constants are uint.
        /// </summary>
        public const int MaxDepth = (int)SubframeDepth;
        /// <summary>
        /// Levels are numbered root 0, BSSID group 1, BSSID 2, clients 3, subframe 4; changing
        /// ClientsDepth moves SubframeDepth and MaxDepth with it.
        /// </summary>
        public const uint BssidGroupDepth = 1;
        public const uint BssidDepth = 2;
        public const uint ClientsDepth = 3;
        public const uint RootNodeDepth = 0;
        public const uint SubframeDepth = ClientsDepth + 1;
        /// <summary>
        /// Both fields are static, so a single value is shared by every Node instead of one per
        /// node; Frodo starts null and NodeCount starts at zero.
        /// </summary>
        public static Node Frodo = null;
        public static ulong NodeCount = 0;

        private double _aggregateDataRate;
        private double _derivedApAirTime;
        /// <summary>
        /// Readonly fixes which dictionary or list a node holds, but their contents can still be
        /// added to, changed or cleared.
        /// </summary>
        private readonly Dictionary<TreepieTypeEnum, double> _itsAggregateValue;
        private readonly List<float> _itsChannelsList;
        /// <summary>
        /// Keys are typed object, so matching follows the key's Equals and GetHashCode: two boxed
        /// ulongs with the same value find the same child, while two distinct objects without
        /// overridden equality never do.
        /// </summary>
        private readonly Dictionary<object, Node> _itsChildren;
        private int _itsChildrenCount;
        private int _itsDepthFromPrecious;
        private bool _itsHasTheTorchFlag;
        /// <summary>
        /// Keys are doubles compared exactly, so two rates that differ only by rounding land in
        /// separate histogram entries.
        /// </summary>
        private readonly Dictionary<double, double> _itsHistogramDataRates;
        private Dictionary<TreepieTypeEnum, double> _itsPercentageOfParent;
        private readonly Dictionary<TreepieTypeEnum, double> _itsRawValue;
        private readonly Dictionary<TreepieTypeEnum, double> _itsStartAngle;
        private int _itsSubframeType;
        private Dictionary<TreepieTypeEnum, double> _itsTemporaryMinAndMax;
        private Dictionary<TreepieTypeEnum, double> _itsWedgeAngle;
        private String _nameOfFrame;
        private int _numberOfBadPackets;
        private PacketFriendlyNameLookup _packetFriendlyNameLookup;
        private IList<WiFiAccessPoint> _sortedApList;
        private double _turtleDataRate;
        private List<Node> _wastedChildren;
        private string _apAlias;
        private Color _color;
        private uint depth;
        private int grandChildrenCount;
        private string name;
        private object id;
        private float retryRate;
        private double totalNumberOfPackets;
        private IPacketDescriptor _item;
        private Node _parent;
        private bool _torchBearerChangedFlag;
        private string uniqueId;
   
        #endregion Fields 

        #region Properties (39) 

        /// <summary>
        /// Get-only auto-properties like this one can be assigned only in a Node constructor or
        /// initializer, never later by callers or by Node's own methods.
        /// </summary>
        public string ItsEssid { get; }

        public double ItsAggregateDataRate { get; private set; }

        public Dictionary<TreepieTypeEnum, double> ItsAggregateValue { get; }

        public List<float> ItsChannelsList { get; }

        /// <summary>
        /// Children are exposed here as a list with a private setter, separate from the
        /// object-keyed dictionary field.
        /// </summary>
        public List<Node> ItsChildren { get; private set; }

        public string ItsApAlias { get; set; }

        public int ItsChildrenCount { get; }

        public Color ItsColor { get; set; }

        public uint ItsDepth { get; private set; }

        public int ItsDepthFromPrecious { get; set; }

        public string ItsEssidUniqueName { get; private set; }

        public int ItsGrandChildrenCount { get; private set; }

        public int ItsGreatGrandChildrenCount { get; private set; }

        public bool ItsHasTheTorchFlag { get; set; }

        public Dictionary<double, double> ItsHistogramDataRates { get; }

        public object ItsId { get; set; }

        public float ItsInvalidPacketsPercentage { get; set; }

        public bool ItsLeafNodeFlag { get; }

        public string ItsMacAddress { get; }

        public ulong ItsMacAddressLongValue { get; }

        public double ItsMinimumDataRate { get; set; }

        public string ItsName { get; set; }

        public IPacketDescriptor ItsPacketModelData { get; private set; }

        public Node ItsParent { get; private set; }

        /// <summary>
        /// Percentage, start-angle and wedge-angle dictionaries have public setters, so callers can
        /// replace a whole dictionary, not just its entries.
        /// </summary>
        public Dictionary<TreepieTypeEnum, double> ItsPercentageOfParent { get; set; }

        /// <summary>
        /// Being private, this accessor is usable only inside Node; it returns the readonly field
        /// itself, so edits through it change that same dictionary.
        /// </summary>
        private Dictionary<TreepieTypeEnum, double> ItsRawValue { get { return _itsRawValue; } }

        public float ItsRetryRate { get; }

        public string ItsSsid { get; }

        public Dictionary<TreepieTypeEnum, double> ItsStartAngle { get; set; }

        public Infrastructure.Services.IEEE80211FrameSupertypeEnumeration ItsSubframeType { get; }

        public bool ItsTorchBearerChangedFlag { get; set; }

        public string ItsUniqueId { get; private set; }

        public string ItsVendorName { get; }

        public Dictionary<TreepieTypeEnum, double> ItsWedgeAngle { get; set; }

        #endregion Properties 
    }

    public partial class PacketCollection : IEnumerable<IPacketDescriptor>
    {
        #region Fields (2) 

        /// <summary>
        /// Start and end are stored independently, with no check that start precedes end.
        /// </summary>
        private DateTime _itsEndTime;
        private DateTime _itsStartTime;

        #endregion Fields 

        #region Properties (3) 

        public DateTime ItsEndTime
        {
            get { return _itsEndTime; }

            set { _itsEndTime = value; }
        }

        /// <summary>
        /// Gets ItsPackets.
        /// </summary>
        public IList<IPacketDescriptor> ItsPackets
        {
            // The internal setter lets only code in this assembly replace the list, but anyone
            // holding it can still add or remove entries through IList.
            get; internal set;
        }

        public DateTime ItsStartTime
        {
            get { return _itsStartTime; }

            set { _itsStartTime = value; }
        }

        #endregion Properties 

        /// <summary>
        /// Enumeration walks ItsPackets directly, so ItsPackets must be assigned before a foreach;
        /// if it is a List&lt;T&gt;, changing it mid-enumeration makes the enumerator throw
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<IPacketDescriptor> GetEnumerator()
        {
            return ItsPackets.GetEnumerator();
        }

        /// <summary>
        /// The non-generic IEnumerable form forwards to the generic one, so both yield the same
        /// packets in the same order.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // This class is a Data Store for all the data we hold on the packets captured. There are no commands here just data
    [Export(typeof(PacketCollectionContainer))]
    public class PacketCollectionContainer
    {
        #region Fields (14) 

        /// <summary>
        /// The runtime runs this static initializer once, so every GetInstance caller on every
        /// thread receives this same object and shares all its collections and dictionaries.
        /// </summary>
        private static readonly PacketCollectionContainer Instance = new PacketCollectionContainer();

        /// <summary>
        /// 281474976710655 is 2^48 − 1, all 48 bits of a MAC address set, that is FF:FF:FF:FF:FF:FF
        /// when a MAC is held as a ulong.
        /// </summary>
        private const ulong Ieee80211Broadcast = 281474976710655;
        private const int LongStayDurationThreshold = 10;
        private const ulong zero = 0;
        private System.Collections.Generic.Dictionary<ulong, double> _bssidToWhileCardParkedHere;
        private System.Collections.Generic.Dictionary<ulong, int> _clientsToCdpNumbers;
        // List of bssids that could be spoofing de-auth.
        private System.Collections.Generic.List<ulong> _deAuthSuspectBssids;
        private readonly NodeTree _itsAggregateTreeNodes;
        // Allows us to get a PacketFriendlyName when packets are added.
        private PacketFriendlyNameLookup _packetFriendlyNameLookup;
        // This hold the manditory MAC address vendor lookup table.
        private VendorGenerator _vendorGenerator;
        private uint _wastedPacketCount;

        #endregion Fields 

        #region Properties (5) 

        /// <summary>
        /// Only the container can change the count; as a uint it wraps to zero past 4,294,967,295
        /// in an unchecked context.
        /// </summary>
        public uint ItsBadPacketCount
        {
            get { return _wastedPacketCount; }
            private set
            {
                _wastedPacketCount = value;
            }
        }

        /// <summary>
        /// Private setters here stop callers from replacing these dictionaries and lists, but not
        /// from changing what they contain.
        /// </summary>
        public System.Collections.Generic.Dictionary<ulong, string> ItsBssidToSsidDictionary { get; private set; }

        public List<UInt64> ItsDeAuthSpooferList { get; private set; }

        public PacketCollection ItsFullPacketCollection { get; private set; }

        /// <summary>
        /// Cache map of MAC addresses to vendors
        /// </summary>
        public System.Collections.Generic.Dictionary<ulong, string> ItsMacToVendorDictionary { get; private set; }

        public PacketCollection ItsWorkingPacketCollection { get; private set; }

        // This is a collction of the packets at the current depth. It is used to connect data to the Node Tree
        public PacketCollection ItsWorkingPacketCollectionAtCurrentDepth { get; private set; }

        #endregion Properties 

        /// <summary>
        /// The one container every part shares.
        /// </summary>
        public static PacketCollectionContainer GetInstance()
        {
            return Instance;
        }
    }

    public class PacketTimeBucket
    {
        #region Fields (14) 

        /// <summary>
        /// Start, end and aggregate air time are long tick counts while ItsTime is a double;
        /// nothing here checks that start is at or before end.
        /// </summary>
        private long _itsAggregateAirTimeTicks;
        /// <summary>
        /// Bytes and packets are uint, so a running total beyond 4,294,967,295 wraps in an
        /// unchecked context.
        /// </summary>
        private uint _itsBytes;
        private long _itsEndTicks;
        private uint _itsPackets;
        private long _itsStartTicks;
        private double _itsTime;

        #endregion Fields 

        #region Properties (15) 

        public long ItsAggregateAirTimeTicks
        {
            get { return _itsAggregateAirTimeTicks; }

            set { _itsAggregateAirTimeTicks = value; }
        }

        public uint ItsBytes
        {
            get { return _itsBytes; }

            set { _itsBytes = value; }
        }

        public long ItsEndTicks
        {
            get { return _itsEndTicks; }

            set { _itsEndTicks = value; }
        }

        public uint ItsPackets
        {
            get { return _itsPackets; }

            set { _itsPackets = value; }
        }

        public long ItsStartTicks
        {
            get { return _itsStartTicks; }

            set { _itsStartTicks = value; }
        }

        public double ItsTime
        {
            get { return _itsTime; }

            set { _itsTime = value; }
        }

        #endregion Properties
    }
}
namespace PacketModel.Services
{
    [Export]
    public sealed partial class PacketBucketsGenerator : IDisposable
    {
        #region Fields (16) 

        private const uint DefaultBucketCount = 500;
        private DateTime _lastEndTime;
        private DateTime _lastStartTime;
        private double _bucketWidthSeconds;
        private long _bucketWidthTicks;
        private readonly PacketCollectionContainer _packetCollectionContainer;
        private Range _itsSelectedRange;
        private List<IPacketDescriptor> _packets;
        /// <summary>
        /// The generator owns this source and both cancels and disposes it in Dispose.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private DateTime _lastUpdateTime;

        #endregion Fields 

        #region Properties (11) 

        public DateTime ItsDataEndTime { get; private set; }

        public DateTime ItsDataStartTime { get; private set; }

        /// <summary>
        /// Gets ItsAllBuckets.
        /// </summary>
        public IList<PacketTimeBucket> ItsAllBuckets { get; private set; }

        /// <summary>
        /// Gets ItsFilteredBuckets.
        /// </summary>
        public IList<PacketTimeBucket> ItsFilteredBuckets { get; private set; }

        /// <summary>
        /// Extremes are kept per TreepieTypeEnum; the private setters mean only the generator can
        /// swap these dictionaries.
        /// </summary>
        public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMaxDict { get; private set; }

        public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMinDict { get; private set; }


        public Range ItsSelectedRange
        {
            get { return _itsSelectedRange; }
            // The setter stores the given Range reference as-is, and because Range's own setters
            // are private, its start and end can change only inside Range.
            set { _itsSelectedRange = value; }
        }

        #endregion Properties 

        public void Dispose()
        {
            // Cancel runs before Dispose so anything watching the token is signaled while the
            // source is still usable; the ?. operator skips both calls when no source was created.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
        }
    }
}
namespace PacketModel
{
    public class Range
    {
        #region Fields (6) 

        private const double _tinyNumber = 0.000001;
        private double _itsEndValue;
        private double _itsStartValue;

        #endregion Fields 

        #region Properties (2) 

        /// <summary>
        /// Both values have private setters, so only Range's own code can set them.
        /// </summary>
        public double ItsEndValue
        {
            get { return _itsEndValue; }

            private set { _itsEndValue = value; }
        }

        public double ItsStartValue
        {
            get { return _itsStartValue; }

            private set { _itsStartValue = value; }
        }

        #endregion Properties 
    }

    /// <summary>
    /// Carries two Node references, ItsEssidNode and ItsRadioNode, each settable and null until
    /// assigned.
    /// </summary>
    public class TreeBuildCompletedEventArgs
    {
        #region Fields (2) 

        private Node _itsEssidNode;
        private Node _itsRadioNode;

        #endregion Fields 

        #region Properties (2) 

        public Node ItsEssidNode
        {
            get { return _itsEssidNode; }

            set { _itsEssidNode = value; }
        }

        public Node ItsRadioNode
        {
            get { return _itsRadioNode; }

            set { _itsRadioNode = value; }
        }

        #endregion Properties 
    }
}
