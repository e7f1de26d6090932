using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using CaptureModule.ViewModels;

namespace CaptureModule.Services
{
    /// <summary>
    /// Texts and placeholder channels of the capture controls.
    /// </summary>
    public static class CaptureConstants
    {
        public const string kChanalyzerWarning = "Warning";
        public const string kNoChannelsToAnalyze = "0";
        public const string kFiveSingleHoppy = "0";
        public const string kListeningProgress = "Listening on the selected adapter...";
        /// <summary>
        /// Contained in the aggregator entry's name, which marks a channel hopper selection.
        /// </summary>
        public const string kChannelHopperSelected = "Aggregator";
        public const string kAirpcapSelection = "AirPcap Selection";
        public const string kAirpcapConfiguration = "AirPcap Configuration";
    }

    public static class CaptureUtilities
    {
        /// <summary>
        /// Keeps the channels of the band: 1 to 14 for 2.4 GHz, the rest for 5 GHz. No list (the
        /// channels are not known yet) stays none.
        /// </summary>
        public static List<string> FilterChannelBand(List<string> channels, CaptureControlViewModel.ChannelBandEnum band)
        {
            return channels?.Where(c => (Convert.ToInt32(c) <= 14) == (band == CaptureControlViewModel.ChannelBandEnum.TwoGhz)).ToList();
        }
    }

    /// <summary>
    /// Saves capture files the user saves by hand.
    /// </summary>
    [Export]
    public class CaptureFileSaver
    {
    }
}
