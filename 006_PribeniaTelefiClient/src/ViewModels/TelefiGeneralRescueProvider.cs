/*
 * Converts an exception into error or warning messages and hands them to the shell's notification
 * zone. For a BusinessException the code is looked up in the referentiel error list; its Libelle
 * replaces the exception message when found, and EstWarning chooses the warning list over the
 * error list. Any other exception becomes one error message.
 */
using System;
using Common.Logging;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.ViewModels
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ITelefiGeneralRescueProvider)]
    public class TelefiGeneralRescueProvider: ITelefiGeneralRescueProvider
    {
        private readonly IShellViewModel ShellViewModel;
        private readonly IReferentielRepository ReferentielRepository;
        
        public TelefiGeneralRescueProvider(IReferentielRepository referentielRepository, IShellViewModel shellViewModel)
        {
            if (shellViewModel == null)
            {
                throw new ArgumentNullException("shellViewModel");
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            this.ShellViewModel = shellViewModel;
            this.ReferentielRepository = referentielRepository;
        }

        public void GeneralRescue(Exception exception)
        {
            List<string> errorMessages = new List<string>();
            List<string> warningMessages = new List<string>();
            if (exception is BusinessException)
            {
                BusinessException businessException = (BusinessException)exception;
                // Example: a warning BusinessException whose code has no entry yields warnings
                // [exception.Message] and an empty error list.
                IErreur erreur = ReferentielRepository.Erreurs.Get(businessException.Code);
                string message = (erreur == null) ? exception.Message :  erreur.Libelle;
                if (businessException.EstWarning)
                {
                    warningMessages.Add(message);
                }
                else
                {
                    errorMessages.Add(message);
                }
            }
            else
            {
                errorMessages.Add(exception.Message);
            }
            // Each call passes exactly one message across the two lists, and null for the third
            // argument.
            ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(errorMessages, warningMessages, null);
        }
    }
}
