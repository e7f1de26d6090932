using System;
using System.Collections.Generic;
using System.Linq;
using AirPcap;
using System.ComponentModel.Composition;
using System.Threading;
using RalnoVan.Capture;
using RalnoVan.Leanalytics.Interfaces;
using Infrastructure.Services;

namespace CaptureModule.Services
{
    /// <summary>
    /// Handles all communication between Chanalyzer and the Kernal Mode driver that captures packets
    /// </summary>
    [Export]
    public class CaptureHandler
    {
        /// <summary>
        /// stores the unomdified result of the AC_OP_GET_DEVICES
        /// </summary>
        private List<AirpcapDevice> itsAdapters;

        /// <summary>
        /// Index of the AC_OP_GET_DEVICES that will be the one that all capture functions will act upon
        /// </summary>
        private int selectedAdapter;

        /// <summary>
        /// Current channel that will be captured on, does not necessarily denote a unique center frequency
        /// </summary>
        private int selectedChannel;

        /// <summary>
        /// Flag indicating if capture is currently active or idle
        /// </summary>
        private bool captureActiveFlag;

        /// <summary>
        /// The total amount of times we receive an error on reading the source packets
        /// </summary>
        private int retryCount;

        #region Captured Packet Counts
        /// <summary>
        /// Count of all packets captured
        /// </summary>
        private int capturedPacketCount;

        /// <summary>
        /// Count of all naughty packets
        /// </summary>
        private int badPacketCount;

        /// <summary>
        /// Count of all management packets
        /// </summary>
        private int managementPacketCount;

        /// <summary>
        /// Count of all data packets
        /// </summary>
        private int dataPacketCount;

        /// <summary>
        /// Count of all Control packets
        /// </summary>
        private int controlPacketCount;
        #endregion

        /// <summary>
        /// Stores the value of the file name that the capture is saving to
        /// </summary>
        private string captureFileName;

        /// <summary>
        /// Queue of packets that represents the packet stream
        /// </summary>
        private Queue<byte[]> packetStream;


        /// <summary>
        /// Indicator that an empty packet has been sent, so that the renderer doesn't hang
        /// </summary>
        private bool handledEmptyPacket;

        /// <summary>
        /// Object that controls synchonization to packetStream
        /// </summary>
        private readonly object stream;

        /// <summary>
        /// Value of the address of the wireless card, changes depending on what card is actually selected
        /// </summary>
        private int deviceAddress;

        /// <summary>
        /// Flag that enables or disables non-real data, like packets or FFT, depending on Demo Version or not
        /// </summary>
        private readonly bool demoMode;

        /// <summary>
        /// Currently executing task for capture
        /// </summary>
        private CancellationTokenSource capturingOperation;

        /// <summary>
        /// Currently executing task forof file saving
        /// </summary>
        private CancellationTokenSource savingOperation;

        /// <summary>
        /// Stores the value of the filename that is associated with the Current Capture
        /// </summary>
        private string filename = String.Empty;

        /// <summary>
        /// stores the value of the number of packets that were dropped during capture
        /// </summary>
        private int itsActualDroppedCount = 0;

        /// <summary>
        /// Stores the value of number of dropped packets that resulted from an allignment error
        /// </summary>
        private int itsActualDroppedCountAllignment = 0;

        #region Public Communication
        /// <summary>
        /// gets the entire list of compatible adapters, reset upon a call to GetAllAdapter
        /// </summary>
        public List<AirpcapDevice> ItsAdapterList
        {
            // Returns the stored list itself, so callers can change it; null until the list is
            // first filled.
            get { return itsAdapters; }
        }

        /// <summary>
        /// Gets or sets the value of the selectedAdapter
        /// </summary>
        public int ItsSelectedAdapter
        {
            // Used as an index into ItsAdapterList with no range check, so -1 from a failed
            // FindIndex is stored unchanged.
            get { return selectedAdapter; }
            // Setting this does not reconfigure anything here; it only records which adapter later
            // calls act on.
            set { selectedAdapter = value; }
        }

        /// <summary>
        /// Gets or sets the currently selected channel
        /// </summary>
        public int ItsSelectedChannel
        {
            // Plain storage; the channel is not sent to the driver when this is set.
            get { return selectedChannel; }
            set { selectedChannel = value; }
        }

