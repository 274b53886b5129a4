/*
 * Handles a change of the demande's full catalogue model: the incoming value is turned into an
 * IModele by a referential lookup in TryConvertValue, then CompleteChange rewrites the vehicle
 * from that model. CompleteChange first resets every configuration, option, accessory, discount
 * and eco-tax value tied to the previous model. It then copies the new model's characteristics,
 * prices, eco-tax and segment data into Bien. It ends by recomputing the discounted price, the
 * nature, the identification mode and the quotation and trade-in commitment. Each change goes
 * through result.ChangePropertyWithNotificationIfNecessary, except the option and accessory
 * collections, which are cleared directly.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Gestionnaire de l'impact de changement sur la propriété ModeleComplet contenue dans l'objet IDemande
    /// </summary>
    [InversionOfControlComponent(ContractType = typeof(IPropertyChanger))]
    public class ModeleCompletPropertyChanger :
        PropertyChangerUniqueReferentielPropertyBase<int, int, IModele>
    {
        #region members
        /// <summary>
        /// Turns the model's public price incl. VAT into the price excl. VAT stored in
        /// MontantPrixPublicHT.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;
        /// <summary>
        /// Recomputes the discounted price once CompleteChange has reset and refilled the
        /// model-dependent values.
        /// </summary>
        private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;
        /// <summary>
        /// Supplies today's date as the eco-tax reference date in the model lookup criteria.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModeleCompletPropertyChanger"/> class.
        /// </summary>
        /// <param name="serviceLocator">Service d'accès aux services serveurs (Web service)</param>
        /// <param name="referentielRepository">The referentiel Repository.</param>
        /// <param name="converterServices">Services de convertion</param>
        /// <param name="piloteBienConfigurateurModele">The pilote bien configurateur modele.</param>
        /// <param name="applicationDateTime">The application date time.</param>
        /// <param name="commonCheckAndChange">Object de surcharge du controle commun avant modification</param>
        /// <param name="taxeCalculateur">The taxe calculateur.</param>
        /// <exception cref="ArgumentNullException">Le paramètre piloteBienConfigurateurModele ne peut être null.</exception>
        /// <exception cref="ArgumentNullException">Le paramètre applicationDateTime ne peut être null.</exception>
        public ModeleCompletPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PiloteBienConfigurateurModele piloteBienConfigurateurModele,
            IApplicationDateTime applicationDateTime,
            PropertyChangerCommonCheckAndChange commonCheckAndChange,
            TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            if (piloteBienConfigurateurModele == null)
            {
                throw new ArgumentNullException("piloteBienConfigurateurModele");
            }

            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            this.TaxeCalculateur = taxeCalculateur;
            this.ApplicationDateTime = applicationDateTime;
            this.PiloteBienConfigurateurModele = piloteBienConfigurateurModele;
        }

              /// <summary>
        /// Surcharge de l'expression de la propriété dont on supporte le changement
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get
            {
                // The tracked property is the whole model object on Bien, not only its code.
                return d => d.Bien.ModeleComplet;
            }
        }

        /// <summary>
        /// Surcharge de l'expression de la propriété de Code de l'objet référentiel
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode
        {
            get
            {
                // Reads the code of the selected model, which CompleteChange also copies into
                // CleArgus.
                return d => d.Bien.ModeleComplet.Code;
            }
        }

        /// <summary>
        /// Completer ce qu'il faudrait changer à l'issu du changement de la valeur Pauz et que l'on peut faire pendant que l'on est entrain de changer la valeur.
        /// Par exemple changement de code postal entraine la validité de l'objet mais il faut aussi recalculer le montant de la participation
        /// </summary>
        /// <param name="result">Le résultat de l'action du changement.</param>
        /// <param name="demande">The demande.</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {                                  
            // A model chosen from the catalogue replaces any model typed in by hand: the free text
            // is emptied and the typed-in flag lowered.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.ModeleSaisi,
                demande,
                string.Empty);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.EstModeleSaisi,
                demande,
                false);
            // The previous configuration no longer applies to the new model, so the configured
            // flag and discount rate are cleared.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.EstConfigure,
                demande,
                false);                     
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.TauxRemise,
                demande,
                null);  
            
            // Options and accessories belonged to the previous model; they are emptied in place
            // rather than through result.
            demande.Bien.Options.Clear();
            demande.Bien.Accessoires.Clear();
            // Non-taxed fees (fuel, registration card, others) of the old configuration are reset
            // to null.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant,
                demande,
                null); 
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise,
                demande,
                null);   
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres,
                demande,
                null); 
            
            // All discount amounts, HT and TTC, are reset before CalculerMontantPrixRemise runs
            // further down.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.DoitCalculerTauxRemise,
                demande,
                false);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseHT,
                demande,
                null);  
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC,
                demande,
                null);  
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantRemiseHT,
                demande,
                null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantRemiseTTC,
                demande,
                null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantPrixRemiseTTC,
                demande,
                null);  
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesConfigurationBien.MontantPrixRemiseHT,
                demande,
                null);  
            
            // Bien-level option, fee and accessory amounts are reset to match the emptied
            // collections.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.MontantOptionsHT,
                demande,
                null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.MontantOptionsTTC,
                demande,
                null);                                                        
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.FraisNonTaxes,
                demande,
                null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.MontantAccessoireHT,
                demande,
                null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.MontantAccessoireTTC,
                demande,
                null);  
            // Eco-tax values are reset before the ListEcotaxe loop, so a model with no matching
            // entry ends with null amounts and EstEcotaxeBonus false instead of the previous
            // model's values.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.MontantSuperMalus,
                demande,
                null);  
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.MontantEcotaxe,
                demande,
                null);
            
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.EstEcotaxeBonus,
                demande,
                false);
            
            if (!this.ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien))
            {
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.MontantPrixAchatTTC,
                    demande,
                    null);
            }
                
            // From here the new model's data are copied in; the model code becomes the Argus key
            // as a string.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.CleArgus,
                demande,
                demande.Bien.ModeleComplet.Code.ToSafeString());
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.LibelleComplementaireMarqueModele,
                demande,
                demande.Bien.ModeleComplet.LibelleComplementaire);
            // A model without a fiscal power stores 0, since GetValueOrDefault maps a null
            // Puissance to the default.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Bien.PuissanceFiscale,
                demande,
                demande.Bien.ModeleComplet.Puissance.GetValueOrDefault());
            result.ChangePropertyWithNotificationIfNecessary(
             d => d.Bien.Ptac,
             demande,
             demande.Bien.ModeleComplet.Ptac);
            result.ChangePropertyWithNotificationIfNecessary(
             d => d.Bien.TauxCO2,
             demande,
             demande.Bien.ModeleComplet.EmissionCo2);
            result.ChangePropertyWithNotificationIfNecessary(
             d => d.Bien.Cylindree,
             demande,
             demande.Bien.ModeleComplet.Cylindree);
            // Only the energy code is on the model, so the energy object is fetched from the
            // referential.
            result.ChangePropertyWithNotificationIfNecessary(
             d => d.Bien.Energie,
             demande,
             this.ReferentielRepository.Energies.Get(demande.Bien.ModeleComplet.EnergieCode));
            result.ChangePropertyWithNotificationIfNecessary(
             d => d.MetaDonneesConfigurationBien.MontantPrixPublicTTC,
             demande,
             demande.Bien.ModeleComplet.MontantPrixPublic);
            // The HT price is derived from the same TTC public price stored just above, keeping
            // the two in step.
            result.ChangePropertyWithNotificationIfNecessary(
             d => d.MetaDonneesConfigurationBien.MontantPrixPublicHT,
             demande,
             this.TaxeCalculateur.GetMontantHTWithTvaBien(demande.Bien.ModeleComplet.MontantPrixPublic));
            result.ChangePropertyWithNotificationIfNecessary(
             d => d.Bien.ReferenceVehicule,
             demande,
             demande.Bien.ReferenceVehicule);
            // The full model is now loaded, so the flag requesting its load is lowered.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.DoitChargerModeleArgusComplet,
                demande,
                false);

            // ListEcotaxe may be null; the loop is skipped and the reset eco-tax values stay as
            // set above.
            if (demande.Bien.ModeleComplet.ListEcotaxe != null)
            {
                // Each entry can set several fields and later entries overwrite earlier ones.
                // Example: a malus or bonus entry of -1000 stores 1000 in MontantEcotaxe; if a
                // second matching entry of 500 follows, MontantEcotaxe ends at 500.
                foreach (EcoTaxe gridModeleEcoTaxe in demande.Bien.ModeleComplet.ListEcotaxe)
                {
                    // Malus and bonus share MontantEcotaxe as a positive amount; the sign is
                    // dropped by Math.Abs and the bonus case is flagged separately below.
                    if (this.ReferentielRepository.EcoTaxes.EstMalusOuBonus(gridModeleEcoTaxe.CodeTypePribenia))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(
                            d => d.Bien.MontantEcotaxe,
                            demande,
                            Math.Abs(gridModeleEcoTaxe.Montant));
                    }

                    // A bonus entry only raises EstEcotaxeBonus; nothing in this loop lowers it
                    // again once set.
                    if (this.ReferentielRepository.EcoTaxes.EstBonus(gridModeleEcoTaxe.CodeTypePribenia))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(
                            d => d.Bien.EstEcotaxeBonus,
                            demande,
                            true);
                    }

                    // The super-malus amount is stored with its sign as given by the entry, unlike
                    // MontantEcotaxe.
                    if (this.ReferentielRepository.EcoTaxes.EstSuperMalus(gridModeleEcoTaxe.CodeTypePribenia))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(
                        d => d.Bien.MontantSuperMalus,
                        demande,
                        gridModeleEcoTaxe.Montant);
                    }
                }
            }

            // Without a generation the segment data are nulled; the code segment and MIREREX/PRS codes
            // are left as they were in that case.
            if (demande.Bien.ModeleComplet.Generation != null)
            {
                // Segment data come from the model's generation.
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.Segment,
                    demande,
                    demande.Bien.ModeleComplet.Generation.Segment);
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.SegmentEurope,
                    demande,
                    demande.Bien.ModeleComplet.Generation.SegmentEurope);
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.SegmentReferentiel,
                    demande,
                    demande.Bien.ModeleComplet.Generation.SegmentReferentiel);

                // The segment code is also the key for the MIREREX and PRS class lookup below.
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.CodeSegment,
                    demande,
                    demande.Bien.ModeleComplet.Generation.SegmentCode);

                // A segment code unknown to the referential leaves the MIREREX and PRS class codes
                // untouched.
                ISegment segment = this.ReferentielRepository.Segments.Get(demande.Bien.ModeleComplet.Generation.SegmentCode);
                if (segment != null)
                {
                    result.ChangePropertyWithNotificationIfNecessary(
                        d => d.Bien.CodeSegmentClasse1Mirerex,
                        demande,
                        segment.CodeSegmentClasse1Mirerex);
                    result.ChangePropertyWithNotificationIfNecessary(
                        d => d.Bien.CodeSegmentClasse1Prs,
                        demande,
                        segment.CodeSegmentClasse1Prs);
                }
            }
            else
            {
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.Segment,
                    demande,
                    null);
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.SegmentEurope,
                    demande,
                    null);
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Bien.SegmentReferentiel,
                    demande,
                    null);
            }

            // Runs after the public prices have been refilled and the discount values reset.
            this.PiloteBienConfigurateurModele.CalculerMontantPrixRemise(ref result, demande);

            INatureBien natureBien;
            // If the model's nature code is not in the referential, Bien.Nature keeps its previous
            // value.
            if (this.ReferentielRepository.NatureBiens.TryGet(demande.Bien.ModeleComplet.NatureCode, out natureBien))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Nature, demande, natureBien);
            }

            if (!this.ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien))
            {
                // A vehicle not identified by plate search is marked as identified through the
                // catalogue model selection.
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.IdentificationBien, demande, this.ReferentielRepository.IdentificationsBien.BienIdentifier);
            }

            // Runs last so the quotation and trade-in commitment are reset after every vehicle
            // value has changed.
            this.CommonCheckAndChange.ReinitialisaterCotationEtEngagementDeReprise(ref result, demande);
        }

        /// <summary>
        /// Surcharge de la méthode de récupération de la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">L'objet demande source de la valeur de la propriété.</param>
        protected override IModele GetDefaultValue(IDemande demande)
        {
            // No model is the default value.
            return null;
        }

        
        /// <summary>
        /// Surcharge de la méthode de convertion de la valeur fournie dans la valeur de type dans l'objet
        /// </summary>
        /// <param name="demande">L'objet demande source de la valeur.</param>
        /// <param name="inputValue">La valeur en entrée de la convertion.</param>
        /// <param name="outputValue">La valeur obtenue en sortie de la covnertion.</param>
        /// <returns>True si la convertion a été faite, sinon false</returns>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out IModele outputValue)
        {
            // The criteria object is built even when inputValue is null; it then reaches
            // TryGetDetail with only its default property values.
            InformationModeleBienCritere critere = new InformationModeleBienCritere();
            if (inputValue != null)
            {
                // The lookup is by model code, and the returned detail depends on the vehicle's
                // first registration date, the month range, today's eco-tax date and whether the
                // vehicle is new.
                critere.Classification = EFiltreClassificationModele.CodeModele;
                critere.CodeModele = inputValue.ToSafeString();
                critere.DateImmatriculation = demande.Bien.DateMiseEnCirculation;
                // The month range falls back to 12 when the search filter has none; a filter value
                // of 6 gives 6.
                critere.PlageEnMois = demande.FiltreRechercheModele.PlageEnMois.GetValueOrDefault(12);
                critere.DateEcoTaxe = ApplicationDateTime.Today;
                // Whether the vehicle is new is decided from its state through the referential,
                // not from its dates.
                critere.IsVehiculeNeuf = this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);
            }

            // An input whose string form is "-1" is rejected with a null model and false, before
            // any referential lookup.
            if (inputValue.ToSafeString() == "-1")
            {
                outputValue = null;
                return false;
            }

            // The conversion succeeds exactly when the referential finds a model detail for the
            // criteria; its output model becomes the new ModeleComplet.
            return
                this.ReferentielRepository.Modeles.TryGetDetail(critere, out outputValue);
        }
        #endregion        
    }
}
