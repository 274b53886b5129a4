/*
 * Runs a caller-supplied action against the financial engine held by the manipulator and turns
 * engine exceptions into validation messages on the request. Before the action, it can clear
 * earlier engine errors and warnings, and it copies the error-deferral and total-duration settings
 * onto the engine. A caught FinancierException is logged, mapped to a referential error, and
 * recorded as a warning or an error depending on its severity. Afterwards an engine left without
 * paliers is removed from the manipulator. The method returns true only when a blocking error was
 * caught.
 */
using System;
using Pribenia.Tortetec.Financier.Exceptions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    [InversionOfControlComponent(ServiceType = ComponentServiceType.AllPublicContracts)]
    public class MoteurTarificationService : IMoteurTarificationService
    {
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IReferentielRepository _referentielRepository;

        public MoteurTarificationService(IReferentielRepository referentielRepository)
        {
            _referentielRepository = referentielRepository;
        }

        public bool ExecuteMoteurTarificationAction(IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, Action action, bool videPasErreursEtAvertissementsMoteurFinancier)
        {
            // Stays false on success, for warnings and for non-blocking errors. Only
            // FinancierException is caught, so any other exception leaves the method after the
            // finally block has run.
            bool isManaged = false;
            try
            {
                if (videPasErreursEtAvertissementsMoteurFinancier)
                {
                    demande.MetaDonneesValidation.VideErreursEtAvertissementsMoteurFinancier();
                }

                // Both settings are copied before the action runs, so the action sees the current
                // values.
                metaDonneesManipulateur.MoteurFinancierTarification.DiffererLesErreurs = metaDonneesManipulateur.PeutDiffererLesErreurs;
                metaDonneesManipulateur.MoteurFinancierTarification.ConseverDureeTotale = demande.MetaDonneesMoteurFinancier.ConserverDureeTotale;
                action.Invoke();
            }
            catch (FinancierException ex)
            {
                Logger.Warn(m => m("Une erreur du moteur financier a été levée: RegleGestionCode='{0}' / ValeurLimite='{1}' / TypeLimite='{2}'", ex.RegleGestionCode, ex.ValeurLimite, ex.TypeLimite));

                // The rule code selects the referential error, and Erreurs.TAR_000 is passed as
                // the fallback.
                var erreur = _referentielRepository.Erreurs.GetOrDefault(ex.RegleGestionCode, _referentielRepository.Erreurs.TAR_000);

                // The switch has no default case, so a severity other than the three listed adds
                // nothing and leaves the result false.
                switch (ex.Niveau)
                {
                    case Pribenia.Tortetec.Financier.ENiveauGravite.Information:
                        demande.MetaDonneesValidation.AddAvertissementMoteurFinancier(erreur, () => ex.ValeurLimite, () => ex.TypeLimite);
                        break;
                    case Pribenia.Tortetec.Financier.ENiveauGravite.Erreur:
                    {
                        // The limit is passed as a delegate, not a value. For the four listed rule
                        // codes it is first passed through demande.GetMontantAvecPrestation.
                        Func<object> func = () => ex.ValeurLimite;
                        if (ex.RegleGestionCode == "TAR_72" || ex.RegleGestionCode == "TAR_73" || ex.RegleGestionCode == "TAR_118" || ex.RegleGestionCode == "TAR_119")
                        {
                            func = () => demande.GetMontantAvecPrestation(ex.ValeurLimite);
                        }
                        demande.MetaDonneesValidation.AddErreurMoteurFinancier(erreur, func, () => ex.TypeLimite);
                        break;
                    }
                    case Pribenia.Tortetec.Financier.ENiveauGravite.ErreurBloquante:
                    {
                        Func<object> func = () => ex.ValeurLimite;
                        if (ex.RegleGestionCode == "TAR_72" || ex.RegleGestionCode == "TAR_73" || ex.RegleGestionCode == "TAR_118" || ex.RegleGestionCode == "TAR_119")
                        {
                            func = () => demande.GetMontantAvecPrestation(ex.ValeurLimite);
                        }
                        demande.MetaDonneesValidation.AddErreurMoteurFinancier(erreur, func, () => ex.TypeLimite);
                        // This is the only place that sets the return value to true.
                        isManaged = true;
                        break;
                    }
                }
            }
            finally
            {
                // Runs after success, after a caught exception and after an uncaught one. An
                // engine whose Paliers are null or empty is set to null, for example when the
                // action leaves zero paliers.
                if (metaDonneesManipulateur.AMoteurFinancierTarification)
                {
                    if (metaDonneesManipulateur.MoteurFinancierTarification.Paliers == null || metaDonneesManipulateur.MoteurFinancierTarification.Paliers.Count == 0)
                    {
                        Logger.Trace("Aucun palier n'est disponible sur la tarification de niveau 3: suppression de la tarification de niveau 3 de la demande.");
                        metaDonneesManipulateur.MoteurFinancierTarification = null;
                    }
                }
            }

            return isManaged;
        }
    }
}
