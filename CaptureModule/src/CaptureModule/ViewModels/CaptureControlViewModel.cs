using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CaptureModule.Services;
using RalnoVan.Infrastructure.Events;
using Infrastructure.Services;
using Infrastructure.ViewModels;
using RalnoVan.Capture;
using Microsoft.Practices.Prism.ViewModel;
using RalnoVan.Leanalytics.Interfaces;


namespace CaptureModule.ViewModels
{


    /// <summary>
    /// Viewmodel for the Chanalyzer capture controls
    /// </summary>
    [Export(typeof(CaptureControlViewModel))]
    public partial class CaptureControlViewModel : NotificationObject, IDisposable, IPartImportsSatisfiedNotification
    {

        #region Band Enum
        /// <summary>
        /// Enum that stores the bands of channels selected for the interface to list for a channel
        /// and will ultimately be redone later to represent fixed channels instead of center frequencies
        /// </summary>
        public enum ChannelBandEnum
        {
            /// <summary>
            /// The 2GHz Band
            /// </summary>
            TwoGhz = 0,

            /// <summary>
            /// The 5GHz Band
            /// </summary>
            FiveGhz = 1
        }
        #endregion



        #region Class Attributes

        /// <summary>
        /// Name for the string that is used to aggregate all the different adapters in the menus.
        /// </summary>
        private const string kAdapterReplacement = "Multi-Channel Aggregator";

        /// <summary>
        /// Flag that stealth should be written to files
        /// </summary>
        private bool itsWriteToFileFlag;

        /// <summary>
        /// Value of the current bonded channels as defined by the Channel Bond Enum.
        /// </summary>
        private ChannelBondValuesEnum itsBondValue;

        

        /// <summary>
        /// Service that represents the handler for creating captures 
        /// that get fed into the InfoCenter
        /// </summary>
        private CaptureHandler theirCaptureHandler;

        /// <summary>
        /// Service that represents the handler for saving capture active files
        /// (files manually saved)
        /// </summary>
        private CaptureFileSaver theirCaptureFileSaver;

        /// <summary>
        /// Stores the value of the unbonded channels that are available for the current selected adapter
        /// </summary>
        private List<string> itsAnalyzedChannelList;

        /// <summary>
        /// Records the EventAggregator object that will manage the applications events
        /// </summary>
        private readonly IEventAggregator itsAggregator;

        /// <summary>
        /// Stores the value of the raw channels available, not filtered for bonding and not bonded
        /// </summary>
        private List<string> itsRawAvailableChannels;

        /// <summary>
        /// The value of the selected channel.
        /// </summary>
        private ChannelBandEnum selectedChannelBand;

        /// <summary>
        /// Flag that holds the state of the Toggle button for AirPcapConfiguration
        /// </summary>
        private bool itsConfigurationAvailableFlag;

        /// <summary>
        /// Stores the value for the Airpcap selected Device
        /// </summary>
        private string itsSelectedDevice;

        /// <summary>
        /// Stores the value of the actual currently selected channel through the UI
        /// </summary>
        private string itsSelectedChannel;

        /// <summary>
        /// Stores the value of the currently selected Configuration device through the UI
        /// </summary>
        private string itsSelectedConfigDevice;

        /// <summary>
        /// Stores the full list of adapters and their corresponding channels
        /// </summary>
        private List<string> itsDeviceList;

        /// <summary>
        /// Flag that captures whether an Airpcap is detected or not
        /// </summary>
        private bool itsAirPcapDetectedFlag;

        /// <summary>
        /// Holds a reference to the list of devices for the device listbox
        /// </summary>
        private List<string> itsAmendedDeviceList;

        /// <summary>
        /// Flag that determines if the settings for the current capture session have changed
        /// </summary>
        private bool itsSettingsChangedFlag;

        /// <summary>
        /// Token for the Subscribed Event from the filter, so that it can be unsubscribed later
        /// </summary>
        private SubscriptionToken itsFilterResultsSubscriptionToken;

