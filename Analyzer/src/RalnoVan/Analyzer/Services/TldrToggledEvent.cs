/*
 * Event type that carries an ObservationReport as its payload through BaseEvent.
 */
using RalnoVan.Analyzer.Models;
using RalnoVan.Infrastructure.Events;

namespace RalnoVan.Analyzer.Services
{
    public class TldrToggledEvent : BaseEvent<ObservationReport>
    {
    }
}
