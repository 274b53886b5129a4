/*
 * Keeps a financing request's vehicle pricing consistent while the user configures it: options,
 * accessories, non-taxed fees, ecotax and a discount rate feed one another and the purchase price.
 * Each public entry point either changes the request through a PropertyChangerResult or queues
 * changes on a PropertyChangerInput, then runs a chain of private calculators. The
 * DoitCalculerTauxRemise flag picks the direction. When it is set, the TTC purchase price is fixed
 * and the discount rate is derived from it. When it is clear, the rate is fixed and the price is
 * rebuilt from discounted amounts. A nested wrapper merges vehicle data from a plate-search
 * reference, an Argus model and SIV models by priority before queuing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Tarification;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged;
using Pribenia.Telefi.Common;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien
{
    /// <summary>
    /// Registered as a singleton, so the class holds only injected services and no per-request
    /// data. Every value it reads or writes lives on the IDemande and the result passed to each
    /// call.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Default)]
    public class PiloteBienConfigurateurModele
    {
        /// <summary>
        /// Shared helper that owns the HT purchase price, lent value, vehicle age and trade-in
        /// resets. Most chains here end by calling it so the HT figures follow the TTC ones.
        /// </summary>
        protected readonly PropertyChangerCommonCheckAndChange CommonCheckAndChange;
        /// <summary>
        /// Supplies "today" for the ecotax lookup, the Argus model filter and the vehicle age in
        /// the wrapper.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;
        /// <summary>
        /// Used to round the rebuilt TTC purchase price to 2 decimals.
        /// </summary>
        private readonly Arrondisseur Arrondisseur;
        /// <summary>
        /// Reference data: model bases, vehicle states, natures, ecotax types, parameters, feature
        /// switches and error codes.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;
        /// <summary>
        /// Runs the ecotax search in DefinirEcotaxeSiNecessaire.
        /// </summary>
        private readonly IGestionnaireRechercheBien GestionnaireRechercheBien;
        /// <summary>
        /// Converts between HT and TTC using the vehicle's VAT.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException naming that
        /// parameter, checked in the order written.
        /// </summary>
        public PiloteBienConfigurateurModele(
            TaxeCalculateur taxeCalculateur,
            IReferentielRepository referentielRepository,
            IGestionnaireRechercheBien gestionnaireRechercheBien,
            PropertyChangerCommonCheckAndChange commonCheckAndChange,
            Arrondisseur arrondisseur,
            IApplicationDateTime applicationDateTime
            )
        {
            if (taxeCalculateur == null)
                throw new ArgumentNullException("taxeCalculateur");
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");
            if (gestionnaireRechercheBien == null)
                throw new ArgumentNullException("gestionnaireRechercheBien");
            if (commonCheckAndChange == null)
                throw new ArgumentNullException("commonCheckAndChange");
            if (arrondisseur == null)
                throw new ArgumentNullException("arrondisseur");
            if (applicationDateTime == null)
                throw new ArgumentNullException("applicationDateTime");

            this.CommonCheckAndChange = commonCheckAndChange;
            this.TaxeCalculateur = taxeCalculateur;
            this.ReferentielRepository = referentielRepository;
            this.GestionnaireRechercheBien = gestionnaireRechercheBien;
            this.Arrondisseur = arrondisseur;
            ApplicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// When the accessory comes without an HT price, it is derived from its TTC price before
        /// the accessory is added, so the HT total below includes it.
        /// </summary>
        public void AjouterAccessoire(ref PropertyChangerResult result, IDemande demande, Accessoire accessoire)
        {
            if (!accessoire.PrixHT.HasValue)
                accessoire.PrixHT = TaxeCalculateur.GetMontantHTWithTvaBien(accessoire.PrixTTC);

            // The accessory is added first so that the recalculation sums the new list, then the
            // purchase price or the discount rate is updated.
            demande.Bien.Accessoires.Add(accessoire);
            CalculerMontantsAccessoires(ref result, demande);
        }

        /// <summary>
        /// Adds the option and reruns the options chain, which updates the option totals, then
        /// either the rate or the price depending on DoitCalculerTauxRemise.
        /// </summary>
        public void AjouterOption(ref PropertyChangerResult result, IDemande demande, OptionChoisie option)
        {
            demande.Bien.Options.Add(option);
            CalculerMontantsOptions(ref result, demande);
        }

        /// <summary>
        /// Undoes a configuration: EstConfigure and DoitCalculerTauxRemise become false, the
        /// discount and all derived amounts are reset, and the option and accessory lists are
        /// emptied.
        /// </summary>
        public void AnnulerConfiguration(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.EstConfigure, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.TauxRemise, demande);
            // The lists are cleared directly, with no notification; their totals are reset through
            // the result just below.
            demande.Bien.Options.Clear();
            demande.Bien.Accessoires.Clear();
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerTauxRemise, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseHT, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantRemiseHT, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantRemiseTTC, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantPrixRemiseTTC, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantPrixRemiseHT, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsHT, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsTTC, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.FraisNonTaxes, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireHT, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireTTC, demande);
            // The TTC purchase price is reset before the final call, so the HT price is recomputed
            // from the reset TTC value.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantPrixAchatTTC, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleArgusComplet, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleSiv, demande, false);
            CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
        }

        /// <summary>
        /// Applies the current rate to the public price, TTC and HT separately. A missing price or
        /// rate counts as 0. Example: public TTC 20000 at rate 10 gives 20000 - 20000*10/100 =
        /// 18000; at rate 0 the discounted price equals the public price.
        /// </summary>
        public void CalculerMontantPrixRemise(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantPrixRemiseTTC,
                                                             demande,
                                                             GetMontantRemise(demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC.GetValueOrDefault(), demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault()));
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantPrixRemiseHT,
                                                             demande,
                                                             GetMontantRemise(demande.MetaDonneesConfigurationBien.MontantPrixPublicHT.GetValueOrDefault(), demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault()));
        }

        /// <summary>
        /// Sums the three non-taxed fee parts, treating any missing part as 0. Example: fuel 50,
        /// registration 250, other unset gives 300. The sum is stored as the vehicle's fees before
        /// the price or rate and the discount amount are recomputed.
        /// </summary>
        public void CalculMontantFraisNonTaxes(ref PropertyChangerResult result, IDemande demande)
        {
            double? fraisNonTaxes = demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant.GetValueOrDefault()
                                    + demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise.GetValueOrDefault() +
                                    demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres.GetValueOrDefault();
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.FraisNonTaxes, demande, fraisNonTaxes);

            CalculerPrixAchatTTCOuTauxRemise(ref result, demande);

            CalculerMontantDeLaRemise(ref result, demande);
        }

        /// <summary>
        /// Loads the model detail for the chosen base before marking the vehicle as configured. For
        /// a base other than the Argus base, the plain model is reloaded through the request's
        /// model filter.
        /// </summary>
        public void DemarrerConfiguration(ref PropertyChangerResult result, IDemande demande)
        {
            if (demande.Bien.BaseExterne != ReferentielRepository.BaseModeleContainer.BaseModeleArgus)
                demande.Bien.Modele = ReferentielRepository.Modeles.GetDetail(demande.FiltreRechercheModele, demande.Bien.Modele.Code);
            else if (ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne))
            {
                var filtre = new InformationModeleBienCritere
                {
                    ChargerOptionEtEquipement = true,
                    CodeModele = demande.Bien.ModeleComplet.Code.ToSafeString(),
                    DateImmatriculation = demande.Bien.DateMiseEnCirculation,
                    Classification = EFiltreClassificationModele.RecherchePlusStandardNeufPuisOccasion,
                    PlageEnMois = 12,
                    IsVehiculeNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule),
                    DateEcoTaxe = ApplicationDateTime.Today
                };
                IModele modele;

                // The outcome of TryGetDetail is not checked; whatever it returns through the out
                // value is stored as the complete model.
                ReferentielRepository.Modeles.TryGetDetail(filtre, out modele);

                demande.Bien.ModeleComplet = modele;
            }

            // The block runs only when EstConfigure actually changes to true, so restarting an
            // already configured vehicle keeps its current rate.
            if (result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.EstConfigure, demande, true))
            {
                // The rate is set to 0 before anything is recomputed, so the discounted price
                // starts equal to the public price. Then either the purchase price or the rate is
                // derived, depending on the flag.
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.TauxRemise.Value, demande, 0d);
                demande.MetaDonneesConfigurationBien.TauxRemise = 0;
                CalculerMontantPrixRemise(ref result, demande);
                CalculerPrixAchatTTCOuTauxRemise(ref result, demande);
            }
        }

        /// <summary>
        /// Run after an ecotax change. A configured vehicle goes through the rate-or-price chain
        /// and the discount amount. An unconfigured one only gets its HT price and lent value
        /// recomputed.
        /// </summary>
        public void EcoTaxeCompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            if (demande.MetaDonneesConfigurationBien.EstConfigure)
            {
                CalculerPrixAchatTTCOuTauxRemise(ref result, demande);
                CalculerMontantDeLaRemise(ref result, demande);
            }
            else
            {
                CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
                CommonCheckAndChange.CalculMontantValeurPretee(ref result, demande);
            }
        }

        /// <summary>
        /// Fetches the ecotax for the vehicle when the request asks for it. Any failure in the
        /// lookup or the recalculation that follows adds error ARG_01 instead of throwing. Unlike
        /// the other methods, result is passed by value here, so the call below passes this local
        /// reference.
        /// </summary>
        public void DefinirEcotaxeSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            if (demande == null)
            {
                throw new ArgumentNullException("demande");
            }
            if (result == null)
            {
                throw new ArgumentNullException("proprietesChangees");
            }

            // When the feature switch StopperUtilisationReferentielEcotaxe is on, nothing is
            // looked up and the flags are left as they are.
            if (ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.StopperUtilisationReferentielEcotaxe))
            {
                return;
            }

            if (demande.MetaDonneesConfigurationBien.DoitCalculerEcotaxe)
            {

                // The lookup is attempted only when the registration date, CO2 rate, energy and
                // fiscal power are all known; otherwise the method returns without changes and
                // DoitCalculerEcotaxe stays set.
                if (demande.Bien.DateMiseEnCirculation.HasValue && demande.Bien.TauxCO2.HasValue && demande.Bien.Energie != null &&
                    demande.Bien.PuissanceFiscale.HasValue)
                {
                    // Left null when the nature is unknown, so the search receives no
                    // light-utility-vehicle criterion rather than false.
                    bool? isVehiculeUtilitaireLeger = null;

                    if (demande.Bien.Nature != null)
                    {
                        isVehiculeUtilitaireLeger = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature);
                    }

                    var criteres = new EcotaxeRechercheCritere
                                       {
                                           DateEcoTaxe = ApplicationDateTime.Today,
                                           DateImmatriculation = demande.Bien.DateMiseEnCirculation,
                                           EmissionCO2 = demande.Bien.TauxCO2,
                                           Energie = demande.Bien.Energie != null ? demande.Bien.Energie.StringCode : null,
                                           IsVehiculeNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule),
                                           PuissanceChevauxFiscaux = demande.Bien.PuissanceFiscale,
                                           IsVul = isVehiculeUtilitaireLeger
                                       };

                    try
                    {
                        List<EcoTaxe> ecotaxeResultat = GestionnaireRechercheBien.RechercherEcotaxe(demande.Utilisateur, criteres);

                        // Of all results, only the first malus-or-bonus entry and the first
                        // super-malus entry are used; other types are ignored.
                        EcoTaxe ecoTaxe = ecotaxeResultat.Where(e => ReferentielRepository.EcoTaxes.EstMalusOuBonus(e.CodeTypePribenia)).
                            FirstOrDefault();

                        EcoTaxe superMalus = ecotaxeResultat.Where(e => ReferentielRepository.EcoTaxes.EstSuperMalus(e.CodeTypePribenia)).
                            FirstOrDefault();

                        if (ecoTaxe != null)
                        {
                            // The ecotax is stored as an absolute value; whether it is a bonus is
                            // read elsewhere through EstEcotaxeBonus.
                            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, Math.Abs(ecoTaxe.Montant));
                        }

                        if (superMalus != null)
                        {
                            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, superMalus.Montant);
                        }

                        // The flag is cleared only after the amounts and the recalculation
                        // succeed. If anything above throws, it stays set and a later call looks
                        // the ecotax up again.
                        EcoTaxeCompleteChange(ref result, demande);
                        result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, false);
                    }
                    catch (Exception)
                    {
                        demande.MetaDonneesValidation.AddErreur(ReferentielRepository.Erreurs.ARG_01);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a plate-search result into queued property changes on input, creating the input
        /// when it is null. A null search result returns at once and leaves input untouched.
        /// </summary>
        public void InitialiseBien(IRechercheBienResultat rechercheBienResultat, string immatriculation, ref PropertyChangerInput input)
        {
            if (rechercheBienResultat == null)
            {
                return;
            }
            BienVehiculeMotoriseReference bienVehiculeMotoriseReference = rechercheBienResultat.BienVehiculeMotoriseReference;
            IModele modeleArgus = rechercheBienResultat.ModeleArgus;
            IModelesSIV modelesSIV = rechercheBienResultat.ModelesSIV;
            // True only when SIV data exists and lists at least one associated model.
            bool modeleSivEntre = modelesSIV != null && !modelesSIV.ModelesAssocies.IsNullOrEmpty();
            if (input == null)
                input = new PropertyChangerInput();

            var bien = new BienDetailsWrapper(ApplicationDateTime, ReferentielRepository, bienVehiculeMotoriseReference, modeleArgus, modelesSIV, immatriculation);

            InitialiseBien(ref input, bien);
            // When the search found a vehicle reference or SIV models, the bien identification is
            // also queued as identified by plate search.
            if (input != null && (bienVehiculeMotoriseReference != null || modeleSivEntre))
            {
                input.AddPropertyChange(d => d.MetaDonneesConfigurationBien.IdentificationBien, ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque);
            }
        }

        /// <summary>
        /// Queues the complete model code as the plain model's code; nothing is applied to the
        /// request here.
        /// </summary>
        public void InitialiserModeleComplet(ref PropertyChangerInput input, IDemande demande, ref PropertyChangerResult result)
        {
            input.AddPropertyChange(d => d.Bien.ModeleComplet.Code, demande.Bien.Modele.Code);
        }

        /// <summary>
        /// Queues a manually entered model whose text is the current model's label, for when no
        /// complete model is found.
        /// </summary>
        public void
            InitialiserModeleSaisiAvecLibelleModeleCarModeleCompletNonTrouver(ref PropertyChangerInput input,
                                                                              IDemande demande,
                                                                              ref PropertyChangerResult result)
        {
            input.AddPropertyChange(d => d.Bien.EstModeleSaisi, true);
            input.AddPropertyChange(d => d.Bien.ModeleSaisi, demande.Bien.Modele.Libelle);
        }

        /// <summary>
        /// Derives the TTC price from the HT price with the vehicle's VAT. The variable holds a TTC
        /// amount despite its name. The TTC chain runs only when that TTC value actually changed,
        /// and it ends by recalculating HT from TTC.
        /// </summary>
        public void PrixAchatHTCompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            double? montantHT = TaxeCalculateur.GetMontantTTCWithTvaBien(demande.Bien.MontantPrixAchatHT);
            if (result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantPrixAchatTTC, demande, montantHT))
            {
                PrixAchatTTCCompleteChange(ref result, demande);
            }
        }

        /// <summary>
        /// The user entered the TTC price, so the rate becomes the derived value. The rate is
        /// computed first, then the discounted options, the discounted price and the discount
        /// amount, all at that rate, and finally the HT price.
        /// </summary>
        public void PrixAchatTTCCompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerTauxRemise, demande, true);
            CalculerTauxRemise(ref result, demande);
            CalculerMontantsOptionsRemise(ref result, demande);
            CalculerMontantPrixRemise(ref result, demande);
            CalculerMontantDeLaRemise(ref result, demande);
            CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
        }

        /// <summary>
        /// Clears the vehicle back to an unidentified new tourism vehicle with no model, price,
        /// ecotax or dates. It then cancels any configuration and recomputes the age.
        /// </summary>
        public void
            ReinitialisationBien(ref PropertyChangerResult result, IDemande demande)
        {
            // Read once up front; a missing parameter counts as false.
            bool isParametreCysatixActif =
                ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(
                    ReferentielRepository.ParametreContainer.StopBaseCYSATIX, false);

            // AgeBien is flagged as changed only when clearing the registration date actually
            // changed it.
            if (result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.DateMiseEnCirculation, demande, null))
                result.AddPropertyChange(d => d.Bien.AgeBien);

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.IdentificationBien,
                                                             demande, ReferentielRepository.IdentificationsBien.BienNonIdentifier);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ValeurArgus, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Marque, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Gamme, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande);
            // Reset values that are not empty: VAT applicable, mileage 0, state "new", energy
            // filter "indifferent", nature filter "tourism".
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, true);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.FraisNonTaxes, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Immatriculation, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.ImmatriculationRecherche, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.DateMiseEnCirculation, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.GarantieConstructeur, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.KilometrageCompteur, demande, 0);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.GarantieConcessionnaire, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.PuissanceFiscale, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TauxCO2, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ReferenceVehicule, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.EtatVehicule, demande, ReferentielRepository.EtatsVehicule.Neuf);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantPrixAchatTTC, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.CleArgus, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Energie, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.UrlPhoto, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.DateLivraison, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.DateReferenceLivraison, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ValeurArgus, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.LibelleComplementaireMarqueModele, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.AgeBien, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Cylindree, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Segment, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SegmentEurope, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SegmentReferentiel, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.Marque, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.Gamme, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.DateImmatriculation, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.Energie, demande, ReferentielRepository.Energies.FiltreEnergieIndifferent);
            result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.NatureBien, demande, ReferentielRepository.NatureBiens.VehiculeTourisme);
            result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.Gamme, demande);
            // These two flags are set directly, without a change notification.
            demande.MetaDonneesReseau.EstApporteurNonAssocieReseauMarque = false;
            demande.FiltreRechercheModele.DoitChargerModelesSIV = false;
            // An CYSATIX base falls back to Argus only while the StopBaseCYSATIX parameter is on. That
            // parameter is read with a default of false.
            if (ReferentielRepository.BaseModeleContainer.EstCYSATIX(demande.Bien.BaseExterne) && isParametreCysatixActif)
            {
                // on repasse sur Argus
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.BaseExterne, demande, ReferentielRepository.BaseModeleContainer.BaseModeleArgus);
                // The search filter's base is moved together with the vehicle's base so that later
                // model searches use Argus as well.
                result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.BaseModele, demande, ReferentielRepository.BaseModeleContainer.BaseModeleArgus);
            }
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleArgusComplet, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleSiv, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.ModelesSiv, demande);

            // Order matters: trade-in data is reset, then the configuration is cancelled, which
            // resets the TTC price and recomputes HT. The age is recomputed last, from the
            // already-cleared registration date.
            CommonCheckAndChange.ReinitialisaterCotationEtEngagementDeReprise(ref result, demande);
            AnnulerConfiguration(ref result, demande);
            CommonCheckAndChange.CalculAgeBien(ref result, demande);
        }

        /// <summary>
        /// Removes the accessory and recomputes the accessory totals, then the price or rate and
        /// the discount amount.
        /// </summary>
        public void SupprimerAccessoire(ref PropertyChangerResult result, IDemande demande, Accessoire accessoire)
        {
            demande.Bien.Accessoires.Remove(accessoire);
            CalculerMontantsAccessoires(ref result, demande);
        }

        /// <summary>
        /// Unlike adding an option, removal also reruns the price-or-rate step after the options
        /// chain.
        /// </summary>
        public void SupprimerOption(ref PropertyChangerResult result, IDemande demande, OptionChoisie option)
        {
            demande.Bien.Options.Remove(option);
            CalculerMontantsOptions(ref result, demande);
            CalculerPrixAchatTTCOuTauxRemise(ref result, demande);
        }

        /// <summary>
        /// The user entered a rate, so the price becomes the derived value. The flag is cleared,
        /// the discounted options and price and the discount amount follow the new rate, and the
        /// TTC purchase price is rebuilt from them.
        /// </summary>
        public void TauxRemiseCompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerTauxRemise, demande, false);
            CalculerMontantsOptionsRemise(ref result, demande);
            CalculerMontantPrixRemise(ref result, demande);
            CalculerMontantDeLaRemise(ref result, demande);
            CalculerMontantPrixAchatTTC(ref result, demande);
        }

        /// <summary>
        /// The discount amount is (public price + options) minus (discounted price + discounted
        /// options), for TTC and then HT; missing values count as 0. Example: 20000 + 2000 - (18000
        /// + 1800) = 2200.
        /// </summary>
        private void CalculerMontantDeLaRemise(ref PropertyChangerResult result, IDemande demande)
        {
            double? montantRemiseSiExiste = (demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC.GetValueOrDefault()
                                             + demande.Bien.MontantOptionsTTC.GetValueOrDefault()) -
                                            (demande.MetaDonneesConfigurationBien.MontantPrixRemiseTTC.GetValueOrDefault()
                                             + demande.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC.GetValueOrDefault());
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantRemiseTTC, demande, montantRemiseSiExiste);

            montantRemiseSiExiste = (demande.MetaDonneesConfigurationBien.MontantPrixPublicHT.GetValueOrDefault()
                                     + demande.Bien.MontantOptionsHT.GetValueOrDefault()) -
                                    (demande.MetaDonneesConfigurationBien.MontantPrixRemiseHT.GetValueOrDefault()
                                     + demande.MetaDonneesConfigurationBien.MontantOptionsRemiseHT.GetValueOrDefault());
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantRemiseHT, demande, montantRemiseSiExiste);
        }

        /// <summary>
        /// Rebuilds the TTC purchase price as discounted price + discounted options + accessories +
        /// non-taxed fees + ecotax, rounded to 2 decimals. HT is recomputed only when the TTC value
        /// changed.
        /// </summary>
        private void CalculerMontantPrixAchatTTC(ref PropertyChangerResult result, IDemande demande)
        {
            double montantEcotaxe = 0;
            // Ecotax counts only for a vehicle that is not a light utility vehicle, has an ecotax
            // amount, and whose ecotax is not a bonus. A positive super malus is then added.
            // Example: ecotax -1000 and super malus 500 give 1000 + 500 = 1500.
            if (!ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature))
            {
                if (demande.Bien.MontantEcotaxe.HasValue && !demande.Bien.EstEcotaxeBonus)
                {
                    montantEcotaxe = Math.Abs(demande.Bien.MontantEcotaxe.Value);

                    if (demande.Bien.MontantSuperMalus.HasValue && demande.Bien.MontantSuperMalus > 0)
                    {
                        montantEcotaxe = montantEcotaxe + Math.Abs(demande.Bien.MontantSuperMalus.Value);
                    }
                }
            }

            double? montantPrevu = demande.MetaDonneesConfigurationBien.MontantPrixRemiseTTC.GetValueOrDefault()
                                   + demande.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC.GetValueOrDefault() + demande.Bien.MontantAccessoireTTC.GetValueOrDefault()
                                   + demande.Bien.FraisNonTaxes.GetValueOrDefault() + montantEcotaxe;

            montantPrevu = Arrondisseur.Arrondis(montantPrevu, 2);

            if (result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantPrixAchatTTC, demande, montantPrevu))
            {
                CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
            }
        }

        /// <summary>
        /// Both totals are sums over the current accessory list. The HT sum is over nullable
        /// prices, so missing HT prices are skipped and an empty list gives 0.
        /// </summary>
        private void CalculerMontantsAccessoires(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireTTC, demande,
                                                             demande.Bien.Accessoires.Sum(
                                                                 accessoire => accessoire.PrixTTC));
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireHT, demande, demande.Bien.Accessoires.Sum(accessoire => accessoire.PrixHT));
            CalculerPrixAchatTTCOuTauxRemise(ref result, demande);
            CalculerMontantDeLaRemise(ref result, demande);
        }

        /// <summary>
        /// Recomputes option totals, then follows the flag. When the rate is derived, it is
        /// recomputed from the unchanged purchase price before the discounted amounts. Otherwise
        /// the options are discounted at the current rate and the purchase price is rebuilt.
        /// </summary>
        private void CalculerMontantsOptions(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsHT, demande, demande.Bien.Options.Sum(opt => opt.PrixHT));
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsTTC, demande, demande.Bien.Options.Sum(opt => opt.PrixTTC));
            if (demande.MetaDonneesConfigurationBien.DoitCalculerTauxRemise)
            {
                CalculerTauxRemise(ref result, demande);
                CalculerMontantPrixRemise(ref result, demande);
                CalculerMontantsOptionsRemise(ref result, demande);
            }
            else
            {
                CalculerMontantsOptionsRemise(ref result, demande);
                CalculerMontantPrixAchatTTC(ref result, demande);
            }

            CalculerMontantDeLaRemise(ref result, demande);
        }

        /// <summary>
        /// Applies the current rate to the option totals and rounds each result to 2 decimals, then
        /// refreshes the discount amount. Example: options TTC 2000 at rate 9.5 gives 1810.
        /// </summary>
        private void CalculerMontantsOptionsRemise(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC, demande,
                                                             Math.Round(GetMontantRemise(demande.Bien.MontantOptionsTTC.GetValueOrDefault(),
                                                                  demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault()), 2));
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseHT, demande,
                                                             Math.Round(GetMontantRemise(demande.Bien.MontantOptionsHT.GetValueOrDefault(), demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault()), 2));
            CalculerMontantDeLaRemise(ref result, demande);
        }

        /// <summary>
        /// The switch between the two directions: derive the rate and the discounted amounts from
        /// the purchase price, or derive the purchase price from the rate.
        /// </summary>
        private void CalculerPrixAchatTTCOuTauxRemise(ref PropertyChangerResult result, IDemande demande)
        {
            if (demande.MetaDonneesConfigurationBien.DoitCalculerTauxRemise)
            {
                CalculerTauxRemise(ref result, demande);
                CalculerMontantPrixRemise(ref result, demande);
                CalculerMontantsOptionsRemise(ref result, demande);
            }
            else
            {
                CalculerMontantPrixAchatTTC(ref result, demande);
            }
        }

        /// <summary>
        /// The rate is null when there is no public TTC price or it is 0, which avoids dividing by
        /// it. Otherwise it is 100 minus the share of (public price + options) actually paid for
        /// the vehicle itself.
        /// </summary>
        private void CalculerTauxRemise(ref PropertyChangerResult result, IDemande demande)
        {
            double? tauxRemise = null;

            if (demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC != null && demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC != 0)
            {
                double montantEcotaxe = 0;
                // Same ecotax rule as in CalculerMontantPrixAchatTTC, so the derived rate and the
                // rebuilt price agree.
                if (!ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature))
                {
                    if (demande.Bien.MontantEcotaxe.HasValue && !demande.Bien.EstEcotaxeBonus)
                    {
                        montantEcotaxe = Math.Abs(demande.Bien.MontantEcotaxe.Value);

                        if (demande.Bien.MontantSuperMalus.HasValue && demande.Bien.MontantSuperMalus > 0)
                        {
                            montantEcotaxe = montantEcotaxe + Math.Abs(demande.Bien.MontantSuperMalus.Value);
                        }
                    }
                }

                // Accessories, fees and ecotax are removed from the purchase price before
                // comparing. Example: price 20800, accessories 500, fees 300, no ecotax, public
                // 20000, options 2000 gives 100 - 2000000/22000, about 9.09.
                double montantCalculerAvantRemise = (demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() - demande.Bien.MontantAccessoireTTC.GetValueOrDefault()
                                                     - demande.Bien.FraisNonTaxes.GetValueOrDefault() - montantEcotaxe)  * 100;
                double montantPublicEtOptions = demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC.GetValueOrDefault() +
                                                demande.Bien.MontantOptionsTTC.GetValueOrDefault();

                tauxRemise = 100 - montantCalculerAvantRemise / montantPublicEtOptions;


            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.TauxRemise, demande, tauxRemise);
        }

        /// <summary>
        /// Applies a percentage discount: 18000 for a value of 20000 at a rate of 10. A negative
        /// rate increases the value.
        /// </summary>
        private double GetMontantRemise(double valeur, double taux)
        {
            return valeur - valeur * taux / 100;
        }

        /// <summary>
        /// Queues the wrapper's values as property changes. The base is always Argus, and any
        /// missing vehicle state becomes "new". The search filter and the nature, range and model
        /// codes are queued only when the model is not entered manually.
        /// </summary>
        private void InitialiseBien(ref PropertyChangerInput input, BienDetailsWrapper bien)
        {
            if (bien.EtatVehicule != null)
                input.AddPropertyChange(d => d.Bien.EtatVehicule.Code, bien.EtatVehicule.Code);
            else
                input.AddPropertyChange(d => d.Bien.EtatVehicule.Code, ReferentielRepository.EtatsVehicule.Neuf.Code);

            input.AddPropertyChange(d => d.Bien.DateMiseEnCirculation, bien.DateMiseEnCirculation);
            input.AddPropertyChange(d => d.Bien.BaseExterne.Code, ReferentielRepository.BaseModeleContainer.BaseModeleArgus.Code);
            input.AddPropertyChange(d => d.Bien.Marque.Code, bien.MarqueCode);
            if (bien.IdentificationBien != null)
                input.AddPropertyChange(d => d.MetaDonneesConfigurationBien.IdentificationBien.Code, bien.IdentificationBien.Code);
            else
                input.AddPropertyChange(d => d.MetaDonneesConfigurationBien.IdentificationBien.Code, ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque);

            if (!bien.EstModeleSaisi)
            {
                input.AddPropertyChange(d => d.FiltreRechercheModele.DateImmatriculation, bien.DateMiseEnCirculation);
                input.AddPropertyChange(d => d.FiltreRechercheModele.Marque, bien.MarqueCode);
                input.AddPropertyChange(d => d.FiltreRechercheModele.NatureBien.Code, bien.NatureCode);
                input.AddPropertyChange(d => d.FiltreRechercheModele.Gamme.Code, bien.GammeCode);
                input.AddPropertyChange(d => d.FiltreRechercheModele.DoitChargerModelesSIV, bien.DoitChargerModeleSiv);
                input.AddPropertyChange(d => d.FiltreRechercheModele.PlageEnMois, 12);
            }
            input.AddPropertyChange(d => d.Bien.MontantPrixAchatTTC, bien.PrixPublicTTC);
            input.AddPropertyChange(d => d.Bien.KilometrageCompteur, bien.KilometrageCompteur);
            input.AddPropertyChange(d => d.Bien.UrlPhoto, bien.UrlPhoto);
            input.AddPropertyChange(d => d.Bien.NumeroDeSerie, bien.NumeroSerie);
            input.AddPropertyChange(d => d.Bien.CleArgus, bien.CleArgus);
            input.AddPropertyChange(d => d.Bien.ReferenceVehicule, bien.CodeReferenceExterne);
            input.AddPropertyChange(d => d.Bien.TvaApplicable, bien.TvaApplicable);
            input.AddPropertyChange(d => d.Bien.TauxCO2, bien.TxCO2);
            input.AddPropertyChange(d => d.Bien.PuissanceFiscale, bien.PuissanceFiscale);
            input.AddPropertyChange(d => d.Bien.Energie.Code, bien.EnergieCode);

            if (bien.EstModeleSaisi)
                input.AddPropertyChange(d => d.Bien.ModeleSaisi, bien.ModeleSaisie);
            else
            {
                input.AddPropertyChange(d => d.Bien.Nature.Code, bien.NatureCode);
                input.AddPropertyChange(d => d.Bien.Gamme.Code, bien.GammeCode);
                // Model codes are queued only for a positive code, so a missing code or 0 leaves
                // the model unset.
                if (bien.ModeleCode.HasValue && bien.ModeleCode.Value > 0)
                {
                    input.AddPropertyChange(d => d.Bien.Modele.Code, bien.ModeleCode.Value);
                    input.AddPropertyChange(d => d.Bien.ModeleComplet.Code, bien.ModeleCode.Value);
                }
            }
            input.AddPropertyChange(d => d.Bien.ValeurArgus, bien.MontantArgus);
            input.AddPropertyChange(d => d.Bien.Immatriculation, bien.NumeroImmat);
            input.AddPropertyChange(d => d.Bien.EstModeleSaisi, bien.EstModeleSaisi);
            input.AddPropertyChange(d => d.ImmatriculationRecherche, bien.NumeroImmat);
            input.AddPropertyChange(d => d.DoitChargerModeleSiv, bien.DoitChargerModeleSiv);
            input.AddPropertyChange(d => d.ModelesSiv, bien.ModelesSIV);
        }

        /// <summary>
        /// Merges one vehicle's data from three optional sources: a reference record, an Argus
        /// model and SIV models. All values are computed once in the constructor.
        /// </summary>
        private class BienDetailsWrapper
        {
            public BienDetailsWrapper(IApplicationDateTime applicationDateTime, IReferentielRepository referentielRepository,
                                      BienVehiculeMotoriseReference bienVehiculeMotoriseReference, IModele modeleArgus,
                                      IModelesSIV modelesSIV, string immatriculation)
            {
                BienVehiculeMotoriseReference = bienVehiculeMotoriseReference;
                ABienVehiculeMotoriseReference = bienVehiculeMotoriseReference != null;
                ModeleArgus = modeleArgus;
                AModeleArgus = modeleArgus != null;
                ModelesSIV = modelesSIV;
                AModelesSIV = modelesSIV != null;
                // Only the first associated SIV model is kept; it feeds the lookups that take an
                // IModele for SIV.
                ModeleSIV = modelesSIV != null && modelesSIV.ModelesAssocies != null ? modelesSIV.ModelesAssocies.FirstOrDefault() : null;
                AModeleSIV = ModeleSIV != null;
                DateTime today = applicationDateTime.Today;
                // A missing registration date falls back to today when measuring the age. A result
                // above 0 months marks the vehicle as used; otherwise it is new.
                DateMiseEnCirculation = ExtraitDonnee(b => b.DateMiseEnCirculation, (Func<IModele, DateTime?>)null, (IModelesSIV s) => s.DateImmatriculation);
                AgeBienEnMois = DateMiseEnCirculation.GetValueOrDefault(today).DifferenceFrom(today, DateInterval.Month);
                EtatVehicule = AgeBienEnMois > 0 ? referentielRepository.EtatsVehicule.Occassion : referentielRepository.EtatsVehicule.Neuf;

                MarqueCode = ExtraitDonnee(b => b.Marque != null ? b.Marque.Code : null, a => a.MarqueCode, (IModele s) => s.MarqueCode);
                NatureCode = ExtraitDonnee(b => b.Nature != null ? b.Nature.Code : null, a => a.NatureCode, (IModele s) => s.NatureCode);
                GammeCode = ExtraitDonnee(b => b.Gamme != null ? b.Gamme.Code : null, a => a.GammeCode, (IModele s) => s.GammeCode);
                IdentificationBien = referentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque;
                PrixPublicTTC = ExtraitDonnee(b => b.PrixPublicTTC);
                KilometrageCompteur = ExtraitDonnee(b => b.KilometrageCompteur);
                UrlPhoto = ExtraitDonnee(b => b.UrlPhoto);
                NumeroSerie = ExtraitDonnee(b => b.NumeroSerie);
                CleArgus = ExtraitDonnee(b => b.CleArgus);
                CodeReferenceExterne = ExtraitDonnee(b => b.CodeReferenceExterne);
                TvaApplicable = ExtraitDonnee(b => b.TvaApplicable);
                // This reduces to "no Argus model, or an SIV model exists". In that case VAT
                // applies only up to 60 months of age, replacing the reference value. Example: 72
                // months gives false.
                if ((!AModeleSIV && !AModeleArgus) || AModeleSIV)
                {
                    TvaApplicable = AgeBienEnMois <= 60;
                }
                TxCO2 = ExtraitDonnee(b => b.TxCO2.HasValue ? Convert.ToInt32(b.TxCO2.Value) : (int?) null);
                PuissanceFiscale = ExtraitDonnee(b => b.PuissanceFiscale);
                EnergieCode = ExtraitDonnee(b => b.Energie != null ? b.Energie.Code : null);
                // A model code comes only from Argus. When only SIV or the reference exists, the
                // code stays null and no model code is queued.
                ModeleCode = ExtraitDonnee(b => null, a => (int?)a.Code, (Func<IModelesSIV, int?>)null);
                // The model counts as entered manually only when the reference is the source, that
                // is without Argus or SIV data. With no source at all it is false.
                EstModeleSaisi = ExtraitDonnee(b => true, a => false, (IModelesSIV s) => false);
                ModeleSaisie = ExtraitDonnee(b =>
                {
                    // The manual model text is the model label if present, otherwise the
                    // complementary label, otherwise "-".
                    string modeleSaisi = "-";

                    if (b.Modele != null && !string.IsNullOrEmpty(b.Modele.Libelle))
                    {
                        modeleSaisi = b.Modele.Libelle;
                    }
                    else if (!string.IsNullOrEmpty(b.LibelleComplementaireMarqueModele))
                    {
                        modeleSaisi = b.LibelleComplementaireMarqueModele;
                    }

                    return modeleSaisi;
                }, m => null, (IModelesSIV s) => null);
                MontantArgus = ExtraitDonnee(b => b.MontantArgus);
                NumeroImmat = immatriculation;
                // True only when SIV data exists and no Argus model does, since Argus wins the
                // lookup.
                DoitChargerModeleSiv = ExtraitDonnee(b => false, m => false, (IModelesSIV s) => true);

                // When no serial number was found, the SIV VIN fills it.
                if (string.IsNullOrEmpty(NumeroSerie) && modelesSIV != null && !string.IsNullOrEmpty(modelesSIV.CodeVIN))
                {
                    NumeroSerie = modelesSIV.CodeVIN;
                }

            }

            public bool ABienVehiculeMotoriseReference { get; private set; }
            public long AgeBienEnMois { get; set; }
            public bool AModeleArgus { get; private set; }
            public bool AModeleSIV { get; private set; }
            public bool AModelesSIV { get; private set; }
            public BienVehiculeMotoriseReference BienVehiculeMotoriseReference { get; private set; }
            public string CleArgus { get; private set; }
            public string CodeReferenceExterne { get; private set; }
            public DateTime? DateMiseEnCirculation { get; private set; }
            public bool DoitChargerModeleSiv { get; private set; }
            public string EnergieCode { get; private set; }
            public bool EstModeleSaisi { get; private set; }
            public IEtatVehicule EtatVehicule { get; private set; }
            public string GammeCode { get; private set; }
            public IIdentificationBien IdentificationBien { get; private set; }
            public int KilometrageCompteur { get; private set; }
            public string MarqueCode { get; private set; }
            public IModele ModeleArgus { get; private set; }
            public int? ModeleCode { get; private set; }
            public string ModeleSaisie { get; private set; }
            public IModele ModeleSIV { get; private set; }
            public IModelesSIV ModelesSIV { get; private set; }
            public double? MontantArgus { get; private set; }
            public string NatureCode { get; private set; }
            public string NumeroImmat { get; private set; }
            public string NumeroSerie { get; private set; }
            public double? PrixPublicTTC { get; private set; }
            public int? PuissanceFiscale { get; private set; }
            public bool TvaApplicable { get; private set; }
            public int? TxCO2 { get; private set; }
            public string UrlPhoto { get; private set; }

            /// <summary>
            /// Reads a value from the reference record only; it returns the type's default when
            /// there is no reference.
            /// </summary>
            private T ExtraitDonnee<T>(Func<BienVehiculeMotoriseReference, T> extraitDepuisBienVehiculeMotoriseReference)
            {
                return ExtraitDonnee(extraitDepuisBienVehiculeMotoriseReference, (Func<IModele, T>)null, (Func<IModelesSIV, T>)null);
            }

            /// <summary>
            /// Priority is Argus model, then the SIV data, then the reference, skipping any source
            /// without a lookup; with no match it returns the type's default.
            /// </summary>
            private T ExtraitDonnee<T>(
                Func<BienVehiculeMotoriseReference, T> extraitDepuisBienVehiculeMotoriseReference,
                Func<IModele, T> extraitDepuisModeleArgus, Func<IModelesSIV, T> extraitDepuisModeleSIV)
            {
                if (AModeleArgus && extraitDepuisModeleArgus != null)
                {
                    return extraitDepuisModeleArgus(ModeleArgus);
                }
                if (AModelesSIV && extraitDepuisModeleSIV != null)
                {
                    return extraitDepuisModeleSIV(ModelesSIV);
                }
                if (ABienVehiculeMotoriseReference && extraitDepuisBienVehiculeMotoriseReference != null)
                {
                    return extraitDepuisBienVehiculeMotoriseReference(BienVehiculeMotoriseReference);
                }
                return default(T);
            }

            /// <summary>
            /// Same priority, but the SIV lookup reads the first associated SIV model. Neither the
            /// Argus nor the SIV lookup is checked for null here, so callers pass both.
            /// </summary>
            private T ExtraitDonnee<T>(Func<BienVehiculeMotoriseReference, T> extraitDepuisBienVehiculeMotoriseReference, Func<IModele, T> extraitDepuisModeleArgus, Func<IModele, T> extraitDepuisModeleSIV)
            {
                if (AModeleArgus)
                {
                    return extraitDepuisModeleArgus(ModeleArgus);
                }
                if (AModeleSIV)
                {
                    return extraitDepuisModeleSIV(ModeleSIV);
                }
                if (ABienVehiculeMotoriseReference && extraitDepuisBienVehiculeMotoriseReference != null)
                {
                    return extraitDepuisBienVehiculeMotoriseReference(BienVehiculeMotoriseReference);
                }
                return default(T);
            }
        }
    }
}
