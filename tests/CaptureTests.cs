/*
 * Tests of the capture path: they drive a CaptureHandler and a CaptureControlViewModel, then check
 * what reached the driver's static adapter list. Because that list is static, the channel state
 * one test sets stays for the tests after it, so each assertion checks values set by the same
 * test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AirPcap;
using CaptureModule.Services;
using CaptureModule.ViewModels;
using Infrastructure.ViewModels;
using RalnoVan.Capture;
using RalnoVan.Infrastructure.Events;
using Xunit;

namespace Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// Loads the adapters and selects index 0; most tests start from here.
        /// </summary>
        private static CaptureHandler HandlerOnFirstAdapter()
        {
            var handler = new CaptureHandler();
            handler.GetAllAdapter();
            handler.ItsSelectedAdapter = 0;
            return handler;
        }

        [Fact]
        public void HandlerListsTheDriversAdapters()
        {
            CaptureHandler handler = HandlerOnFirstAdapter();

            // Assert.Single fails unless there is exactly one device, and the driver reports one
            // adapter by default.
            AirpcapDevice device = Assert.Single(handler.ItsAdapterList);
            Assert.Equal(AirpcapDriver.Adapters[0].Description, device.ItsDeviceDescription);
            Assert.Equal(AirpcapDriver.Adapters[0].Channels, device.ItsChannels);
        }

        [Fact]
        public void SupportedChannelIsSetAndAnyOtherRefused()
        {
            CaptureHandler handler = HandlerOnFirstAdapter();

            Assert.True(handler.AttemptToSetChannel(6));
            // 15 is not among the supported channels (1 to 14, then 36 upward), so the handler
            // refuses it and the driver keeps 6.
            Assert.False(handler.AttemptToSetChannel(15));
            Assert.Equal(6, AirpcapDriver.Adapters[0].Channel);
            Assert.Equal(6, handler.ItsSelectedChannel);
        }

        [Fact]
        public void NoSuchAdapterTakesNoChannel()
        {
            // A handler with no adapters loaded refuses, and so does one whose selection is -1.
            Assert.False(new CaptureHandler().AttemptToSetChannel(6));

            CaptureHandler handler = HandlerOnFirstAdapter();
            handler.ItsSelectedAdapter = -1;
            Assert.False(handler.AttemptToSetChannel(6));
        }

        [Fact]
        public void BondingChoiceReachesTheDriverAsTheExtensionChannel()
        {
            CaptureHandler handler = HandlerOnFirstAdapter();
            // The test expects the bonding choice on the view model to reach the driver through
            // the handler: Below as -1 and Above as +1.
            var viewModel = new CaptureControlViewModel(new EventAggregator(), handler, new CaptureFileSaver(), new CapturingProgressNotifier());

            viewModel.ItsBondedChannelValue = ChannelBondValuesEnum.Below;
            Assert.True(handler.AttemptToSetChannelBonding(40));
            Assert.Equal(-1, AirpcapDriver.Adapters[0].ExtensionChannel);

            viewModel.ItsBondedChannelValue = ChannelBondValuesEnum.Above;
            Assert.True(handler.AttemptToSetChannelBonding(36));
            Assert.Equal(1, AirpcapDriver.Adapters[0].ExtensionChannel);
            // 36 and 40 are both supported, so each call succeeds and the last channel set stays.
            Assert.Equal(36, AirpcapDriver.Adapters[0].Channel);
        }

        [Fact]
        public void SelectingAnAdapterConfiguresItOnTheChosenChannelAndTheAggregatorDoesNot()
        {
            CaptureHandler handler = HandlerOnFirstAdapter();
            var notifier = new CapturingProgressNotifier();
            var viewModel = new CaptureControlViewModel(new EventAggregator(), handler, new CaptureFileSaver(), notifier);
            // The band setter fills the channel list, but it names MessageBox, which Mono cannot load.
            typeof(CaptureControlViewModel).GetField("itsAnalyzedChannelList", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(viewModel, CaptureUtilities.FilterChannelBand(handler.ItsAdapterList[0].ItsChannels.Select(c => c.ToString()).ToList(), CaptureControlViewModel.ChannelBandEnum.TwoGhz));
            // The field now holds "1" to "14", so the "11" and "6" chosen below are in the list.
            string adapter = handler.ItsAdapterList[0].ItsDeviceDescription;
            viewModel.ItsSelectedConfigDevice = adapter;

            viewModel.ItsSelectedChannel = "11";
            viewModel.ItsBondedChannelValue = ChannelBondValuesEnum.Above;
            // Choosing the device last is expected to set channel 11 with extension +1 on the
            // driver and to leave the busy indicator hidden.
            viewModel.ItsSelectedDevice = adapter;

            Assert.Equal("11", viewModel.ItsSelectedChannel);
            Assert.Equal(11, AirpcapDriver.Adapters[0].Channel);
            Assert.Equal(1, AirpcapDriver.Adapters[0].ExtensionChannel);
            Assert.Null(notifier.ItsBusyMessage);

            viewModel.ItsSelectedChannel = "6";
            // The name contains "Aggregator", and the test expects the driver to stay on 11 even
            // though "6" is selected.
            viewModel.ItsSelectedDevice = "Multi-Channel Aggregator";
            Assert.Equal(11, AirpcapDriver.Adapters[0].Channel);
        }

        [Fact]
        public void FilterChannelBandKeepsTheChannelsOfTheBand()
        {
            var channels = new List<string> { "1", "11", "14", "36", "165" };

            // Each channel is kept when "at most 14" matches "band is 2.4 GHz": 1, 11 and 14 for
            // TwoGhz, and 36 and 165 otherwise, each in its input order.
            Assert.Equal(new[] { "1", "11", "14" }, CaptureUtilities.FilterChannelBand(channels, CaptureControlViewModel.ChannelBandEnum.TwoGhz));
            Assert.Equal(new[] { "36", "165" }, CaptureUtilities.FilterChannelBand(channels, CaptureControlViewModel.ChannelBandEnum.FiveGhz));
        }
    }
}