        /// <summary>
        /// Stores the value of the view that should capture the progress notifications, used to allow the 
        /// use to navigate away form the upload upon start.
        /// </summary>
        private ProgressNotificationViewModel itsProgressViewModel;

        /// <summary>
        /// Holds a reference to the ProgressNotifier object
        /// </summary>
        private CapturingProgressNotifier itsProgressNotifier;

        /// <summary>
        /// Flag that holds the value of the CaptureControl Window, on whether or not to enable the Start Button
        /// </summary>
        private bool itsStartButtonCommandEnabledFlag;

        /// <summary>
        /// Flag that holds the current state of the stop button that enabled or disables it
        /// </summary>
        private bool itsStopCommandEnabledFlag;

        /// <summary>
        /// Flag that captures whether the CurrentFilter in the FilterTableViewModel is dirty and needs to be persisted
        /// </summary>
        private bool itsFilterChangedFlag;

        /// <summary>
        /// Token for the Subscribed Event from capture handler when it's completed all analysis
        /// </summary>
        private SubscriptionToken itsAnalysisCompletedSubscriptionToken;

        /// <summary>
        /// Stores the command that is called when the Start Button is Pressed
        /// </summary>
        private ICommand itsStartButtonCommand;

        /// <summary>
        /// Stores the command that is called when the Stop button is pressed
        /// </summary>
        private ICommand itsStopButtonCommand;

        /// <summary>
        /// Stores the command that is called when a capture configuration has been applied
        /// </summary>
        private ICommand itsApplyButtonCommand;

        #endregion

        [ImportingConstructor]
        public CaptureControlViewModel(IEventAggregator aggregator, CaptureHandler captureHandler, CaptureFileSaver captureFileSaver, CapturingProgressNotifier progressNotifier)
        {
            itsAggregator = aggregator;
            theirCaptureHandler = captureHandler;
            theirCaptureFileSaver = captureFileSaver;
            itsProgressNotifier = progressNotifier;
        }

        #region Bound Commands


        /// <summary>
        /// Gets or sets the command that is called when the Start Button is Pressed
        /// </summary>
        public ICommand ItsStartButtonCommand
        {
            get { return itsStartButtonCommand; }
            set { itsStartButtonCommand = value; }
        }

        /// <summary>
        /// Gets or sets the command that is called when the Stop button is pressed.
        /// </summary>
        public ICommand ItsStopButtonCommand
        {
            get { return itsStopButtonCommand; }
            set { itsStopButtonCommand = value; }
        }

        /// <summary>
        /// Gets or sets the command that is called when a capture configuration has been applied
        /// to the AirPcap device
        /// </summary>
        public ICommand ItsApplyButtonCommand
        {
            get { return itsApplyButtonCommand; }
            set { itsApplyButtonCommand = value; }
        }



        #endregion



        #region Public Communication/ Used in Views etc.

