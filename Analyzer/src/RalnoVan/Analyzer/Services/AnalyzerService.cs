/*
 * Analysis service exported for MEF composition. It holds a packet collection container, an access
 * point container, a channel analyzer and an event aggregator, plus three dictionaries for access
 * points, packet descriptors by int key and client lists. It publishes its results through an
 * event whose arguments carry a read-only collection of channel observation reports.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using RalnoVan.Analyzer.Models;
using RalnoVan.Infrastructure.Events;
using ParserLibInterface;
using PacketModel;
using RalnoVan.Shared.CoreWiFi;

namespace RalnoVan.Analyzer.Services
{
	[Export]
	public partial class AnalyzerService : IDisposable
    {
		private Dictionary<ulong, WiFiAccessPoint> _buildApReportTest;
		private Dictionary<int, IList<IPacketDescriptor>> _packetCountTest;
        private Dictionary<ulong, List<WiFiClient>> _clientsTest;

        private readonly IEventAggregator _eventAggregator;
        private readonly PacketCollectionContainer _itsPacketCollectionContainer;
        private readonly WiFiAccessPointContainer _itsAccessPointContainer;
        private readonly ChannelAnalyzer _itsChannelAnalyzer;

		/// <summary>
		/// Null while no handler is subscribed, so raising it needs a null check.
		/// </summary>
		public event EventHandler<ObservationReportEventArgs> ChannelObservationReportsAvailableEvent;

        /// <summary>
        /// The service holds no subscription or cancellation source to release.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Because the setter of ItsReports is private, only this class can set it, and as a
    /// ReadOnlyCollection it lets handlers read the reports but not add or remove any.
    /// </summary>
    public class ObservationReportEventArgs : EventArgs
    {
        public ReadOnlyCollection<ChannelObservationReport> ItsReports { get; private set; }
    }
}
