/*
 * View model for a screen that shows the contractant's name fields and a flag telling whether the
 * contractant is a company. GetMapping declares which Contractant fields of the demande feed
 * SauvegardeModel. CompleteViewModelCustom derives the company flag from that same demande.
 * IsSubordinateValid answers the question-dialog check by deferring to the current
 * GestionnaireAffaireEnCours for this screen's validator type.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun
{
    /// <summary>
    /// A fresh instance is created per dependency and registered through its direct interfaces.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.DirectInterfaceService)]
    public class SauvegardeViewModel : MontageDossierViewModelBase<SauvegardeModel>, ITelefiSubordinateForQuestionDialog
    {
        private bool _estUnContractantEntreprise;

        public SauvegardeViewModel(ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel,
                montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            // The navigation menu is hidden for this screen from construction on.
            MenuNavigationEstVisible = false;
        }

        /// <summary>
        /// This is the key that IsSubordinateValid passes to the screen validation.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Sauvegarde; }
        }

        public bool EstUnContractantEntreprise
        {
            get => _estUnContractantEntreprise;
            private set
            {
                // Equal values return early, so bindings get no change notification unless the
                // flag really changes.
                if (_estUnContractantEntreprise == value)
                {
                    return;
                }

                _estUnContractantEntreprise = value;
                NotifyOfPropertyChange(() => EstUnContractantEntreprise);
            }
        }

        public bool IsSubordinateValid()
        {
            // With no GestionnaireAffaireEnCours there is nothing to validate against, so the
            // check passes.
            if (!AGestionnaireAffaireEnCours)
            {
                return true;
            }

            return GestionnaireAffaireEnCours.GestionValidationEcransEstEcranValide(EcranValidateurType);
        }

        protected override void CompleteViewModelCustom(IDemande demande, SauvegardeModel model)
        {
            // A null demande leaves the flag at its previous value, which is false on a new
            // instance.
            if (demande == null)
            {
                return;
            }

            // Here demande.Contractant must be set, since its TypeContractant is read without a
            // null check.
            EstUnContractantEntreprise = ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant);
        }

        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // Each mapping pairs a model property with a path into the demande; RaisonSociale is
            // mapped whether or not the contractant is a company.
            yield return MapProperty(m => m.NomContractant, d => d.Contractant.Nom);
            yield return MapProperty(m => m.PrenomContractant, d => d.Contractant.Prenom);
            yield return MapProperty(m => m.RaisonSociale, d => d.Contractant.RaisonSociale);
        }
    }
}
