using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.Core;
using Travelport.Smartpoint.Helpers.UI;

using Sample.PNRIconFiller.Controls;
using Dorvarex.Common;


namespace Dorvarex
{
#pragma warning disable CS0618 // Type or member is obsolete
    [SmartPointPlugin
        (Developer = "Marco Bellini",
        Company = "BRASAVAN International",
        Description = "Travel Insurance Booking Interface",
        Version = "1.1",
        Build = "1.0.1.34",
        Id = "03f01646-26a6-4f77-8ead-0d84c3429004")]
#pragma warning restore CS0618 // Type or member is obsolete

    public class Plugin : HostPlugin
    {
        private Handler handler;

        /// <summary>
        /// Terminal hooks and the toolbar button wait for OnSmartpointReady, because the core
        /// object is not yet usable when Execute runs.
        /// </summary>
        public override void Execute()
        {
            /* Sembra che la CoreHelper non dia subito accesso al CoreObject,
             * quindi tramite l'evento OnSmartpointReady fa aspettare il plugin
             * che sembra sia anche complesso, senza dare sviluppi futuri, affinchè non 
             * ci sia la necessità di aspettare l'evento.
             </br>La proposta da Travelport: <i>al momento non abbiamo sviluppi futuri di ddeservice.
             Utilizza l'evento OnSmartpointReady, di modo che il plugin aspetti
             a funzionare.</i></br>*/

            CoreHelper.Instance.OnSmartpointReady += OnSmartpointReady;

            // Created here, before the ready event subscribes the terminal handlers that call it,
            // so those handlers never see it null.
            handler = new Handler();

        }

        private void OnSmartpointReady(object sender, CoreHelperEventArgs e)
        {
            // From here on every command sent and every response received goes through the handler
            // before the terminal processes it.
            CoreHelper.Instance.TerminalCommunication.OnTerminalPreSend += OnTerminalPreSend;
            CoreHelper.Instance.TerminalCommunication.OnTerminalPreResponse += OnTerminalPreResponse;
            //Serve a mostrare il pulsante nel programma in automatico
            ShowToolbarButtonBF();
        }
        // SERVE a gestire tutti i comandi di input/ouput
        private void OnTerminalPreSend(object sender, TerminalEventArgs e)
        {
            // in base al comando in input vado alla ricerca del comand specifico..
            handler.HandleInputCommand(e);
        }

        private void OnTerminalPreResponse(object sender, TerminalEventArgs e)
        {
            // in base al comando in output vado alla ricerca del comand specifico..
            handler.HandleOutputCommand(e);
        }

        /****************************************
         * GESTIONE DEI PULSANTI SMARTPOINT
         * Ora è però anche possibile inserirli nella toolbar
         **************************************/
        public void ShowToolbarButtonBF()
        {
            PnrViewerControl ctrl = UIHelper.Instance.CurrentPnrViewerControl;

            /*il pulsante che creato sopra faccio in modo che risulti automatiamnete nella toolbar SmartPNR*/
            ToolbarButton btn = new ToolbarButton();

            // Acts as a toggle: adds the button when missing and removes it when present, so
            // calling this twice leaves the toolbar without it.
            Boolean buttonAlreadyAdded = ctrl.PnrContextualToolbar.Any(p => p is ToolbarButton);

            if (!buttonAlreadyAdded)
            {
                ctrl.PnrContextualToolbar.Add(btn);
            }
            else
            {
                // Always true here, since the else branch is only reached when the check above
                // found a ToolbarButton.
                Boolean buttonIsPresent = ctrl.PnrContextualToolbar.Any(p => p is ToolbarButton);

                if (buttonIsPresent)
                {
                    Travelport.Smartpoint.Controls.SmartPnrContextualToolbarButton existingButton = ctrl.PnrContextualToolbar.
                        FirstOrDefault(p => p is ToolbarButton);

                    // Removes only the first ToolbarButton found; any further ones stay in the
                    // toolbar.
                    ctrl.PnrContextualToolbar.Remove(existingButton);
                }

            }


        }







    }
}
