/*
 * Reacts to edits of a financing request (IDemande) by deriving and resetting dependent
 * properties. Each public method takes the shared PropertyChangerResult by reference, reads the
 * request and the referential, and writes values through
 * ChangePropertyWithNotificationIfNecessary, which records each change in that result. Some
 * methods call others in a fixed order: CalculMontantPrixAchatHT cascades into the lent amount,
 * deposit and trade-in rates and the Scrivener flag, and ProduitFinancementCompleteChange ends
 * with ForceApprocheDureeSiNecessaire. GereFlagDossierScrivener reads the changes already recorded
 * in result, so its outcome depends on what earlier steps wrote. The instance holds only injected
 * services and is registered as a Session-lifecycle service.
 */
#region using

using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;

#endregion

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    /// <summary>
    /// Contient les PropertyChanger "changer" qui sont génériques à plusieurs services de l'IHM.
    /// Contient les PropertyChanger "check" utilisés par plusieurs services de validation de l'IHM.
    /// </summary>
    /// <remarks>
    /// Un service manager qui a juste besoin d'un régistre de propriété et de changement de valeur
    /// pour mener à bien ses traitements métiers ne doit pas référencer cette classe (pour éviter les dépendances
    /// entre services manager).
    /// </remarks>
    [InversionOfControlComponent(ComponentLifeCycle.Session, ComponentServiceType.Service)]
    public class PropertyChangerCommonCheckAndChange
    {
        /// <summary>
        /// Static logger for the declaring type. It is used only by GereFlagDossierScrivener, to
        /// trace when the Scrivener flag changes value.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Source of the application's current date and time. It gives "today" for vehicle age and
        /// "now" as the fallback signature date for the Scrivener ceiling.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Rounds the lent amounts computed in CalculMontantValeurPretee through ArrondisParDefaut
        /// before they are stored.
        /// </summary>
        private readonly Arrondisseur Arrondisseur;

        /// <summary>
        /// Referential lookups: product, vehicle, role and type classifiers, banks, BIC, parameters
        /// and error messages. Almost every branch in this class is decided by one of its Est...
        /// predicates.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Computes the deposit and trade-in rates relative to the purchase price. It returns both
        /// the TTC and HT rates through out parameters.
        /// </summary>
        private readonly TauxCalculateur TauxCalculateur;

        /// <summary>
        /// Converts amounts between TTC and HT. It uses the VAT for the asset when computing the
        /// purchase price and the VAT for rents when computing the LOA Scrivener ceiling.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Constructeur
        /// </summary>
        public PropertyChangerCommonCheckAndChange
            (
            IReferentielRepository referentielRepository,
            IApplicationDateTime applicationDatetime,
            TaxeCalculateur taxeCalculateur,
            TauxCalculateur tauxCalculateur,
            Arrondisseur arrondisseur
            )
        {
            #region guard

            // Each dependency is checked before any field is assigned. A missing one throws
            // ArgumentNullException naming the parameter, so no instance is built
            // half-initialised.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (applicationDatetime == null)
            {
                throw new ArgumentNullException("applicationDatetime");
            }
            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException("taxeCalculateur");
            }

            if (tauxCalculateur == null)
            {
                throw new ArgumentNullException("tauxCalculateur");
            }
            if (arrondisseur == null)
            {
                throw new ArgumentNullException("arrondisseur");
            }

            #endregion

            // All five fields are readonly and set only here. The methods below therefore share no
            // mutable state other than the request and the result passed to them.
            ReferentielRepository = referentielRepository;
            ApplicationDateTime = applicationDatetime;
            TaxeCalculateur = taxeCalculateur;
            TauxCalculateur = tauxCalculateur;
            Arrondisseur = arrondisseur;
        }

        /// <summary>
        /// Déclenché par la complétude de : <see cref="BienFiltreComplete"/>.<br></br>
        /// </summary>
        public void BienFiltreCompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Only a model already chosen is checked. If it no longer exists under the current
            // search filter (looked up by its code), both Modele and ModeleComplet are cleared, so
            // the request never keeps a model the filter excludes.
            if (demande.Bien.Modele != null)
            {
                if (ReferentielRepository.Modeles.Get(demande.FiltreRechercheModele, demande.Bien.Modele.Code) == null)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande, null);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande, null);
                }
            }
            // The range check is skipped when the asset is identified through the licence plate
            // search. In every other identification mode the active ranges for the filter are
            // loaded.
            if (demande.MetaDonneesConfigurationBien.IdentificationBien != ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque)
            {
                IList<IGamme> gammes = ReferentielRepository.Gammes.GetAllActive(demande.FiltreRechercheModele);
                // A warning is raised only when the brand declares at least one range
                // (NombreGammes > 0) but the filter yields none, whether null or empty. A brand
                // with zero ranges never triggers TEL_108.
                if ((demande.Bien.Marque != null) && (demande.Bien.Marque.NombreGammes > 0))
                {
                    if ((gammes == null) || (gammes.Count == 0))
                    {
                        // The issue is added as an avertissement (warning) on the validation
                        // metadata, not as a blocking error. No property change is recorded in
                        // result for it.
                        demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.TEL_108);
                    }
                }
            }
        }

        /// <summary>
        /// Déclenché par le complément de <see cref="BancaireComplete"/>.<br></br>
        /// </summary>
        public void BanqueCompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // Dispatches on the role: contractant, co-contractant or caution. Each branch resolves
            // the bank for that party's own CoordonneesBancaires. A role matching none of the
            // three leaves the request untouched.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // A bank lookup needs both codes: CodeBanque must be non-null and CodeGuichet
                // non-empty. If either is missing, Banque is reset to null so a stale bank cannot
                // survive a partial code edit.
                if ((demande.Contractant.CoordonneesBancaires.CodeBanque != null) &&
                    (!string.IsNullOrEmpty(demande.Contractant.CoordonneesBancaires.CodeGuichet)))
                {
                    // The bank is resolved from the referential by bank code plus branch code.
                    // Whatever the lookup returns, including null, is written as the new Banque.
                    IBanque banque =
                        ReferentielRepository.Banques.GetBanque(demande.Contractant.CoordonneesBancaires.CodeBanque,
                                                                demande.Contractant.CoordonneesBancaires.CodeGuichet);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.CoordonneesBancaires.Banque,
                                                                     demande, banque);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.CoordonneesBancaires.Banque,
                                                                     demande, null);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // Same rule as the contractant branch, applied to the co-contractant's bank
                // details.
                if ((demande.CoContractant.CoordonneesBancaires.CodeBanque != null) &&
                    (!string.IsNullOrEmpty(demande.CoContractant.CoordonneesBancaires.CodeGuichet)))
                {
                    IBanque banque =
                        ReferentielRepository.Banques.GetBanque(demande.CoContractant.CoordonneesBancaires.CodeBanque,
                                                                demande.CoContractant.CoordonneesBancaires.CodeGuichet);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.CoordonneesBancaires.Banque,
                                                                     demande, banque);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.CoordonneesBancaires.Banque,
                                                                     demande, null);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // Same rule again, applied to the caution's bank details.
                if ((demande.Caution.CoordonneesBancaires.CodeBanque != null) &&
                    (!string.IsNullOrEmpty(demande.Caution.CoordonneesBancaires.CodeGuichet)))
                {
                    IBanque banque = ReferentielRepository.Banques.GetBanque(demande.Caution.CoordonneesBancaires.CodeBanque,
                                                                             demande.Caution.CoordonneesBancaires.CodeGuichet);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.CoordonneesBancaires.Banque,
                                                                     demande, banque);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.CoordonneesBancaires.Banque,
                                                                     demande, null);
                }
            }
        }

        /// <summary>
        /// Déclenché par la complétude de : <see cref="BienInformationsComplete"/>, <see cref="BienEtatVehiculeChange"/>, <see cref="BienDateMiseEnCirculationActiveeChange"/>.<br></br>
        /// </summary>
        /// <remarks>
        /// le service ne déclenche pas la propertyChange de L'age du bien il l'applique directement de crainte de ne pas reindexer correctement les modules
        /// </remarks>
        public void CalculAgeBien(ref PropertyChangerResult result, IDemande demande)
        {
            // The age is in months. A new vehicle is always 0. A used vehicle is measured from its
            // first registration date. A vehicle state that is neither new nor used leaves AgeBien
            // as it was.
            if (ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.AgeBien, demande, 0);
            }
            else if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                // Today comes from IApplicationDateTime rather than the system clock, so the age
                // follows the application's notion of the current date.
                DateTime today = ApplicationDateTime.Today;

                // When DateMiseEnCirculation is null, yesterday is used as the start date, so a
                // used vehicle with no date is measured from one day before today.
                DateTime yesterday = today.AddDays(-1d);
                // DifferenceFrom computes the gap in DateInterval.Month units between the start
                // date and today. CastOrDefault<int> turns it into an int, with 1 passed as the
                // default value.
                int age = demande.Bien.DateMiseEnCirculation.GetValueOrDefault(yesterday).DifferenceFrom(today,
                                                                                                         DateInterval.Month).
                    CastOrDefault<int>(1);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.AgeBien, demande, age);
            }
        }

        /// <summary>
        /// Déclenché par :
        /// - la complétude <see cref="BienEvaluationComplete"/>, 
        /// - la complétude <see cref="TarifCaracteristiqueFinanciereComplete"/>.<br></br>
        /// Opération réalisée au cas par cas.
        /// </summary>
        public void CalculMontantPrixAchatHT(ref PropertyChangerResult result, IDemande demande)
        {
            // The HT price stays null when no TTC price is entered. The null is still written
            // below, so clearing the TTC price also clears the HT price.
            double? montantPrixAchatHT = null;
            if (demande.Bien.MontantPrixAchatTTC != null)
            {
                double montantRemoveFromAmount;
                // Amounts that carry no VAT are removed from the TTC price before VAT is stripped
                // and added back afterwards. Only the taxed part is converted. In the automobile
                // market, the ecotax and the positive super-malus can join the non-taxed fees.
                if (ReferentielRepository.Marches.EstAutomobile(demande.Marche))
                {
                    montantRemoveFromAmount = demande.Bien.FraisNonTaxes.GetValueOrDefault();
                    // Light commercial vehicles never have the ecotax or the malus removed. For
                    // them only FraisNonTaxes is taken out.
                    if (!ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature))
                    {
                        // Nothing more is removed when there is no ecotax amount or when the
                        // ecotax is a bonus. Only a malus ecotax is added to the untaxed part.
                        if ((!demande.Bien.MontantEcotaxe.HasValue) || demande.Bien.EstEcotaxeBonus)
                        {
                        }
                        else
                        {
                            // Dans la comptabilité, un montant d'écotaxe positif et un malus positif sont à enlever du montant TTC pour avoir le montant HT du produit.
                            // Dans le brokergt, un montant d'écotaxe est saisi positif et un malus négatif. Il faut donc faire la différene pour avoir le montant TTC à enlever du montant TTC.
                            montantRemoveFromAmount += Math.Abs(demande.Bien.MontantEcotaxe.Value);
                            // The super-malus counts only when it is present and strictly
                            // positive. A zero or negative value adds nothing.
                            if (demande.Bien.MontantSuperMalus != null)
                            {
                                if ((demande.Bien.MontantSuperMalus > 0) && demande.Bien.MontantSuperMalus.HasValue)
                                {
                                    montantRemoveFromAmount += Math.Abs(demande.Bien.MontantSuperMalus.Value);
                                }
                            }
                        }
                    }
                    // Example: TTC 24000, non-taxed fees 500, malus ecotax 1000, super-malus 200.
                    // The untaxed part is 1700, so HT = GetMontantHTWithTvaBien(22300) + 1700.
                    montantPrixAchatHT = TaxeCalculateur.GetMontantHTWithTvaBien(demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() - montantRemoveFromAmount) + montantRemoveFromAmount;
                }
                else
                {
                    // Outside the automobile market only FraisNonTaxes is treated as untaxed;
                    // ecotax and malus are ignored. With TTC 10000 and fees 0, HT =
                    // GetMontantHTWithTvaBien(10000).
                    montantRemoveFromAmount = demande.Bien.FraisNonTaxes.GetValueOrDefault();
                    montantPrixAchatHT = TaxeCalculateur.GetMontantHTWithTvaBien(demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() - montantRemoveFromAmount) + montantRemoveFromAmount;
                }
            }
            // The dependent amounts and rates are recalculated only when the HT price actually
            // changed, which avoids needless recalculations when the value is unchanged.
            if (result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantPrixAchatHT, demande, montantPrixAchatHT))
            {
                // The lent amount is computed first because the Scrivener check below compares
                // MontantValeurPreteeTTC against the ceiling for credit products. The HT change
                // just recorded is also one of the property paths that GereFlagDossierScrivener
                // looks for in result.
                CalculMontantValeurPretee(ref result, demande);
                CalculTauxApport(ref result, demande);
                GereFlagDossierScrivener(ref result, demande);
                CalculTauxReprise(ref result, demande);
            }
        }

        /// <summary>
        /// Déclenché par :<br></br>
        /// - la complétude <see cref="BienEvaluationComplete" />,
        /// - la complétude <see cref="TarifCaracteristiqueFinanciereComplete" />,
        /// via l'appel de <see cref="CalculMontantPrixAchatHT" />.<br></br>
        /// Possède deux propriétés recalculées associées.
        /// </summary>
        public void CalculMontantValeurPretee(ref PropertyChangerResult result, IDemande demande)
        {
            // Produces TTC and HT lent amounts from the purchase price minus what the client pays
            // up front. Both are rounded with ArrondisParDefaut and written together.
            double montantValeurPreteeTTC;
            double montantValeurPreteeHT = 0;
            // With no TTC purchase price, both lent amounts are set to 0, not null, and the method
            // stops before any product-specific calculation.
            if (demande.Bien.MontantPrixAchatTTC == null)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantValeurPreteeTTC, demande, 0d);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantValeurPreteeHT, demande, 0d);
                return;
            }
            // A financial product that is neither credit, LOA nor LLD keeps both amounts at 0.
            montantValeurPreteeTTC = 0;
            // Credit: lent = price − deposit, in TTC and HT separately. Example: price TTC 20000
            // and deposit TTC 5000 give ArrondisParDefaut(15000). Missing amounts count as 0.
            if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
            {
                montantValeurPreteeTTC =
                    Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() -
                                                   demande.Tarif.MontantApportTTC.GetValueOrDefault());
                montantValeurPreteeHT =
                    Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatHT.GetValueOrDefault() -
                                                   demande.Tarif.MontantApportHT.GetValueOrDefault());
            }
            else if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier) || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                // LOA or LLD: lent = price − first rent − security deposit. Example: 20000 − 3000
                // − 1000 gives 16000 TTC. The same MontantDepotDeGarantie is subtracted from both
                // TTC and HT because it has no HT/TTC variant.
                montantValeurPreteeTTC =
                    Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() -
                                                   demande.Tarif.MontantPremierLoyerTTC.GetValueOrDefault() -
                                                   demande.Tarif.MontantDepotDeGarantie.GetValueOrDefault());
                montantValeurPreteeHT =
                    Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatHT.GetValueOrDefault() -
                                                   demande.Tarif.MontantPremierLoyerHT.GetValueOrDefault() -
                                                   demande.Tarif.MontantDepotDeGarantie.GetValueOrDefault());
            }

            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Tarif.MontantValeurPreteeTTC,
                demande,
                montantValeurPreteeTTC);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.Tarif.MontantValeurPreteeHT,
                demande,
                montantValeurPreteeHT);
        }

        /// <summary>
        /// Déclenché par :
        /// - la complétude <see cref="CalculMontantPrixAchatHT"/> via l'appel de <see cref="CalculMontantValeurPretee"/>, 
        /// - la complétude <see cref="TarifCaracteristiqueFinanciereComplete"/>.<br></br>
        /// </summary>
        public void CalculTauxApport(ref PropertyChangerResult result, IDemande demande)
        {
            double? tauxApportTTC = null;
            double? tauxApportHT = null;
            // The deposit rate is computed from the deposit amounts and the purchase price held on
            // the request. Both rates start as null and take whatever the calculator returns
            // through its out parameters, including null, before being written.
            TauxCalculateur.CalculTauxParRapportMontantPrixAchat(demande, demande.Tarif.MontantApportTTC,
                                                                 demande.Tarif.MontantApportHT, out tauxApportTTC,
                                                                 out tauxApportHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxApportTTC, demande, tauxApportTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxApportHT, demande, tauxApportHT);
        }

        /// <summary>
        /// Déclenché par :
        /// - la complétude <see cref="CalculMontantPrixAchatHT"/> via l'appel de <see cref="CalculMontantValeurPretee"/>,
        /// - la complétude <see cref="TarifCaracteristiqueFinanciereComplete"/>.<br></br>
        /// </summary>
        public void CalculTauxReprise(ref PropertyChangerResult result, IDemande demande)
        {
            double? tauxRepriseTTC = null;
            double? tauxRepriseHT = null;
            // Same calculation as CalculTauxApport but with the trade-in (reprise) amounts.
            // Reinitialising the trade-in amounts to null upstream therefore flows here as new
            // input on the next call.
            TauxCalculateur.CalculTauxParRapportMontantPrixAchat(demande, demande.Tarif.MontantRepriseTTC,
                                                                 demande.Tarif.MontantRepriseHT, out tauxRepriseTTC,
                                                                 out tauxRepriseHT);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxRepriseTTC, demande, tauxRepriseTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxRepriseHT, demande, tauxRepriseHT);
        }

        /// <summary>
        /// Déclenché par : 
        /// - la complétude <see cref="BienInformationsComplete"/>.<br></br>
        /// </summary>
        public void CautionDirigeantMapToCoContractantDirigeant
            (ref PropertyChangerResult result, IDemande demande)
        {
            // Only when the caution is a company executive (dirigeant) are its identity fields
            // copied onto the co-contractant. These are civility, names, housing and family
            // situation, birth data, birthplace and nationality. Otherwise nothing changes.
            if (ReferentielRepository.TypesRelationTiers.EstDirigeant(demande.Caution.TypeRelationTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Civilite, demande, demande.Caution.Civilite);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Nom, demande, demande.Caution.Nom);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Prenom, demande, demande.Caution.Prenom);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.SituationImmobiliere, demande, demande.Caution.SituationImmobiliere);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.SituationFamiliale, demande, demande.Caution.SituationFamiliale);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.DateNaissance, demande, demande.Caution.DateNaissance);
                // The birthplace is copied field by field (postal code, country, typed city and
                // resolved city) rather than as one object. Each sub-property raises its own
                // change.
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.CodePostalSaisi,
                                                                 demande, demande.Caution.LieuNaissance.CodePostalSaisi);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.Pays,
                                                                 demande, demande.Caution.LieuNaissance.Pays);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.VilleSaisie,
                                                                 demande, demande.Caution.LieuNaissance.VilleSaisie);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.Ville,
                                                                 demande, demande.Caution.LieuNaissance.Ville);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.PaysNationalite, demande, demande.Caution.PaysNationalite);
            }
        }

        /// <summary>
        /// Déclenché par : 
        /// - la complétude <see cref="CoContractantInformationsComplete"/>.<br></br>
        /// </summary>
        public void CoContractantDirigeantMapToCautionDirigeant
            (ref PropertyChangerResult result, IDemande demande)
        {
            // The reverse copy: when the caution's relation type is dirigeant, the
            // co-contractant's identity is copied onto the caution and EstDirigeant is set to
            // true. In any other case only EstDirigeant is reset to false, and the other caution
            // fields are kept.
            if (ReferentielRepository.TypesRelationTiers.EstDirigeant(demande.Caution.TypeRelationTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.EstDirigeant, demande, true);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Civilite, demande, demande.CoContractant.Civilite);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Nom, demande, demande.CoContractant.Nom);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Prenom, demande, demande.CoContractant.Prenom);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.SituationImmobiliere, demande,
                                                                 demande.CoContractant.SituationImmobiliere);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.SituationFamiliale, demande, 
                    demande.CoContractant.SituationFamiliale);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.DateNaissance, demande, demande.CoContractant.DateNaissance);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.CodePostalSaisi,
                                                                 demande, demande.CoContractant.LieuNaissance.CodePostalSaisi);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.Pays,
                                                                 demande, demande.CoContractant.LieuNaissance.Pays);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.VilleSaisie,
                                                                 demande, demande.CoContractant.LieuNaissance.VilleSaisie);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.Ville,
                                                                 demande, demande.CoContractant.LieuNaissance.Ville);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.PaysNationalite, demande, demande.CoContractant.PaysNationalite);
            }
            else
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.EstDirigeant, demande, false);
            }
        }

        /// <summary>
        /// Déclenché par :<br></br>
        /// - le complément de <see cref="MontantPrixAchatComplete" />,
        /// - la complétude de <see cref="ContractantComplete" />,
        /// - le complément de <see cref="TarifCaracteristiqueFinanciereComplete" />.<br></br>
        /// <remarks>Dépend de la complétude des propriétés restantes de la demande pour produire un RE.</remarks>
        /// </summary>
        public void ForceApprocheDureeSiNecessaire(ref PropertyChangerResult result, IDemande demande)
        {
            // An approach already set to duration needs nothing, so the method returns early.
            if (ReferentielRepository.TypesApprocheFinancement.EstUneApprocheDuree(demande.TypeApprocheFinancement))
            {
                return;
            }
            // For classic credit and classic LOA the current approach is kept as is. For every
            // other financing type a non-duration approach is replaced with Duree below.
            if (ReferentielRepository.TypesFinancement.EstCreditClassique(demande.Tarif.TypeFinancement)
                || ReferentielRepository.TypesFinancement.EstLocationOptionAchatClassique(demande.Tarif.TypeFinancement))
            {
                // Là on force la selection à durée dans le cas ou l'utilisateur a choisie "Prix" car actuellement EDITIQUE ne sait gérer que les durées.
                return;
            }
            // Reads demande.Tarif.TypeFinancement at call time. ProduitFinancementCompleteChange
            // therefore writes TypeFinancement before calling this method.
            result.ChangePropertyWithNotificationIfNecessary(d => d.TypeApprocheFinancement, demande, ReferentielRepository.TypesApprocheFinancement.Duree);
        }

        /// <summary>
        /// Détermine si la demande est un dossier Scrivener, en fonction des plages de valeur paramétrées en base.<br></br>
        /// Déclenché par :<br></br>
        /// - la complétude de <see cref="MontantPrixAchatComplete" />,
        /// - la complétude de <see cref="ContractantComplete" />,
        /// - la complétude de <see cref="BienInformationsComplete" />,
        /// - la complétude de <see cref="ProduitFinancementComplete" />,
        /// - la complétude de <see cref="ProduitFinancementComplete" />,
        /// - le changement de <see cref="Tarif.MontantApportTTCChange" />.
        /// </summary>
        public void GereFlagDossierScrivener(ref PropertyChangerResult result, IDemande demande)
        {
            // Works only when result already holds a change to one of eight inputs: purchase price
            // TTC or HT, deposit TTC, contractant type, usage, non-taxed fees, duration or
            // financing type. Otherwise the flag is left as is. The method therefore depends on
            // the changes recorded earlier in the same result.
            if (!(result.ContainsPropertyChange(d => d.Bien.MontantPrixAchatTTC)
                 || result.ContainsPropertyChange(d => d.Bien.MontantPrixAchatHT)
                 || result.ContainsPropertyChange(d => d.Tarif.MontantApportTTC)
                 || result.ContainsPropertyChange(d => d.Contractant.TypeContractant)
                 || result.ContainsPropertyChange(d => d.Bien.TypeUsage)
                 || result.ContainsPropertyChange(d => d.Bien.FraisNonTaxes)
                 || result.ContainsPropertyChange(d => d.Tarif.Duree)
                 || result.ContainsPropertyChange(d => d.Tarif.TypeFinancement)
                ))
            {
                return;
            }

            // Starts from true and each rule can only clear it. A company contractant, a
            // professional use, a short duration, a missing ceiling or an LLD product each rules
            // the file out.
            bool estScrivener = true;
            if (ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
            {
                estScrivener = false;
            }
            // Si c'est un pro, alors pas de scrivener
            if (ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))
            {
                estScrivener = false;
            }
            // Duree inférieure à 4 -> pas de scr
            if ((demande.Tarif.Duree ?? 0) <= 3)
            {
                estScrivener = false;
            }
            double? plafond = null;
            double plafond0;
            // A missing signature date falls back to the current application date and time, so the
            // ceiling is chosen as if signing now.
            DateTime dateSignature = demande.Tarif.DateSignature ?? ApplicationDateTime.Now;
            // Ceiling selection: PlafondScrivener0 applies when it has no validity date or when
            // the signature is on or before that date. After that date PlafondScrivener1 applies
            // if it holds a value. If PlafondScrivener0 itself is missing or holds no value, the
            // second ceiling is never consulted.
            if (ReferentielRepository.ParametreContainer.PlafondScrivener0 != null
                && ReferentielRepository.ParametreContainer.PlafondScrivener0.TryGetValue(out plafond0))
            {
                if (ReferentielRepository.ParametreContainer.PlafondScrivener0.DateValeur == null)
                {
                    plafond = plafond0;
                }
                else if (dateSignature <= ReferentielRepository.ParametreContainer.PlafondScrivener0.DateValeur.GetValueOrDefault())
                {
                    plafond = plafond0;
                }
                else
                {
                    double plafond1;
                    if (ReferentielRepository.ParametreContainer.PlafondScrivener1 != null
                        && ReferentielRepository.ParametreContainer.PlafondScrivener1.TryGetValue(out plafond1))
                    {
                        plafond = plafond1;
                    }
                }
            }
            // Without a usable ceiling the file cannot be Scrivener, whatever the other criteria
            // gave.
            if (!plafond.HasValue)
            {
                estScrivener = false;
            }
            else
            {
                if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
                {
                    // Credit compares the lent TTC amount with the ceiling. A null
                    // MontantValeurPreteeTTC makes the lifted comparison false, so the flag
                    // clears.
                    estScrivener = estScrivener && (demande.Tarif.MontantValeurPreteeTTC <= plafond.GetValueOrDefault() && plafond.HasValue);
                }
                else if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier))
                {
                    // LOA compares the HT purchase price with the ceiling passed through
                    // GetMontantHTWithTvaLoyer, using the rent VAT. A missing HT price clears the
                    // flag.
                    double montantPlafondWithTvaLoyer = TaxeCalculateur.GetMontantHTWithTvaLoyer(plafond.Value);
                    estScrivener = estScrivener && (demande.Bien.MontantPrixAchatHT.GetValueOrDefault() <= montantPlafondWithTvaLoyer && demande.Bien.MontantPrixAchatHT.HasValue);
                }
                else if (ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
                {
                    // LLD is always excluded. A product that is none of the three keeps the result
                    // of the earlier checks without any amount test.
                    estScrivener = false;
                }
            }

            // The trace uses the Common.Logging lambda overload, so the message is formatted only
            // when trace output is enabled. It is logged only when the flag actually changed.
            if (result.ChangePropertyWithNotificationIfNecessary(d => d.EstUnDossierScrivener, demande, estScrivener))
            {
                Logger.Trace(m => m("Le flag EstUnDossierScrivener vient de changer: il vaut maintenant {0}", demande.EstUnDossierScrivener));
            }
        }

        /// <summary>
        /// Déclenché par :
        /// - la complétude <see cref="ContractantComplete" />.<br></br>
        /// </summary>
        public void InformationDirigeantCompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // Applies only when the contractant is a company: its details fill in the
            // co-contractant's professional data and the family data tied to a natural person are
            // reset. For any other contractant type nothing is done.
            if (ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
            {
                // The address is copied only when the co-contractant's Adresse is empty. The
                // contractant's address then goes into the co-contractant's
                // AdresseProfessionnelle, field by field.
                if (demande.CoContractant.Adresse.EstVide)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.Adresse1, demande, demande.Contractant.Adresse.Adresse1);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi, demande, demande.Contractant.Adresse.CodePostalSaisi);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.ComplementAdresse, demande, demande.Contractant.Adresse.ComplementAdresse);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.NumeroRue, demande, demande.Contractant.Adresse.NumeroRue);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.Pays, demande, demande.Contractant.Adresse.Pays);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.Ville, demande, demande.Contractant.Adresse.Ville);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.VilleSaisie, demande, demande.Contractant.Adresse.VilleSaisie);
                }
                // Employer name and work phone are filled only when empty, so values already
                // entered for the co-contractant are never overwritten.
                if (string.IsNullOrEmpty(demande.CoContractant.RaisonSocialeEmployeur))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RaisonSocialeEmployeur, demande, demande.Contractant.RaisonSociale);
                }
                if (string.IsNullOrEmpty(demande.CoContractant.TelephoneProfessionnel))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.TelephoneProfessionnel, demande, demande.Contractant.TelFixe);
                }
                // A company has no family situation or spouse. These are always reset: marital
                // status, the in-couple flags of co-contractant and caution, and the spouse's
                // income and months.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.SituationFamiliale, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.EstEnCoupleAvecContractant, demande, false);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.EstEnCoupleAvecContractant, demande, false);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RevenusConjoint.MontantMensuel, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande, null);
            }
        }

        /// <summary>
        /// Déclenché par :<br></br>
        /// - la complétude <see cref="ProduitFinancementComplete"/>.<br></br>
        /// </summary>
        public void ProduitFinancementCompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Resolves the chosen financing product into its referential objects. The commercial
            // product and financing type come from the product's codes. The financial product,
            // financial structure and trade-in commitment type come from codes carried by the
            // financing type, so the type lookup must come first.
            IProduitCommercial produitCommercial = ReferentielRepository.ProduitCommercialRepository.Get(demande.Tarif.ProduitFinancement.ProduitCommercialCode);
            ITypeFinancement typeFinancement = ReferentielRepository.TypesFinancement.Get(demande.Tarif.ProduitFinancement.TypeFinancementCode);
            IProduitFinancier produitFinancier = ReferentielRepository.ProduitFinancierContainer.Get(typeFinancement.ProduitFinancierCode);
            IStructureFinanciere structureFinanciere = ReferentielRepository.StructureFinanciereRepository.Get(typeFinancement.StructureFinanciereCode);
            ITypeEngagementReprise typeEngagementReprise = ReferentielRepository.TypesEngagementRepriseRepository.Get(typeFinancement.TypeEngagementRepriseCode);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitCommercial, demande, produitCommercial);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancier, demande, produitFinancier);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.StructureFinanciere, demande, structureFinanciere);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeEngagementReprise, demande, typeEngagementReprise);
            // TypeFinancement is written before ForceApprocheDureeSiNecessaire runs because that
            // method decides from demande.Tarif.TypeFinancement.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeFinancement, demande, typeFinancement);
            ForceApprocheDureeSiNecessaire(ref result, demande);
        }

        /// <summary>
        /// Déclenché par :<br></br>
        /// - le changement de <see cref="BienEtatVehiculeChange" />, <see cref="BienModeleChange" />, <br></br>
        /// - le changement de <see cref="BienDateMiseEnCirculationActiveeChange" />, <see cref="BienCompteurChange" />, <br></br>
        /// - le changement de <see cref="BienNatureChange" />,  <br></br>
        /// - le changement de <see cref="TarifChange" />,<br></br>
        /// - la complétude <see cref="ContractantComplete" />,  et <br></br>
        /// - la complétude <see cref="ProduitFinancementComplete" />,<br></br>
        /// </summary>
        public void ReinitialisaterCotationEtEngagementDeReprise(ref PropertyChangerResult result, IDemande demande)
        {
            // Any change to the asset, tariff or product clears everything tied to a trade-in
            // quote: the trade-in amounts, the quote answer and request date, the partner amounts,
            // the limit flags and all cached reference, minimum, maximum and future-value figures.
            // A fresh quote is then required.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseTTC, demande, null);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.EngagementDeReprise.ReponseCotation, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.EngagementDeReprise.DateDemandeCotation,
                                                             demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.EngagementDeReprise.MontantRepriseCYSATIX,
                                                             demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.EngagementDeReprise.MontantReprisePrevar,
                                                             demande, null);

            // Both flags go back to false, so after a reset neither bounding nor entering trade-in
            // information is required until a new quote sets them.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.DoitEncadrerMontantDeReprise, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise, demande, false);

            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationALDTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionTtc, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteTtc, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationArchiveTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeCotationOldTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeReferenceHT, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeReferenceTTC, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseHTMaximum, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseHTMinimum, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMaximum, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseTTCMinimum, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.TauxMinoration, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.TauxRepriseMaximum, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.TauxRepriseMinimum, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureBruteTtc, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFutureAvecOptionTtc, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturesPersoPartenaireTtc, demande, null);
            // Only the entry with Index 0 is touched, and only when the list holds entries. Find
            // returns null when no entry has Index 0, and the method then does nothing more.
            if (demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Count > 0)
            {
                IDepassementKilometrage depKm;
                depKm =
                    demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Find(
                        (IDepassementKilometrage e) => { return e.Index == 0; });
                if (depKm != null)
                {
                    // The minimum excess mileage is the trade-in mileage (0 if null) plus the
                    // current odometer reading. Example: 20000 + 15000 gives 35000. It is assigned
                    // directly on the list entry, not through result, so no change notification is
                    // recorded for it.
                    depKm.DepassementKmMin =
                        (demande.Tarif.EngagementDeReprise.KilometrageReprise.GetValueOrDefault(0) +
                         demande.Bien.KilometrageCompteur);
                }
            }
        }

        /// <summary>
        /// Déclenché par : 
        /// - la complétude <see cref="ContractantComplete" />.<br></br>
        /// </summary>
        public void TiersLibelleCompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // For the party selected by role, the name fields that do not fit its type are
            // blanked. A company loses name, first name and civility; a person loses the company
            // name. The bank account holder is then set to that party's LibelleCourt.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
                {
                    // Text fields are blanked with string.Empty while Civilite, a reference, is
                    // set to null.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Nom, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Prenom, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Civilite, demande, null);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RaisonSociale, demande, string.Empty);
                }
                // The holder is taken from LibelleCourt after the blanking above, so it is read
                // from the party's updated fields.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.CoordonneesBancaires.Titulaire,
                                                                 demande, demande.Contractant.LibelleCourt);
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // Same rule applied to the co-contractant, based on its own TypeContractant.
                if (ReferentielRepository.TypesContractant.EstEntreprise(demande.CoContractant.TypeContractant))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Nom, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Prenom, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Civilite, demande, null);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RaisonSociale, demande, string.Empty);
                }
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.CoordonneesBancaires.Titulaire,
                                                                 demande, demande.CoContractant.LibelleCourt);
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // Same rule applied to the caution, based on its own TypeContractant.
                if (ReferentielRepository.TypesContractant.EstEntreprise(demande.Caution.TypeContractant))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Nom, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Prenom, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Civilite, demande, null);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RaisonSociale, demande, string.Empty);
                }
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.CoordonneesBancaires.Titulaire,
                                                                 demande, demande.Caution.LibelleCourt);
            }
        }

        /// <summary>
        /// Déclenché :
        /// - la complétude de : <see cref="CaractIniComplete"/>, 
        /// - la complétude de : <see cref="BienInformationsComplete"/>, 
        /// - la complétude de : <see cref="BienEtatVehiculeChange"/>, 
        /// - la complétude de : <see cref="AdhesionsInformationComplete"/>, 
        /// - la complétude de : <see cref="ContractantComplete"/>, 
        /// - la complétude de : <see cref="ProduitFinancementComplete"/><br></br>
        /// </summary>
        public void UpdateProfessionCautionDirigeant(ref PropertyChangerResult result, IDemande demande)
        {
            // All three conditions must hold: the contractant is a company, the caution is its
            // dirigeant, and the caution's employment contract is with an employer. The company's
            // name and address then become the caution's employer data and its profession is set
            // to the referential's Dirigeant.
            if (ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant) && 
                ReferentielRepository.TypesRelationTiers.EstDirigeant(demande.Caution.TypeRelationTiers) &&
                ReferentielRepository.ContratTravails.EstContratTravailAvecEmployeur(demande.Caution.ContratTravail))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RaisonSocialeEmployeur, demande, demande.Contractant.RaisonSociale);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.NumeroRue, demande, demande.Contractant.Adresse.NumeroRue);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.Adresse1, demande, demande.Contractant.Adresse.Adresse1);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.ComplementAdresse, demande, demande.Contractant.Adresse.ComplementAdresse);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.Pays, demande, demande.Contractant.Adresse.Pays);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.Ville, demande, demande.Contractant.Adresse.Ville);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.VilleSaisie, demande, demande.Contractant.Adresse.VilleSaisie);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Profession, demande, ReferentielRepository.Professions.Dirigeant);
            }
        }

        /// <summary>
        /// Déclenché par l'appel de : <see cref="PropertyChangerPerformerDemande.BICCompleteChange(ref PropertyChangerResult, IDemande, IRoleTiers)"/><br></br>
        /// </summary>
        public void BICCompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // Handles the BIC of the party selected by role. A null BIC is written as null for
            // every role. A non-null BIC is handled differently depending on the party.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.Contractant.CoordonneesBancaires.Bic != null)
                {
                    // For the contractant a present BIC is left as is. Its property path is only
                    // added to result, so downstream handlers see it as changed without a new
                    // lookup.
                    result.AddPropertyChange(x => x.Contractant.CoordonneesBancaires.Bic);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.CoordonneesBancaires.Bic, demande, null);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (demande.CoContractant.CoordonneesBancaires.Bic != null)
                {
                    // For the co-contractant the BIC is looked up again in the referential by its
                    // Code and the returned instance is written back, whatever the lookup returns.
                    IBIC bic = ReferentielRepository.BIC.Get(demande.CoContractant.CoordonneesBancaires.Bic.Code);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.CoordonneesBancaires.Bic, demande, bic);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.CoordonneesBancaires.Bic, demande, null);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (demande.Caution.CoordonneesBancaires.Bic != null)
                {
                    // Same lookup and rewrite for the caution's BIC.
                    IBIC bic = ReferentielRepository.BIC.Get(demande.Caution.CoordonneesBancaires.Bic.Code);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.CoordonneesBancaires.Bic, demande, bic);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.CoordonneesBancaires.Bic, demande, null);
                }
            }
        }
    }
}
