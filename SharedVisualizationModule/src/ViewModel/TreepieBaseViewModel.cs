/*
 * Carries one treepie's data as a NotificationObject: its arc list, origin point, title, treepie
 * type and air-time warning flag. TreepieViewModel keeps a list of these in ItsTreepies.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Prism.ViewModel;
using PacketModel;

namespace SharedVisualizationModule.ViewModel
{
    public class TreepieBaseViewModel : NotificationObject
    {
        private bool _airTimeInvalidTextVisibilityFlag;
        private List<Arc> _arcList;
        private string _title;
        private TreepieTypeEnum _type;
        private Point _origin;

        public bool ItsAirTimeInvalidTextVisibilityFlag { get; set; }

        public List<Arc> ItsArcList { get; set; }

        public Point ItsOrigin { get; set; }

        public string ItsTitle { get; set; }

        public TreepieTypeEnum ItsTreepieType { get; set; }
    }
}
