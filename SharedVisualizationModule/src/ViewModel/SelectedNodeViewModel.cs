/*
 * A view model for one selectable access point. It holds the access point, the command that
 * selects it, a flag that enables selection and the selected group type.
 */
using System.Windows.Input;
using Filters.Services;
using Microsoft.Practices.Prism.ViewModel;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.Infrastructure.Events;
using RalnoVan.WiFi.Enums;

namespace SharedVisualizationModule.ViewModel
{
	public class SelectedNodeViewModel : NotificationObject
	{
		public WiFiAccessPoint ItsAccessPoint { get; set; }

        public ICommand ItsSelectApCommand { get; set; }

        /// <summary>
        /// Starts false, so selection stays off until something sets it.
        /// </summary>
        public bool ItsSelectionEnabledFlag { get; set; }

        public GroupType ItsSelectedGroupType { get; set; }

        private bool _selectionEnabledFlag;
        private GroupType _selectedGroupType;

        private readonly SelectedGroupTypeSynchronizer _selectedGroupTypeSynchronizer;
        private readonly IEventAggregator _eventAggregator;

        private WiFiAccessPoint _accessPoint;

        private ICommand _selectApCommand;
    }
}
