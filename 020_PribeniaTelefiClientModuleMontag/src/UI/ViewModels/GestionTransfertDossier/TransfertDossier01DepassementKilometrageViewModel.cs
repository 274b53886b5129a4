/*
 * Edits one mileage overage entry of the current deal. The entry is picked by its position in the
 * repurchase commitment's ListDepassementKilometrage. GetContextForExtraction finds the entry by
 * Index, and GetMapping binds four of its values to the model. When the maximum km or the
 * tax-inclusive amount changes, NotifyPropertyChanged sends the new value back through the deal
 * manager, along with the same Index. PeutModifierKilometrageExcedentaire tells the view whether
 * the maximum km may be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.Converter;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class TransfertDossier01DepassementKilometrageViewModel : MontageDossierSubordinateViewModelBase<DepreciationModel, IDepassementKilometrage>
    {
        #region Attributs 

        /// <summary>
        /// Position of the entry in ListDepassementKilometrage. The list view model sets it through
        /// DefinirIndex before calling Initialize.
        /// </summary>
        private Int32 _index;

        #endregion


        public TransfertDossier01DepassementKilometrageViewModel(ITelefiGlobalContext telefiGlobalContext,
                                                  IReferentielRepository referentielRepository,
                                                  IShellViewModel shellviewModel,
                                                  MontageDossierContext montageDossierContext,
                                                  ConverterServices converterServices)
           : base(telefiGlobalContext, referentielRepository, shellviewModel, montageDossierContext, converterServices)
        {

        }

        public Int32 Index
        {
            get { return _index; }
            set
            {
                _index = value;
                // Raises the change event, so bindings on Index refresh.
                NotifyOfPropertyChange(() => Index);
            }
        }

        /// <summary>
        /// Teste si la reprise est effectué par un client ou par la société de gestion
        /// Si par la société de gestion alors le kilométrage maximum est bloqué
        /// </summary>
        public bool PeutModifierKilometrageExcedentaire
        {

            // With the tolerance feature on, the rules are these. With no deal loaded, it returns
            // false. If the repurchase is not by the management company, it returns true. If it is
            // by the management company and the service code is "ACDA", it returns true. Otherwise
            // it returns true only when the brand code is "TLA". A missing service gives a null
            // code, which is not "ACDA", so the brand check runs. A missing brand gives false.
            get
            {
                if (ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.ToleranceValeurRepriseSocieteGestion))
                {
                    if (AGestionnaireAffaireEnCours)
                    {
                        if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(GestionnaireAffaireEnCours.Demande.Tarif.TypeEngagementReprise))
                        {
                            if (GestionnaireAffaireEnCours.Demande.MetaDonneesServiceGestionnaire?.ServiceGestionnaire?.Code != "ACDA")
                            {
                                return GestionnaireAffaireEnCours.Demande.Bien?.Marque?.Code == "TLA";
                            }
                        }

                        return true;
                    }

                    return false;
                }
                else
                {
                    // With the feature off, editing is allowed only when a deal is loaded and the
                    // repurchase is not by the management company.
                    if (AGestionnaireAffaireEnCours)
                    {
                        return !ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(GestionnaireAffaireEnCours.Demande.Tarif.TypeEngagementReprise);
                    }

                    return false;

                }
            }

        }

        /// <summary>
        /// On récupère la valeur d'index
        /// </summary>
        /// <param name="index"></param>
        internal void DefinirIndex(Int32 index)
        {
            Index = index;
        }

        protected override IDepassementKilometrage GetContextForExtraction(IDemande demande)
        {
            // Returns null when no deal is loaded or Index falls outside the list. For example,
            // Index 3 on a list of three entries gives null.
            return AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.IsIndexInRange(Index)
                       ? GestionnaireAffaireEnCours.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[Index]
                       : null;
        }

        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // Index is mapped too, so the model carries the same position as this view model.
            yield return MapProperty(m => m.Index, d => d.Index);
            // The amount is shown as text with 2 decimals. NotifyPropertyChanged turns it back
            // into a nullable double.
            yield return MapProperty(m => m.ValeurDepassementTTC, d => d.ValeurDepassementTTC, o => ConverterServices.DoubleToString(o, 2));
            yield return MapProperty(m => m.DepassementKmMax, d => d.DepassementKmMax);
            yield return MapProperty(m => m.DepassementKmMin, d => d.DepassementKmMin);
        }


        #region Méthode protégées

        /// <summary>
        /// On redéfini la méthode dans la classe parent pour spécifier le changement de valeur du kilométrage maximum 
        /// </summary>
        /// <param name="propertyMapping">L'objet de binding</param>
        /// <param name="demande">Naviation active</param>
        /// <param name="model">Le modèle</param>
        protected override void NotifyPropertyChanged(PropertyMapping propertyMapping, IDemande demande, DepreciationModel model)
        {
            // Changes are matched by the mapped model expression. The minimum km and Index start
            // no action in this override.
            if (propertyMapping == (Expression<Func<DepreciationModel, object>>)(d => d.DepassementKmMax))
            {
                // Passes Index, so the deal manager updates the entry at the same position that
                // GetContextForExtraction read.
                ExecuteGestionnaireAffaireAction(
                    g => g.GestionTransfertDossierModificationKilometrageMaximumDansFraisExcedentaire(Model.DepassementKmMax, Index));

            }
            else if (propertyMapping == (Expression<Func<DepreciationModel, object>>)(p => p.ValeurDepassementTTC))
            {
                ExecuteGestionnaireAffaireAction(
                    g => g.GestionTransfertDossierModificationMontantFraisExcedentaire(ConverterServices.StringToDoubleNullable(Model.ValeurDepassementTTC), Index));
            }
        }

        #endregion

    }
}
