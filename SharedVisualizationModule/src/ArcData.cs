/*
 * Holds one arc's traffic figures: byte, packet and time totals, aggregate and minimum data rates,
 * retry rate, a channel or a channel list, child and grandchild counts, and a parent flag. They
 * are plain settable properties with no logic, exposed by Arc through ItsArcData.
 */
using System.Collections.Generic;

namespace SharedVisualizationModule 
{
    public class ArcData
    {

        private List<float> _channels;
        private double _aggregateDataRate;
        private double _bytes;
        private uint _channel;
        private int _childrenCount;
        private int _grandChildrenCount;
        private bool _hasParentFlag;
        private double _minimumDataRate;
        private double _packetCount;
        private float _retryRate;
        private double _time;

        public double ItsAggregateDataRate { get; set; }

        public double ItsBytes { get; set; }

        public uint ItsChannel { get; set; }
        /// <summary>
        /// This list starts null, unlike the numeric properties, which start at zero, so readers
        /// must check it before use.
        /// </summary>
        public List<float> ItsChannels { get; set; }

        public int ItsChildrenCount { get; set; }

        public int ItsGrandChildrenCount { get; set; }

        public bool ItsHasParentFlag { get; set; }

        public double ItsMinimumDataRate { get; set; }

        public double ItsPacketCount { get; set; }

        public float ItsRetryRate { get; set; }

        public double ItsTime { get; set; }
    }
}