        /// <summary>
        /// Returns the current state of the flag that indicates if capture is currently running
        /// </summary>
        public bool ItsCaptureActiveFlag
        {
            // Read-only from outside, so only this class can mark capture as started or stopped.
            get { return captureActiveFlag; }
        }

        /// <summary>
        /// Gets or sets the number of retries that the reading thread has retried 
        /// after each source packet retry
        /// </summary>
        public int ItsRetryCount
        {
            // Settable so callers can reset it to zero between captures.
            get { return retryCount; }
            set { retryCount = value; }
        }

        /// <summary>
        /// Gets or sets the count of the packets captured
        /// </summary>
        public int ItsCapturedPacketCount
        {
            // These counters are plain ints with no lock, so writes from a capture thread and
            // reads from the UI are not synchronised.
            get { return capturedPacketCount; }
            set { capturedPacketCount = value; }
        }

        /// <summary>
        /// Gets or sets the count of the bad access control packets captured
        /// </summary>
        public int ItsBadPacketCount
        {
            // A count of bad packets, kept apart from the captured total.
            get { return badPacketCount; }
            set { badPacketCount = value; }
        }

        /// <summary>
        /// Gets or sets the count of management packets
        /// </summary>
        public int ItsManagementPacketCount
        {
            // Management, data and control counts are kept apart; nothing shown makes them add up
            // to the captured total.
            get { return managementPacketCount; }
            set { managementPacketCount = value; }
        }

        /// <summary>
        /// Gets or sets the count of data packets captured
        /// </summary>
        public int ItsDataPacketCount
        {
            // Reset by assigning zero through the setter.
            get { return dataPacketCount; }
            set { dataPacketCount = value; }
        }

        /// <summary>
        /// Gets or sets the count of control packets captured
        /// </summary>
        public int ItsControlPacketCount
        {
            // Same rule as the other counters: stored as given, with no range check.
            get { return controlPacketCount; }
            set { controlPacketCount = value; }
        }

        /// <summary>
        /// Gets the handler for the current capture data stream
        /// </summary>
        public Queue<byte[]> ItsPacketStream
        {
            // Hands out the live queue; any access outside this class should take a lock on the
            // stream object, as the field comment says, or it races the writer.
            get { return packetStream; }
        }

        /// <summary>
        /// Gets or sets the value of the current bonding value
        /// </summary>
        public int ItsBondingValue { get; set; }

        /// <summary>
        /// gets or sets the filename that is currently associated with the pcap or 
        /// if its not set, returns an empty string,
        /// </summary>
        public string ItsCaptureFileName
        {
            // Null until assigned, since the field has no initialiser.
            get { return captureFileName; }
            set { captureFileName = value; }
        }

        /// <summary>
        /// Gets or sets the value of the filename that is displayed in the CaptureDetailsView
        /// </summary>
        public string ItsFilename
        {
            // Starts as an empty string rather than null, so display bindings never receive null.
            get { return filename; }
            set { filename = value; }
        }
        #endregion

        /// <summary>
        /// Fills ItsAdapterList with the adapters the driver reports
        /// </summary>
        public void GetAllAdapter()
        {
            itsAdapters = AirpcapDriver.Adapters.Select(a => new AirpcapDevice { ItsDeviceDescription = a.Description, ItsChannels = a.Channels.ToList() }).ToList();
        }

        /// <summary>
        /// Sets the channel on the selected adapter; returns whether the driver took it
        /// </summary>
        public bool AttemptToSetChannel(int channel)
        {
            return SetChannel(channel, 0);
        }

        /// <summary>
        /// Sets the channel on the selected adapter with ItsBondingValue as its extension channel
        /// </summary>
        public bool AttemptToSetChannelBonding(int channel)
        {
            return SetChannel(channel, ItsBondingValue);
        }

        private bool SetChannel(int channel, int extensionChannel)
        {
            if (itsAdapters == null || selectedAdapter < 0 || selectedAdapter >= itsAdapters.Count
                || !AirpcapDriver.Adapters[selectedAdapter].SetChannel(channel, extensionChannel))
            {
                return false;
            }
            selectedChannel = channel;
            return true;
        }
    }
}