        /// <summary>
        /// Gets or sets the value of the channel band enum
        /// </summary>
        public ChannelBandEnum ItsChannelBand
        {
            // The setter re-filters the lists and re-applies the channel, so assigning the same
            // band again still redoes all of that work.
            get { return selectedChannelBand; }
            set {
                selectedChannelBand = value;
                // Refresh the list of device and channels to account for the filter 
                SelectListEnhanced();
                //Refresh the list of available channels to account for the filter
                itsAnalyzedChannelList = CaptureUtilities.FilterChannelBand(ItsAvailableChannelList, selectedChannelBand); 
                OnPropertyChanged("ItsAvailableChannelList");
                // set the selected channel
                try
                {
                    // First() throws on an empty or a null list, and the catch below turns
                    // either into the no-channels placeholder.
                    ItsSelectedChannel = ItsAvailableChannelList.First();
                }
                catch (Exception e) when (e is InvalidOperationException || e is ArgumentNullException)
                {
                    // A null list means the channels are still loading, so no message is shown.
                    if(ItsAvailableChannelList == null)
                    {
                        // we dont know yet because its still loading.
                    }
                    else if( ItsAvailableChannelList.Count == 0 )
                    {
                        // *******tell users "your selection has not available channels" *****//
                        MessageBox.Show("Found no channels to analyze!", CaptureConstants.kChanalyzerWarning, MessageBoxButton.OK);
                        // nothing in that channel band
                    }

                    // Reached on any empty result, so the placeholder replaces whatever channel
                    // was chosen before.
                    ItsSelectedChannel = CaptureConstants.kNoChannelsToAnalyze;
                    
                }
                // update the selected adapters list
                if (ItsDeviceFullList != null)
                {
                    // The config device follows the chosen device only if it is still in the full
                    // list; otherwise the old config device stays.
                    if (ItsDeviceFullList.Contains(ItsSelectedDevice))
                    {
                        ItsSelectedConfigDevice = ItsSelectedDevice;
                    }
                }

                // attempt to reset the channel bonding list and the device list
                // scumbag airpcap driver is still broken (although not nearly to the same extent)
                ItsAirPcapDetectedFlag = theirCaptureHandler.AttemptToSetChannel(Convert.ToInt32(ItsSelectedChannel));
            }
        }

        /// <summary>
        /// Gets or sets the value of the bonded channel scope.
        /// </summary>
        public ChannelBondValuesEnum ItsBondedChannelValue
        {
            get { return itsBondValue; }
            set
            {
                // Set the property itself
                itsBondValue = value;
                // notify any viewmodel that was subscribed to if the changed flag has been triggered.
                OnPropertyChanged("ItsBondedChannelValue");
                // Set the value in the capture handler.
                theirCaptureHandler.ItsBondingValue = ItsGHzBondingEnumvalue(itsBondValue);
            }
        }

        /// <summary>
        /// Gets or sets the selected adapter that will be captured on and configured with
        /// </summary>
        public string ItsSelectedDevice
        {
            get { return itsSelectedDevice; }
            set
            {
                // Stored before the check, so any device name is kept even when no reconfiguration
                // follows.
                itsSelectedDevice = value;
                // this means one of the channel list items has been selected so
                // we need to retrieve settings appropriate for it and update the control properties
                if (!kAdapterReplacement.Equals(itsSelectedDevice)) //it goes through this twice but only needs to set config once
                {
                    // The busy indicator is hidden only at the end of this branch; an exception
                    // part-way leaves it showing.
                    itsProgressNotifier.ShowBusyIndicator(CaptureConstants.kListeningProgress);
                    OnPropertyChanged("ItsSelectedChannel");

                    // determine the physical device selected
                    if (-1 != theirCaptureHandler.ItsAdapterList.FindIndex(a => a.ItsDeviceDescription.ToLower().Contains(ItsSelectedConfigDevice.ToLower())))
                    {
                        theirCaptureHandler.ItsSelectedAdapter = theirCaptureHandler.ItsAdapterList.FindIndex(a => a.ItsDeviceDescription.ToLower().Contains(ItsSelectedConfigDevice.ToLower()));
                    }
                    else
                    {
                        // When no adapter description matches, the index comes from the display
                        // list instead, which can differ from the adapter list order or be -1.
                        theirCaptureHandler.ItsSelectedAdapter = ItsDeviceFullList.FindIndex(a => a.ToLower().Contains(ItsSelectedConfigDevice.ToLower()));
                    }

                    // attempts to update the channel configuration for the selected adapter
                    // just in case the airpcap driver is wacky
                    theirCaptureHandler.AttemptToSetChannelBonding(Convert.ToInt32(ItsSelectedChannel));

                    // A hopper selection needs the channel list filtered by the current band
                    // again.
                    if (itsSelectedDevice.Contains(CaptureConstants.kChannelHopperSelected))
                    {
                        itsAnalyzedChannelList = CaptureUtilities.FilterChannelBand(ItsAvailableChannelList, selectedChannelBand);
                    }

                    // check if the values are matching first
                    if (-1 != ItsAvailableChannelList.FindIndex(i => i.Contains(ItsSelectedChannel)))
                    {
                        ItsSelectedChannel = ItsAvailableChannelList.Where(i => i.Contains(ItsSelectedChannel)).ToArray()[0];
                    }
                    else if (0 != ItsAvailableChannelList.Count)
                    {
                        // show the user they've done something is the extra channels
                        if (itsSelectedDevice.Contains(CaptureConstants.kChannelHopperSelected))
                        {
                            // The message is shown only for hopper selections whose earlier
                            // channel is not offered.
                            SelectionResultsMessage();
                        }
                        
                         // Falls back to the first offered channel when the previous one is not in
                         // the list.
                         ItsSelectedChannel = ItsAvailableChannelList[0];
                    }
                    else
                    {
                        // With no channels at all, a fixed placeholder value is used instead.
                        ItsSelectedChannel = CaptureConstants.kFiveSingleHoppy;
                    }
                    itsProgressNotifier.HideBusyIndicator();
                }
                else
                {
                    // For the aggregator, only the stop-button binding is asked to refresh.
                    OnPropertyChanged("ItsStopButtonEnabledFlag");
                }

            }
        }

