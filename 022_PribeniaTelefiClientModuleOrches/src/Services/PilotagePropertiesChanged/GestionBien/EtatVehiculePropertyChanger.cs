/*
 * Reacts to a change of the vehicle state on a request. The overrides give the base class the
 * watched property, its code path, a default and a value converter. CompleteChange then applies a
 * cascade of updates to the vehicle, the model-loading flags and the tariff. New and used states
 * take separate branches, and each branch widens its reset when the StopBienCYSATIX parameter is
 * true. Both branches end by refreshing the segments and the vehicle age. For a used vehicle whose
 * tariff uses a management-company buy-back, ForceProduitFinancement tries looser and looser
 * lookups to swap in a financing product that lacks that buy-back type.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using System.Linq;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Changement de la propriété "Etat véhicule"
    /// </summary>
    [Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponent(Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle.PerResolve, Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType.Assign, typeof(Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.IPropertyChanger))]
    public class EtatVehiculePropertyChanger : Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.PropertyChangerUniqueReferentielPropertyBase<System.String, System.String, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IEtatVehicule>
    {
        private readonly Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs.TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Constructeur principal
        /// </summary>
        public EtatVehiculePropertyChanger(Pribenia.Telefi.Client.Infrastructure.ServiceLocation.IServiceLocator serviceLocator, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services.IReferentielRepository referentielRepository, Pribenia.Telefi.Client.Infrastructure.Converter.ConverterServices converterServices, Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.PropertyChangerCommonCheckAndChange commonCheckAndChange, Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs.TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // A missing calculator is rejected at construction, so a misconfigured container fails
            // at once rather than at the first state change.
            if (taxeCalculateur == null) { throw new System.ArgumentNullException("taxeCalculateur"); }
            this.TaxeCalculateur = taxeCalculateur;
        }

        /// <summary>
        /// Expression de la propriété référencée
        /// </summary>
        protected override Expression<System.Func<Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IDemande, System.Object>> PropertyExpression
        {
            // Targets the state object itself, while PropertyExpressionCode below reaches down to
            // its Code for binding.
            get { return demande => demande.Bien.EtatVehicule; }
        }

        /// <summary>
        /// Expression de la propriété référencée et ses éventuelles sous-propriétés concernant les codes référentiels utilisés en binding
        /// </summary>
        protected override Expression<System.Func<Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IDemande, System.Object>> PropertyExpressionCode
        {
            // Path through EtatVehicule to its referential Code, as the summary above describes
            // for binding.
            get { return demande => demande.Bien.EtatVehicule.Code; }
        }

        /// <summary>
        /// Vérifie le changement de valeur de la propriété (Traitements à effectuer une fois le changement validé)
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
        {
            // The parameter is read once, with false as the fallback value, and both the new and
            // used branches consult it to decide whether the vehicle's identification and price
            // data are wiped as well.
            bool isBienCYSATIXStopPar = this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopBienCYSATIX, false);

            // These updates run for every new state, before any branching: the Argus key, both
            // model-loading flags forced to false, eco-tax, super-malus and the
            // network-association flag.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.CleArgus, demande);

            //Recharge du modèle ARGUS
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleArgusComplet, demande, false);
            //Recharge du modèle SIV
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleSiv, demande, false);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande);

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesReseau.EstApporteurNonAssocieReseauMarque, demande, false);

            // The branch is chosen by the referential's own classifiers. A state that is neither
            // new nor used skips both blocks and only reaches the segment and age refresh at the
            // end.
            if (this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
            {
                // Written directly on the filter, so unlike the surrounding changes it raises no
                // notification through result.
                demande.FiltreRechercheModele.DateImmatriculation = null;
                // AgeBien is added to the result only when this call reports that the
                // commissioning date actually changed.
                if (result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.DateMiseEnCirculation, demande))
                {
                    result.AddPropertyChange(d => d.Bien.AgeBien);
                }
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ValeurArgus, demande);
                // The counter is set to 0 here, and the buy-back excess computation below reads it
                // afterwards, so this order must be kept.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.KilometrageCompteur, demande, 0);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.GarantieConcessionnaire, demande);

                result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleSiv, demande, false);
                result.ChangePropertyWithNotificationIfNecessary(d => d.ModelesSiv, demande);
                // Set directly on the filter, next to the notified DoitChargerModeleSiv change
                // just above.
                demande.FiltreRechercheModele.DoitChargerModelesSIV = false;

                // The typed model is blanked with an empty string only outside the motorbike
                // market.
                if (!this.ReferentielRepository.Marches.EstMoto(demande.Marche))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande, System.String.Empty);
                }

                // The Count check guards the Find, and only the entry with Index 0 is updated; a
                // list without such an entry is left alone. Example: a buy-back mileage of 20000
                // and a counter just set to 0 give DepassementKmMin 20000, and a null buy-back
                // mileage counts as 0 through GetValueOrDefault.
                if (demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Count > 0)
                {
                    var premierDepassementKilometrage = demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Find(e => e.Index == 0);
                    if (premierDepassementKilometrage != null)
                    {
                        premierDepassementKilometrage.DepassementKmMin = demande.Tarif.EngagementDeReprise.KilometrageReprise.GetValueOrDefault() + demande.Bien.KilometrageCompteur;
                    }
                }

                // With the parameter on, every identification and price field of the vehicle is
                // updated and the identification state is set to BienNonIdentifier. The quote and
                // buy-back commitment are then reinitialised, and the HT purchase price is
                // recomputed last, after the TTC amounts have been updated.
                if (isBienCYSATIXStopPar)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Energie, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TauxCO2, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.GarantieConstructeur, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.PuissanceFiscale, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsTTC, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireTTC, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.FraisNonTaxes, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantPrixAchatTTC, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Marque, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Gamme, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ReferenceVehicule, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.IdentificationBien, demande, this.ReferentielRepository.IdentificationsBien.BienNonIdentifier);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.UrlPhoto, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.ImmatriculationRecherche, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Immatriculation, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.NumeroDeSerie, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande);

                    this.CommonCheckAndChange.ReinitialisaterCotationEtEngagementDeReprise(ref result, demande);
                    this.CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
                }
            }
            else if (this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                // The used branch updates the model and recomputes the HT price before it touches
                // energy and the other technical fields, and it sets TVA applicability explicitly
                // to true.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande);
                this.CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);

                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Energie, demande);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.PuissanceFiscale, demande);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TauxCO2, demande);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireTTC, demande);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsTTC, demande);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, true);
                // Displacement is updated only outside the motorbike market, mirroring the
                // motorbike check in the new branch.
                if (!this.ReferentielRepository.Marches.EstMoto(demande.Marche))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Cylindree, demande);
                }

                // Evaluated on the current tariff's buy-back type, before the isBienCYSATIXStopPar
                // reset below clears the quote and buy-back commitment.
                if (this.ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
                {
                    // The warning is added first and stays on the request whether or not
                    // ForceProduitFinancement finds a replacement product.
                    demande.MetaDonneesValidation.AddAvertissement(this.ReferentielRepository.Erreurs.TEL_050);
                    this.ForceProduitFinancement(demande, result);
                }

                // Same wide reset as in the new branch, except that the counter gets no explicit
                // value here, and the quote and buy-back reset runs after the management-company
                // check above.
                if (isBienCYSATIXStopPar)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.KilometrageCompteur, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Marque, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Gamme, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.GarantieConstructeur, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.FraisNonTaxes, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.IdentificationBien, demande, this.ReferentielRepository.IdentificationsBien.BienNonIdentifier);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.UrlPhoto, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Immatriculation, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.NumeroDeSerie, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantPrixAchatTTC, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.UrlPhoto, demande);

                    this.CommonCheckAndChange.ReinitialisaterCotationEtEngagementDeReprise(ref result, demande);
                    this.CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
                }
            }

            // Common tail for every state: the three segment fields are updated, then the vehicle
            // age is recomputed last, after the new branch may have changed the commissioning
            // date.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Segment, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SegmentEurope, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SegmentReferentiel, demande);
            this.CommonCheckAndChange.CalculAgeBien(ref result, demande);
        }

        /// <summary>
        /// Tries up to four lookups of authorised financing products, each dropping one criterion:
        /// commercial product, financial product and structure; then without the structure; then
        /// without the financial product; then with no criteria. The first usable candidate sets
        /// changementEffectue, which skips every later step.
        /// </summary>
        private void ForceProduitFinancement(Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande, PropertyChangerResult result)
        {
            var produitFinancementUtilisable = default(Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancement);
            var changementEffectue = false;

            System.Func<System.Collections.Generic.IList<Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancement>, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancement> retournerProduitFinancementUtilisable =
                (produitsFinancements) =>
                {
                    // A usable product is the first one whose financing type resolves in the
                    // referential and whose buy-back type is not management-company. A null or
                    // empty list yields null, as does a list with no such product.
                    if (!produitsFinancements.IsNullOrEmpty())
                    {
                        return produitsFinancements.FirstOrDefault(pf =>
                        {
                            var typeFinancement = this.ReferentielRepository.TypesFinancement.Get(pf.TypeFinancementCode);
                            return typeFinancement != null && !this.ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(typeFinancement.TypeEngagementRepriseCode);
                        });
                    }
                    else
                    {
                        return null;
                    }
                };

            System.Action changerProduitFinancementSiPossible = () =>
            {
                // A null candidate leaves the tariff untouched and changementEffectue false, so
                // the next, looser lookup runs.
                if (produitFinancementUtilisable == null) { return; }

                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancement, demande, produitFinancementUtilisable);
                // The product change is propagated to its dependent fields before the flag marks
                // the search as done.
                this.CommonCheckAndChange.ProduitFinancementCompleteChange(ref result, demande);
                changementEffectue = true;
            };

            var produitCommercial = demande.Tarif.ProduitCommercial;
            var produitFinancier = demande.Tarif.ProduitFinancier;
            var structureFinanciere = demande.Tarif.StructureFinanciere;

            // Cas normal avec l'ensemble des données (normalement toujours résolu au premier essai)
            produitFinancementUtilisable = retournerProduitFinancementUtilisable(demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises(produitCommercial, produitFinancier, structureFinanciere));
            changerProduitFinancementSiPossible();

            if (!changementEffectue)
            {
                // Sinon on enlève la structure financière
                produitFinancementUtilisable = retournerProduitFinancementUtilisable(demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises(produitCommercial, produitFinancier));
                changerProduitFinancementSiPossible();
            }

            if (!changementEffectue)
            {
                // On enlève comme avant le produit financier
                produitFinancementUtilisable = retournerProduitFinancementUtilisable(demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises(produitCommercial));
                changerProduitFinancementSiPossible();
            }

            if (!changementEffectue)
            {
                // On va choisir par défaut le premier produit financement avec produit commercial CRED et type financement configuré
                produitFinancementUtilisable = retournerProduitFinancementUtilisable(demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises()) 
                    ?? this.ReferentielRepository.ProduitsFinancement.Get(this.ReferentielRepository.ProduitCommercialRepository.Credit, this.ReferentielRepository.TypesFinancement.CreditClassique);
                changerProduitFinancementSiPossible();
            }
        }

        /// <summary>
        /// Retourne la valeur par défaut associée à la propriété
        /// </summary>
        protected override Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IEtatVehicule GetDefaultValue(Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande)
        {
            // New is the default state whatever the request holds.
            return this.ReferentielRepository.EtatsVehicule.Neuf;
        }

        /// <summary>
        /// Tente de convertir la valeur d'entrée vers la valeur de sortie, dans le cas d'un sélecteur de valeur dynamique.
        /// </summary>
        protected override bool TryConvertValue(Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande, System.Object inputValue, out Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IEtatVehicule outputValue)
        {
            // Conversion is delegated to the referential, and the boolean reports whether
            // inputValue matched a known state.
            return this.ReferentielRepository.EtatsVehicule.TryGet(inputValue, out outputValue);
        }
    }
}
