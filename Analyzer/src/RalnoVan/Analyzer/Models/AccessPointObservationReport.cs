/*
 * Groups what was observed for one Wi-Fi access point into a report: the access point itself, its
 * list of observations, and the TlDr expanded flag with its command. It derives from Prism's
 * NotificationObject and implements IReportDelegate, but its setters only store values and raise
 * no change notification.
 */
using RalnoVan.Infrastructure.Events;
using RalnoVan.ReportBuilder.Models;
using System.Collections.Generic;
using System.Windows.Input;
using RalnoVan.Shared.CoreWiFi;
using Microsoft.Practices.Prism.ViewModel;

namespace RalnoVan.Analyzer.Models
{
    public class AccessPointObservationReport : NotificationObject, IReportDelegate
    {
        private readonly IEventAggregator _eventAggregator;

        private ICommand _itsTlDrExpandedCommand;
        /// <summary>
        /// Plain state; nothing in this class links it to ItsTlDrExpandedCommand, so whatever runs
        /// the command must update it.
        /// </summary>
        private bool _itsTlDrExpandedFlag;
        private List<Observation> _itsObservations;
        private WiFiAccessPoint _itsWiFiAccessPoint;

        /// <summary>
        /// Get-only auto-property: only a constructor or initializer of this class can assign it.
        /// </summary>
        public string ItsAccessPointName { get; }

        public ICommand ItsTlDrExpandedCommand
        {
            get { return _itsTlDrExpandedCommand; }
            set { _itsTlDrExpandedCommand = value; }
        }

        public bool ItsTlDrExpandedFlag
        {
            get { return _itsTlDrExpandedFlag; }
            set { _itsTlDrExpandedFlag = value; }
        }

        /// <summary>
        /// Hands out the same list instance, so a caller's additions or removals show up in this
        /// report.
        /// </summary>
        public List<Observation> ItsObservations
        {
            get { return _itsObservations; }
            set { _itsObservations = value; }
        }

        public string ItsReportName { get; }

        public WiFiAccessPoint ItsWiFiAccessPoint
        {
            get { return _itsWiFiAccessPoint; }
            set { _itsWiFiAccessPoint = value; }
        }
    }
}