        /// <summary>
        /// Gets or sets the String value of the channel selected
        /// </summary>
        public string ItsSelectedChannel
        {
            get { return itsSelectedChannel; }
            set
            {
                itsSelectedChannel = value;
                // Notifies on every assignment, even when the value has not changed.
                OnPropertyChanged("ItsSelectedChannel");
            }
        }

        /// <summary>
        /// Gets or sets the value for the selected configuration device
        /// </summary>
        public string ItsSelectedConfigDevice
        {
            get { return itsSelectedConfigDevice; }
            set
            {
                itsSelectedConfigDevice = value;
                // Notifies without reconfiguring; the device setter reads this value later to pick
                // the adapter.
                OnPropertyChanged("ItsSelectedConfigDevice");

            }
        }

        /// <summary>
        /// Gets or sets the full list of channels for the device
        /// </summary>
        public List<string> ItsDeviceFullList
        {
            get { return itsDeviceList; }
            set
            {
                // Replaces the whole list; callers that kept the old list do not see later
                // changes.
                itsDeviceList = value;
                OnPropertyChanged("ItsDeviceFullList");
            }
        }

        /// <summary>
        /// Gets the list of devices for the device listbox
        /// </summary>
        public List<string> ItsDeviceAmendedList
        {
            // Null until SelectListEnhanced first fills it.
            get { return itsAmendedDeviceList; }
        }

        /// <summary>
        /// Gets or sets the flag that determines if an Airpcap has been detected
        /// </summary>
        public bool ItsAirPcapDetectedFlag
        {
            get { return itsAirPcapDetectedFlag; }
            set
            {
                itsAirPcapDetectedFlag = value;
                // Set from the result of applying the channel, so false can mean the driver
                // refused the channel as well as no device found.
                OnPropertyChanged("ItsAirPcapDetectedFlag");
            }
        }

        /// <summary>
        /// gets or sets the value for the flag that determines if multiple airpcaps have been detected.
        /// </summary>
        public bool ItsMultipleAirPcapFlag { get; set; }

