/*
 * Declares a MEF-exported parser part that keeps state for parsing, loading, cancellation and live
 * capture. That state includes a file path, a parser wrapper and three event subscription tokens.
 * Progress, analytics and vendor services arrive through imports. Dispose releases the open, clear
 * and stop tokens. It then cancels and disposes both cancellation sources, each behind a null
 * check.
 */
using System;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.Infrastructure.Events;
using RalnoVan.WiFi;
using System.Threading;
using System.Windows.Input;
using System.ComponentModel.Composition;
using RalnoVan.WiFi.Services;
using ParserLibWrapper;
using Infrastructure.ViewModels;

namespace PacketModel
{
    [Export]
    public partial class PacketParser : IDisposable, IPartImportsSatisfiedNotification
    {
        #region Imports

        /// <summary>
        /// Public, unlike the other imports, so code outside the class can read or replace the
        /// notifier.
        /// </summary>
        [Import]
        public LoadingProgressNotifier _progressNotifier;



        [Import]
        private ProgressNotificationViewModel _progressNotificationViewModel;

        #endregion

        #region Data

        private readonly WiFiAccessPointContainer _accessPointContainer;
        private readonly ICommand _cancelCommand;
        private bool _isParsing;
        private string _filePath;
        private readonly IEventAggregator _eventAggregator;
        private bool _isLoading, _isCancelled, _isLiveCapture;
        private SubscriptionToken _openFileToken, _clearToken, _stopToken;
        private readonly PacketCollectionContainer _packetCollectionContainer;
        /// <summary>
        /// Two separate sources, so live work and other work can be cancelled independently of each
        /// other.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource, _liveCancellationTokenSource;
        private Wrapper _parserWrapper;
        [Import]
        private ILeanalyticsLogger _analyticsLogger;
        [Import]
        private VendorGenerator _vendorGenerator;
        #endregion // Data/ Fields

        public void OnImportsSatisfied()
        {
        }

        public void Dispose()
        {
            _openFileToken?.Dispose();
            _clearToken?.Dispose();
            _stopToken?.Dispose();
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _liveCancellationTokenSource?.Cancel();
            _liveCancellationTokenSource?.Dispose();
        }
    }
}
