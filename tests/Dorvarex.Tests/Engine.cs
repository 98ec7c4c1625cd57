using System;
using System.Net;
using System.Net.Sockets;
using Dorvarex.Entity;
using Dorvarex.webServiceManager;
using Travelport.Smartpoint.Helpers.UI;
using XmlEngine;
using Xunit;

namespace Dorvarex.Tests
{
    /// <summary>
    /// The XML engine stand-in on a free loopback port, with the plug-in's client pointed at it
    /// through XBE_URL, and the settings that the plug-in loads at start.
    /// </summary>
    public class Engine : IDisposable
    {
        readonly XmlEngineServer server;

        public Engine()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new XmlEngineServer(port);
            server.Start();
            Environment.SetEnvironmentVariable("XBE_URL", "http://127.0.0.1:" + port + "/wsXBE_TVP/XmlService.asmx");

            ServiceManager.initDicoParamAppli();
            ServiceManager.initDicoLibelle();
            ServiceManager.initiDicoAirportCode();
        }

        public void Dispose()
        {
            server.Stop();
        }

        /// <summary>
        /// Signs the agency in as the window does at start: host settings, then loadProfile.
        /// </summary>
        public static bool SignIn(out Profile profile, out Authentication authentication)
        {
            var settings = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings;
            settings.CurrentPcc = "7XK4";
            settings.LocalCity.CityCode = "PAR";
            settings.CurrentSession.ActiveArea.SignOnIdentifier = "ZZ1234";
            settings.CurrentAgencyInformation.IsoCountryCode = "FR";
            settings.CurrentAgencyInformation.Name = "VOYAGES ETOILE";
            settings.CurrentAgencyInformation.Country.Name = "France";
            settings.CurrentAgencyInformation.Country.Currency.Code = "EUR";
            settings.CurrentAgencyInformation.Country.Currency.Name = "Euro";

            profile = new Profile();
            authentication = new Authentication();
            return ServiceManager.loadProfile(ref profile, ref authentication);
        }
    }

    [CollectionDefinition("engine")]
    public class EngineCollection : ICollectionFixture<Engine>
    {
    }
}
