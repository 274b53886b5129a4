/*
 * Checks the Bien02Auto screen of a request. It rejects the request when the TTC purchase price is
 * missing or zero, or when the discount rate in the asset configuration metadata is missing or
 * negative, and logs an error for each failed check. The class is registered with the IoC
 * container as an IEcranValidateur. The repository and logger go to the base class, while the
 * global context is kept here.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    [InversionOfControlComponent(forService: typeof(IEcranValidateur))]
    public class Bien02AutoValidateur : EcranBaseValidateur
    {
        public Bien02AutoValidateur(IReferentielRepository referentielRepository
                                  , ITelefiGlobalContext telefiGlobalContext
                                  , IServiceLoggerMetier serviceLoggerMetier)
            : base(referentielRepository, serviceLoggerMetier)
        {
            // The base constructor has already run by this point, so a null context still fails
            // construction, only after the base arguments have been handled.
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }
            TelefiGlobalContext = telefiGlobalContext;
        }

        public override EcranValidateurType Type
        {
            get { return EcranValidateurType.Bien02Auto; }
        }

        protected override bool EstEcranValide(IDemande demande)
        {
            // GetValueOrDefault(0) maps a missing price to 0, so null and an explicit 0 both fail
            // here.
            if (demande.Bien.MontantPrixAchatTTC.GetValueOrDefault(0) == 0)
            {
                this.ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.montantPrixAchat = 0");
                return false;
            }

            // This null check has to stay separate from the next one: in C# a lifted comparison
            // such as null < 0 is false, so without it a missing rate would pass validation.
            if (demande.MetaDonneesConfigurationBien.TauxRemise == null)
            {
                this.ServiceLoggerMetier.LoggerMontageDossier.Error("demande.MetaDonneesConfigurationBien.TauxRemise : null");
                return false;
            }

            // A rate of exactly 0 is accepted; only strictly negative values are rejected.
            if (demande.MetaDonneesConfigurationBien.TauxRemise < 0)
            {
                this.ServiceLoggerMetier.LoggerMontageDossier.Error("demande.MetaDonneesConfigurationBien.TauxRemise <0");
                return false;
            }

            return true;
        }

        protected readonly ITelefiGlobalContext TelefiGlobalContext;
    }
}
