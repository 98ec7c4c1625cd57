// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using System;
using System.Windows;
using Travelport.TravelData;
using Travelport.TravelData.Factory;

namespace Travelport.Smartpoint.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPointPluginAttribute : Attribute
    {
        public string Developer { get; set; }
        public string Company { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public string Build { get; set; }
        public string Id { get; set; }
    }

    public abstract class HostPlugin
    {
        public abstract void Execute();
    }

    public class TerminalEventArgs : EventArgs
    {
        public string TerminalEntry { get; set; }
        public bool Handled { get; set; }
    }

    public interface ISmartDialogWindow
    {
        object Content { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        WindowStartupLocation WindowStartupLocation { get; set; }
        string Title { get; set; }
        event EventHandler Closed;
        void Show();
        bool Activate();
    }

    public enum ConnectionType
    {
    }

    public class HostConnection
    {
        public HostUserSettings HostUserSettings { get; set; } = new HostUserSettings();
        public ConnectionType ConnectionType { get; set; }
        public SessionedCommunicationFactory CommunicationFactory { get; set; } = new GalileoDesktopFactory();
    }

    public class HostUserSettings
    {
        public AgencyInformation CurrentAgencyInformation { get; set; } = new AgencyInformation();
        public SessionInformation CurrentSession { get; set; } = new SessionInformation();
        public string CurrentPcc { get; set; } = string.Empty;
        public CityInformation LocalCity { get; set; } = new CityInformation();
    }

    public class SessionInformation
    {
        public SessionAreaInformation ActiveArea { get; set; } = new SessionAreaInformation();
    }

    public class CityInformation
    {
        public string CityCode { get; set; } = string.Empty;
    }
}