        /// <summary>
        /// Gets the value of the AirpcapConfigurationBoxTitle
        /// </summary>
        public string ItsAirPcapConfigurationBoxTitle
        {
            get
            {
                // The title depends on the multiple-adapter flag, but that auto-property raises no
                // change notification, so the title binding is not refreshed by itself.
                if (ItsMultipleAirPcapFlag)
                {
                    return CaptureConstants.kAirpcapSelection;
                }
                else
                {
                    return CaptureConstants.kAirpcapConfiguration;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the stop boolean, to enable/disable the flag
        /// </summary>
        public bool ItsStopButtonEnabledFlag
        {
            get
            {
                return itsStopCommandEnabledFlag;
            }
            set
            {

                // Notifies only on a real change to avoid redundant binding updates.
                if (itsStopCommandEnabledFlag != value)
                {
                    itsStopCommandEnabledFlag = value;
                    OnPropertyChanged("ItsStopButtonEnabledFlag");
                }


            }
        }

        /// <summary>
        /// gets the list of available channels that were enhanced with frequency information for display
        /// </summary>
        public List<string> ItsAvailableChannelList
        {
            get
            {
                // Filtered by band; can be null until the first filter runs.
                return itsAnalyzedChannelList;
            }
        }

        /// <summary>
        /// Gets or sets the Settings Changed flag
        /// </summary>
        public bool ItsSettingsChangedFlag
        {
            get { return itsSettingsChangedFlag; }
            // Stored only; nothing here resets it after a capture starts.
            set { itsSettingsChangedFlag = value; }
        }

        /// <summary>
        /// Gets or sets the flag that is set when the airpcap config becomes available
        /// </summary>
        public bool ItsConfigurationAvailableFlag
        {
            get
            {
                return itsConfigurationAvailableFlag;
            }
            set
            {
                // Acts only when the value actually changes.
                if (itsConfigurationAvailableFlag != value)
                {
                    itsConfigurationAvailableFlag = value;
                    // We don't care what the driver thinks, if there aren't channels to select, 
                    //don't let the user try and start capture
                    if(ItsAvailableChannelList != null && ItsAvailableChannelList.Count > 0 && itsConfigurationAvailableFlag == true)
                    itsStartButtonCommandEnabledFlag = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads the adapters, takes the first one's channels and description (none without an
        /// adapter), and applies the current band to them.
        /// </summary>
        public void OnImportsSatisfied()
        {
            theirCaptureHandler.GetAllAdapter();
            AirpcapDevice adapter = theirCaptureHandler.ItsAdapterList.FirstOrDefault();
            itsRawAvailableChannels = adapter?.ItsChannels.Select(c => c.ToString()).ToList();
            ItsSelectedConfigDevice = adapter?.ItsDeviceDescription;
            ItsChannelBand = selectedChannelBand;
        }

        /// <summary>
        /// Rebuilds the device lists from the adapters (the device listbox also offers the
        /// aggregator) and resets the channel list to the raw channels.
        /// </summary>
        private void SelectListEnhanced()
        {
            ItsDeviceFullList = theirCaptureHandler.ItsAdapterList.Select(a => a.ItsDeviceDescription).ToList();
            itsAmendedDeviceList = new List<string>(ItsDeviceFullList) { kAdapterReplacement };
            OnPropertyChanged("ItsDeviceAmendedList");
            itsAnalyzedChannelList = itsRawAvailableChannels;
        }

        /// <summary>
        /// Maps the bonding choice to the driver's extension channel: -1 below, 0 none, +1 above.
        /// </summary>
        private int ItsGHzBondingEnumvalue(ChannelBondValuesEnum bondValue)
        {
            switch (bondValue)
            {
                case ChannelBondValuesEnum.Below:
                    return -1;
                case ChannelBondValuesEnum.Above:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Tells the user the channel chosen before is not offered, so the first one is taken.
        /// </summary>
        private void SelectionResultsMessage()
        {
            MessageBox.Show("The channel chosen before is not offered here; the first offered channel is selected.",
                            CaptureConstants.kChanalyzerWarning, MessageBoxButton.OK);
        }

        public void Dispose()
        {
            itsFilterResultsSubscriptionToken?.Dispose();
            itsAnalysisCompletedSubscriptionToken?.Dispose();
        }
    }
}
