/*
 * Builds and refreshes the choice lists that a demande exposes through its ReferentielDemande. The
 * lists come from the shared IReferentielRepository and are filtered by the user's rights, the
 * market, each party's contractant type and the tariff choices already made.
 * InitialisationDroitsUtilisateur turns user and apporteur flags into a financing-type permission
 * dictionary and hands it to the demande's authorization manager. InitialisationReferentielDemande
 * then fills every list in a fixed sequence, and MiseAJourReferentielDemande recomputes only the
 * lists whose inputs appear in a PropertyChangerResult. The class keeps no state of its own beyond
 * its two injected collaborators; every result is written onto the demande passed in.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReferentielDemande
{
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    // Registered with ComponentLifeCycle.PerInstance and ComponentServiceType.Loose. The instance
    // holds only its two readonly dependencies, so nothing about a particular demande survives
    // between calls.
    [InversionOfControlComponent(ComponentLifeCycle.PerInstance, ComponentServiceType.Loose)]
    #region Comments
    /// <summary>Pilote du référentiel de la demande.</summary>
    #endregion
    public class PiloteReferentielDemande
    {
        #region Properties

        #region Dates

        /// <summary>Date du jour de l'application.</summary>
        protected readonly IApplicationDateTime ApplicationDateTime;

        #endregion

        #region Services

        /// <summary>Référentiel des données métiers.</summary>
        protected readonly IReferentielRepository ReferentielRepository;

        #endregion

        #endregion

        #region Constructeurs

        #region Comments
        /// <summary>Initialise une nouvelle instance de la classe <see cref="PiloteReferentielDemande"/>.</summary>
        /// <param name="referentielRepository">Le référentiel des données métiers.</param>
        /// <param name="applicationDateTime">La date du jour de l'application.</param>
        #endregion
        public PiloteReferentielDemande(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
        {
            // The constructor fails fast on a missing dependency, so no later method has to check
            // these fields for null before using them.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException(nameof(applicationDateTime));
            }
            // Both fields are readonly and set only here, so every method of an instance works
            // against the same repository and the same application clock.
            this.ReferentielRepository = referentielRepository;
            this.ApplicationDateTime = applicationDateTime;
        }

        #endregion

        #region Méthodes Publiques

        #region Comments
        /// <summary>Initialise les droits d'accès des types de financement pour l'utilisateur.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        public void InitialisationDroitsUtilisateur(IDemande demande)
        {
            // Starts from every active financing type; the predicate t => true keeps them all. The
            // indexer writes below overwrite the entries for the named types. Any active type not
            // named below keeps whatever value the repository put in the dictionary.
            var typesFinancementAutorisation = this.ReferentielRepository.TypesFinancement.GetAllActiveDictionary(t => true);
            // demande is not checked for null here, so a null demande or a null Utilisateur ends
            // in a NullReferenceException, unlike the two methods below that return early on null.
            typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.CreditClassique] = demande.Utilisateur.IsActif_Credit_Classique;
            typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.CreditCool] = demande.Utilisateur.IsActif_Credit_Cool;
            typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationOptionAchatClassique] = typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationOptionAchatClassiqueTousLoyersIdentiques] = demande.Utilisateur.IsActif_Loa_Classique;

            // Computes whether the apporteur may commit to a dealer buy-back on this market. With
            // no apporteur on the demande the answer is true, so only the user's own flags decide
            // the dealer variants below.
            var isApporteurAutorise = false;
            if (demande.Apporteur == null)
            {
                isApporteurAutorise = true;
            }
            else
            {
                // These are three separate ifs, not an else-if chain. A market matching none of
                // them leaves the value false, which switches off both dealer-reprise families
                // below. If a market matched several tests, the last one matched would decide:
                // moto over loisirs over automobile.
                if (this.ReferentielRepository.Marches.EstAutomobile(demande.Marche))
                {
                    isApporteurAutorise = demande.Apporteur.HabiliteRepriseAuto;
                }
                if (this.ReferentielRepository.Marches.EstLoisirs(demande.Marche))
                {
                    isApporteurAutorise = demande.Apporteur.HabiliteRepriseLoisir;
                }
                if (this.ReferentielRepository.Marches.EstMoto(demande.Marche))
                {
                    isApporteurAutorise = demande.Apporteur.HabiliteRepriseMoto;
                }
            }
            // Dealer-reprise LOA needs both the user flag and the apporteur right. Example:
            // IsActif_Loa_CoolConcession is true, an apporteur is present on an automobile market,
            // and its HabiliteRepriseAuto is false. The result is true && false = false, so both
            // the normal and the all-rents-identical entries are denied.
            typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationOptionAchatEngagementRepriseConcessionnaire] = typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques] = demande.Utilisateur.IsActif_Loa_CoolConcession && isApporteurAutorise;
            // Reprise by the management company depends only on the user's flag. The apporteur's
            // habilitations play no part here, unlike the concession variants.
            typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationOptionAchatEngagementRepriseSocieteGestion] = typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques] = demande.Utilisateur.IsActif_Loa_CoolPribenia;
            typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationLongueDureeEngagementRepriseConcessionnaire] = typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques] = demande.Utilisateur.IsActif_Lld_CoolConcession && isApporteurAutorise;
            typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationLongueDureeEngagementRepriseSocieteGestion] = typesFinancementAutorisation[this.ReferentielRepository.TypesFinancement.LocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques] = demande.Utilisateur.IsActif_Lld_CoolPribenia;
            // The finished dictionary is passed to the demande's own authorization manager. The
            // product, financing-type, engagement and structure lists built later read their
            // allowed values from this same manager.
            demande.ReferentielDemande.ProduitFinancementAutorisationManager.DefinitTypesFinancementAutorisation(typesFinancementAutorisation);
        }

        #region Comments
        /// <summary>Initialise le référentiel de la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        public void InitialisationReferentielDemande(IDemande demande)
        {
            // A null demande makes the whole initialisation a silent no-op rather than an
            // exception.
            if (demande == null)
            {
                return;
            }


            // Each call writes its own property of ReferentielDemande from the repository and from
            // the demande's current fields. Among these steps, none reads a list that an earlier
            // step produced. InitialisationTypeRelationTiers also resets relation fields on the
            // co-contractant and the caution themselves.
            this.InitialisationEnergies(demande);
            this.InitialisationEtatsVehicule(demande);
            this.InitialisationMarques(demande);
            this.InitialisationNaturesBien(demande);
            this.InitialisationTypesUsage(demande);
            // The model base list depends only on a user flag, not on the market or the vehicle,
            // so it is built once here and never refreshed by MiseAJourReferentielDemande.
            this.InitialisationBaseModele(demande);
            this.InitialisationVilleRCS(demande);
            this.InitialisationCivilites(demande);
            this.InitialisationCodeAPE(demande);
            this.InitialisationContratsTravail(demande);
            this.InitialisationFormesJuridiques(demande);
            this.InitialisationPays(demande);
            this.InitialisationProfession(demande);
            this.InitialisationRolesTiers(demande);
            this.InitialisationSecteursActivite(demande);
            this.InitialisationSituationFamiliale(demande);
            this.InitialisationSituationImmobiliere(demande);
            this.InitialisationTypesContractant(demande);
            // Several of the following steps dereference demande.Contractant.TypeContractant
            // without a null check, notably this one and InitialisationTypesUsage. The
            // contractant's type must therefore be set before a full initialisation.
            this.InitialisationTypeRelationTiers(demande);
            // From here on, the tariff lists intersect two authorization managers: the demande's
            // own, configured by InitialisationDroitsUtilisateur, and the one held by the
            // price-policy metadata.
            this.InitialisationProduitsFinancement(demande);
            this.InitialisationTypesFinancement(demande);
            this.InitialisationProduitsCommerciaux(demande);
            this.InitialisationProduitsFinancier(demande);
            this.InitialisationTypesEngagementReprise(demande);
            this.InitialisationStructuresFinanciere(demande);
            this.InitialisationOrigineApport(demande);
            this.InitialisationQuantiemes(demande);
            this.InitialisationFraisGage(demande);
            this.InitialisationTypeFiltrePolitiquePrix(demande);
            this.InitialisationTypesApprocheFinancement(demande);
            // Canaux comes last and is only assigned when the user holds the pre-evaluation flag.
            // Without it, the property keeps whatever value it already had.
            this.InitialisationCanaux(demande);
        }

        #region Comments
        /// <summary>Met à jour le référentiel de la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        public void MiseAJourReferentielDemande(IDemande demande, PropertyChangerResult result)
        {

            // As with initialisation, a null demande means nothing is refreshed. result, however,
            // is dereferenced by each step without any check.
            if (demande == null)
            {
                return;
            }

            // Each step looks up the property paths it depends on in result and rebuilds its list
            // only when one of them changed. Unchanged inputs therefore cost no repository call.
            this.MiseAJourMarques(demande, result);
            this.MiseAJourTypesUsage(demande, result);
            this.MiseAJourContratsTravail(demande, result);
            this.MiseAJourProfession(demande, result);
            this.MiseAJourTypeRelationTiers(demande, result);
            this.MiseAJourSecteursActivite(demande, result);
            this.MiseAJourQuantiemes(demande, result);
            // The six tariff-related refreshes share most of their trigger set: tariff choices,
            // the contractant type and the price-policy authorization manager. A change to any one
            // of these rebuilds all six lists.
            this.MiseAJourProduitsFinancement(demande, result);
            this.MiseAJourTypesFinancement(demande, result);
            this.MiseAJourProduitsCommerciaux(demande, result);
            this.MiseAJourProduitsFinancier(demande, result);
            this.MiseAJourTypesEngagementReprise(demande, result);
            this.MiseAJourStructuresFinanciere(demande, result);
            // MiseAJourPolitiquePrixNiveauPrix ignores result and copies the price-level list on
            // every update.
            this.MiseAJourPolitiquePrixNiveauPrix(demande, result);
            this.MiseAJourTypesApprocheFinancement(demande, result);
        }

        #endregion

        #region Méthodes Privées

        #region Comments
        /// <summary>Initialise la base de modèle pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationBaseModele(IDemande demande)
        {
            // The standard model base is always the first and often the only entry. The list is
            // built as a new List so that the optional second base can be appended to it.
            demande.ReferentielDemande.BasesModele = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IBaseModele>
            {
                this.ReferentielRepository.BaseModeleContainer.BaseModeleStandard,
            };
            // With the user flag set, the list holds two bases, standard first. Without it, the
            // list holds the standard base alone.
            if (demande.Utilisateur.IsActif_UtilisationBaseCompleteCYSATIX)
            {
                demande.ReferentielDemande.BasesModele.Add(this.ReferentielRepository.BaseModeleContainer.BaseModeleFranceLease);
            }
        }

        #region Comments
        /// <summary>Initialise l'ensemble des civilités pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationCivilites(IDemande demande)
        {
            // The same active civilities are requested once per party role: contractant,
            // co-contractant and caution. Each role's referentiel gets its own assignment.
            demande.ReferentielDemande.ReferentielContractant.Civilites = this.ReferentielRepository.Civilites.GetAllActive();
            demande.ReferentielDemande.ReferentielCoContractant.Civilites = this.ReferentielRepository.Civilites.GetAllActive();
            demande.ReferentielDemande.ReferentielCaution.Civilites = this.ReferentielRepository.Civilites.GetAllActive();
        }

        #region Comments
        /// <summary>Initialise l'ensemble des codes APE pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationCodeAPE(IDemande demande)
        {
            // Codes APE, origins, energies, vehicle states, legal forms, roles, housing situations
            // and filter types are plain copies of the repository's active entries. No demande
            // data filters them.
            demande.ReferentielDemande.CodesAPE = this.ReferentielRepository.CodesAPE.GetAllActive();
        }

        #region Comments
        /// <summary>Initialise l'ensemble des contrats de travail pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationContratsTravail(IDemande demande)
        {
            // The contract list depends on each party's sub-tier code. A party without a
            // contractant type gets an empty list rather than null, so whatever reads the list can
            // iterate it without a null check.
            if (demande.Contractant.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielContractant.ContratsTravail = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IContratTravail>();
            }
            else
            {
                // CodeTypeSousTiers selects which contracts are offered. Example: a contractant
                // whose type changes gets a different list on the next refresh through
                // MiseAJourContratsTravail.
                demande.ReferentielDemande.ReferentielContractant.ContratsTravail = this.ReferentielRepository.ContratTravails.GetAllActive(demande.Contractant.TypeContractant.CodeTypeSousTiers);
            }

            // The co-contractant and the caution follow the same rule independently. One party
            // lacking a type does not affect the lists of the others.
            if (demande.CoContractant.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielCoContractant.ContratsTravail = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IContratTravail>();
            }
            else
            {
                demande.ReferentielDemande.ReferentielCoContractant.ContratsTravail = this.ReferentielRepository.ContratTravails.GetAllActive(demande.CoContractant.TypeContractant.CodeTypeSousTiers);
            }

            if (demande.Caution.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielCaution.ContratsTravail = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IContratTravail>();
            }
            else
            {
                demande.ReferentielDemande.ReferentielCaution.ContratsTravail = this.ReferentielRepository.ContratTravails.GetAllActive(demande.Caution.TypeContractant.CodeTypeSousTiers);
            }
        }

        #region Comments
        /// <summary>Initialise l'ensemble des origines d'apport pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationOrigineApport(IDemande demande)
        {
            demande.ReferentielDemande.OrigineApport = this.ReferentielRepository.OrigineApport.GetAllActive();
        }

        #region Comments
        /// <summary>Initialise l'ensemble des énergies pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationEnergies(IDemande demande)
        {
            demande.ReferentielDemande.Energies = this.ReferentielRepository.Energies.GetAllActive();
        }

        #region Comments
        /// <summary>Initialise l'ensemble des états du véhicule pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationEtatsVehicule(IDemande demande)
        {
            demande.ReferentielDemande.EtatsVehicule = this.ReferentielRepository.EtatsVehicule.GetAllActive();
        }

        #region Comments
        /// <summary>Initialise l'ensemble des formes juridiques pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationFormesJuridiques(IDemande demande)
        {
            demande.ReferentielDemande.FormesJuridiques = this.ReferentielRepository.FormeJuridiques.GetAllActive();
        }

        #region Comments
        /// <summary>Initialise l'ensemble des frais de gage pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationFraisGage(IDemande demande)
        {
            // Starts as null but every branch below assigns a list, so FraisGage is never left
            // null by this method.
            IList<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.IFraisGage> fraisGage = null;
            // Lien fees are only offered to users with the prise-de-gage right.
            if (demande.Utilisateur.IsActif_PriseGage)
            {
                // The reference day comes from IApplicationDateTime rather than the system clock,
                // so the application's notion of today decides which fees are valid.
                DateTime aujourdhui = this.ApplicationDateTime.Today;
                // Only fees whose PeriodeValidite contains today are kept. Example: a fee valid
                // over a period that ended yesterday is excluded, while one whose period covers
                // today stays.
                fraisGage = this.ReferentielRepository.FraisGage.GetAllActive(fg => fg.PeriodeValidite.IsInRange(aujourdhui));
            }
            else
            {
                // Users without the right get an empty list, not null.
                fraisGage = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.IFraisGage>();
            }
            demande.ReferentielDemande.FraisGage = fraisGage;
        }

        #region Comments
        /// <summary>Initialise l'ensemble des marques pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationMarques(IDemande demande)
        {
            // Brands depend on the market and on the nature of the asset. The panonceau list also
            // takes the apporteur, which may be null when the demande has none.
            demande.ReferentielDemande.Marques = this.ReferentielRepository.Marques.GetAllActive(demande.Marche, demande.Bien.Nature);
            demande.ReferentielDemande.MarquesPanonceau = this.ReferentielRepository.Marques.GetAllActivePanonceau(demande.Marche, demande.Bien.Nature, demande.Apporteur);
        }

        #region Comments
        /// <summary>Initialise l'ensemble des natures de bien pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationNaturesBien(IDemande demande)
        {
            // A null result from the repository is replaced by an empty list, so the filtering
            // below can always enumerate naturesBien.
            IList<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.INatureBien> naturesBien = this.ReferentielRepository.NatureBiens.GetAllActive(demande.Marche) ?? new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.INatureBien>();
            // The user's nature restrictions are copied into a List to get List.Exists. A null
            // restriction array becomes an empty one, which means no restriction.
            List<Pribenia.Telefi.Bo.Habilitation.RestrictionNature> restrictionsNature = new List<Pribenia.Telefi.Bo.Habilitation.RestrictionNature>(demande.Utilisateur.ListRestrictionsNature ?? new Pribenia.Telefi.Bo.Habilitation.RestrictionNature[0]);
            // An empty restriction list means the user sees every nature available on the market,
            // in repository order.
            if (restrictionsNature.Count == 0)
            {
                demande.ReferentielDemande.NaturesBien = naturesBien;
            }
            else
            {
                // With restrictions, a new list is built holding only the natures the user may
                // use.
                demande.ReferentielDemande.NaturesBien = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.INatureBien>();
                foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.INatureBien nature in naturesBien)
                {
                    // A nature is kept when some restriction's TxtValeur equals its Code, compared
                    // with the string == operator, so the match is case-sensitive. Example:
                    // natures A, B, C with restrictions A and C give A, C, in repository order.
                    if (restrictionsNature.Exists(n => n.TxtValeur == nature.Code))
                    {
                        demande.ReferentielDemande.NaturesBien.Add(nature);
                    }
                }
            }
            // Only the leisure market re-sorts natures by label. OrderBy is stable, so natures
            // with equal labels keep their relative order. Other markets keep the order from the
            // repository or from the filter above.
            if (this.ReferentielRepository.Marches.EstLoisirs(demande.Marche))
            {
                demande.ReferentielDemande.NaturesBien = demande.ReferentielDemande.NaturesBien.OrderBy(n => n.Libelle).ToList();
            }
        }

        #region Comments
        /// <summary>Initialise l'ensemble des pays pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationPays(IDemande demande)
        {
            // Countries are requested with no predicate and sorted by Libelle through
            // string.CompareTo, which compares using the current culture.
            demande.ReferentielDemande.Pays = this.ReferentielRepository.Pays.GetAllActive(predicate: null, comparison: (l, r) => l.Libelle.CompareTo(r.Libelle));
        }

        #region Comments
        /// <summary>Initialise l'ensemble des produits commerciaux pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationProduitsCommerciaux(IDemande demande)
        {
            // A commercial product is offered only if both managers allow it: the demande's own
            // authorization manager and the price-policy metadata manager.
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitCommercial> produitsCommerciauxAutorisations = demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsCommerciauxAutorises();
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitCommercial> politiquePrixProduitsCommerciauxAutorisations = demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.GetProduitsCommerciauxAutorises();
            // Intersect keeps the first list's order, removes duplicates and uses the element
            // type's default equality. OrderBy(Order) then sets the display order. Example: own
            // [P1, P2, P3], policy [P3, P1], with Order values P1=2 and P3=1, gives [P3, P1].
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitCommercial> produitsCommerciauxAutorisationsResultats = produitsCommerciauxAutorisations.Intersect(politiquePrixProduitsCommerciauxAutorisations).OrderBy(p => p.Order).ToList();

            demande.ReferentielDemande.ProduitsCommerciaux = produitsCommerciauxAutorisationsResultats;
        }

        #region Comments
        /// <summary>Initialise l'ensemble des produits financement pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationProduitsFinancement(IDemande demande)
        {
            // Same two-manager intersection as the commercial products. Financing products take no
            // tariff argument, so only authorization changes affect this list.
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancement> produitsFinancementAutorisations = demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises();
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancement> politiquePrixProduitsFinancementAutorisations = demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises();
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancement> produitsFinancementAutorisationsResultats = produitsFinancementAutorisations.Intersect(politiquePrixProduitsFinancementAutorisations).OrderBy(p => p.Order).ToList();

            demande.ReferentielDemande.ProduitsFinancement = produitsFinancementAutorisationsResultats;
        }

        #region Comments
        /// <summary>Initialise l'ensemble des produits financier pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationProduitsFinancier(IDemande demande)
        {
            // Financial products are asked for under the currently selected commercial product.
            // Changing that product therefore changes what both managers return, which is why
            // MiseAJourProduitsFinancier watches ProduitCommercial.
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancier> produitsFinancierAutorisations = demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancierAutorises(demande.Tarif.ProduitCommercial);
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancier> politiquePrixProduitsFinancierAutorisations = demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.GetProduitsFinancierAutorises(demande.Tarif.ProduitCommercial);
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancier> produitsFinancierAutorisationsResultats = produitsFinancierAutorisations.Intersect(politiquePrixProduitsFinancierAutorisations).OrderBy(p => p.Order).ToList();

            demande.ReferentielDemande.ProduitsFinancier = produitsFinancierAutorisationsResultats;
        }

        #region Comments
        /// <summary>Initialise l'ensemble des professions pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationProfession(IDemande demande)
        {
            // Professions follow the same per-party rule as contracts: an empty list for a party
            // without a type, otherwise filtered by its sub-tier code.
            if (demande.Contractant.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielContractant.Professions = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IProfession>();
            }
            else
            {
                demande.ReferentielDemande.ReferentielContractant.Professions = this.ReferentielRepository.Professions.GetAllActive(demande.Contractant.TypeContractant.CodeTypeSousTiers);
            }

            if (demande.CoContractant.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielCoContractant.Professions = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IProfession>();
            }
            else
            {
                demande.ReferentielDemande.ReferentielCoContractant.Professions = this.ReferentielRepository.Professions.GetAllActive(demande.CoContractant.TypeContractant.CodeTypeSousTiers);
            }

            if (demande.Caution.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielCaution.Professions = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IProfession>();
            }
            else
            {
                demande.ReferentielDemande.ReferentielCaution.Professions = this.ReferentielRepository.Professions.GetAllActive(demande.Caution.TypeContractant.CodeTypeSousTiers);
            }
        }

        #region Comments
        /// <summary>Initialise l'ensemble des quantiemes pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationQuantiemes(IDemande demande)
        {
            // The due-day list depends solely on the selected financial product, and
            // MiseAJourQuantiemes refreshes it on that single change.
            demande.ReferentielDemande.Quantiemes = this.ReferentielRepository.Quantiemes.GetAllActive(demande.Tarif.ProduitFinancier);
        }

        #region Comments
        /// <summary>Initialise l'ensemble des roles tiers pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationRolesTiers(IDemande demande)
        {
            demande.ReferentielDemande.RolesTiers = this.ReferentielRepository.RolesTiers.GetAllActive();
        }

        #region Comments
        /// <summary>Initialise l'ensemble des secteurs pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationSecteursActivite(IDemande demande)
        {
            // Activity sectors use the same per-party pattern: an empty list when the party has no
            // contractant type.
            if (demande.Contractant.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielContractant.Secteurs = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ISecteur>();
            }
            else
            {
                demande.ReferentielDemande.ReferentielContractant.Secteurs = this.ReferentielRepository.SecteursActivite.GetAllActive(demande.Contractant.TypeContractant.CodeTypeSousTiers);
            }

            if (demande.CoContractant.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielCoContractant.Secteurs = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ISecteur>();
            }
            else
            {
                demande.ReferentielDemande.ReferentielCoContractant.Secteurs = this.ReferentielRepository.SecteursActivite.GetAllActive(demande.CoContractant.TypeContractant.CodeTypeSousTiers);
            }

            if (demande.Caution.TypeContractant == null)
            {
                demande.ReferentielDemande.ReferentielCaution.Secteurs = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ISecteur>();
            }
            else
            {
                demande.ReferentielDemande.ReferentielCaution.Secteurs = this.ReferentielRepository.SecteursActivite.GetAllActive(demande.Caution.TypeContractant.CodeTypeSousTiers);
            }
        }

        #region Comments
        /// <summary>Initialise l'ensemble des situations familiales pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationSituationFamiliale(IDemande demande)
        {
            // Marital situations are the same active set for all three roles and are fetched once
            // per role.
            demande.ReferentielDemande.ReferentielContractant.SituationFamiliale = this.ReferentielRepository.SituationFamiliales.GetAllActive();
            demande.ReferentielDemande.ReferentielCoContractant.SituationFamiliale = this.ReferentielRepository.SituationFamiliales.GetAllActive();
            demande.ReferentielDemande.ReferentielCaution.SituationFamiliale = this.ReferentielRepository.SituationFamiliales.GetAllActive();
        }

        #region Comments
        /// <summary>Initialise l'ensemble des situations immobilieres pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationSituationImmobiliere(IDemande demande)
        {
            demande.ReferentielDemande.SituationImmobiliere = this.ReferentielRepository.SituationImmobilieres.GetAllActive();
        }


        #region Comments
        /// <summary>Initialise l'ensemble des structures financières pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationStructuresFinanciere(IDemande demande)
        {
            // Structures are narrowed by three tariff choices at once: commercial product,
            // financial product and engagement type. The result is intersected between the two
            // managers and sorted by Order.
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IStructureFinanciere> structureFinanciereAutorisations = demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetStructuresFinanciereAutorisees(demande.Tarif.ProduitCommercial, demande.Tarif.ProduitFinancier, demande.Tarif.TypeEngagementReprise);
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IStructureFinanciere> politiquePrixStructureFinanciereAutorisations = demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.GetStructuresFinanciereAutorisees(demande.Tarif.ProduitCommercial, demande.Tarif.ProduitFinancier, demande.Tarif.TypeEngagementReprise);
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IStructureFinanciere> structureFinanciereAutorisationsResultats = structureFinanciereAutorisations.Intersect(politiquePrixStructureFinanciereAutorisations).OrderBy(s => s.Order).ToList();

            demande.ReferentielDemande.StructuresFinancieres = structureFinanciereAutorisationsResultats;
        }

        #region Comments
        /// <summary>Initialise l'ensemble des types de filtre de politique de prix pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationTypeFiltrePolitiquePrix(IDemande demande)
        {
            demande.ReferentielDemande.TypesFiltrePolitiquePrix = this.ReferentielRepository.TypesFiltrePolitiquePrix.GetAllActive();
        }


        #region Comments
        /// <summary>Initialise l'ensemble des types de relations aux tiers pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationTypeRelationTiers(IDemande demande)
        {
            // Unlike the other tiers lists, this method reads
            // Contractant.TypeContractant.CodeTypeSousTiers without a null check, so it requires
            // the contractant type to be set. Both lists are requested with the contractant's
            // code: the first feeds the co-contractant, the second the caution.
            IList<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers> typesRelationTiersContractant = this.ReferentielRepository.TypesRelationTiers.GetAllActive(demande.Contractant.TypeContractant.CodeTypeSousTiers);
            IList<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers> typesRelationTiersContractant2 = this.ReferentielRepository.TypesRelationTiers.GetAllActive(demande.Contractant.TypeContractant.CodeTypeSousTiers);

            // For a company contractant the offered relations are built around the dirigeant role.
            // For any other contractant they are built around the contractant's marital situation.
            if (this.ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
            {
                // If the repository returns null, the co-contractant's relation list is not
                // reassigned and keeps its previous value.
                if (typesRelationTiersContractant != null)
                {
                    // dirigeant par défaut pour co-contractant puis dirigeant ou conjoint pour caution
                    demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers>();
                    foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers typeRelationTiers in typesRelationTiersContractant)
                    {
                        // cas 1 : on ajoute les types de relation "dirigeant" ssi la caution n'a pas le type de relation "dirigeant"
                        if (this.ReferentielRepository.TypesRelationTiers.EstDirigeant(typeRelationTiers))
                        {
                            // The dirigeant relation is offered to the co-contractant unless the
                            // caution is already an active dirigeant. Example: the caution has
                            // EstDirigeant true and EstActive true, so the condition is false ||
                            // false and dirigeant is not offered.
                            if (!demande.Caution.EstDirigeant || !demande.Caution.EstActive)
                            {
                                demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers.Add(typeRelationTiers);
                            }
                        }
                        // sinon, cas générique: on ajoute les types de relation à partir du moment où le tiers n'est pas actif
                        else if (!demande.CoContractant.EstActive)
                        {
                            // Non-dirigeant relations are offered to the co-contractant only while
                            // the co-contractant is inactive. An active co-contractant on a
                            // company file can therefore only be offered dirigeant, and only when
                            // the caution does not hold that role.
                            demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers.Add(typeRelationTiers);
                        }
                    }
                }

                if (typesRelationTiersContractant2 != null)
                {
                    // dirigeant, conjoint ou concubin pour caution
                    demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers>();
                    // The caution's loop is the mirror image: it receives every non-dirigeant
                    // relation, and dirigeant too unless the co-contractant is already an active
                    // dirigeant. The caution's own EstActive is not consulted here.
                    foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers typeRelationTiers in typesRelationTiersContractant2)
                    {
                        // on ajoute le type de relation "dirigeant" uniquement pour co-contractant
                        if (!this.ReferentielRepository.TypesRelationTiers.EstDirigeant(typeRelationTiers) || !demande.CoContractant.EstDirigeant || !demande.CoContractant.EstActive)
                        {
                            demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers.Add(typeRelationTiers);
                        }
                    }
                }

            }
            else
            {
                // vide pour les entreprises personnes physiques
                demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers>();
                demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers>();
                // For a non-company contractant both lists start empty. They are then filled from
                // the contractant's marital situation. If none of the four single-type tests,
                // married or concubin matches, both lists stay empty.
                if (this.ReferentielRepository.SituationFamiliales.EstCelibataire(demande.Contractant.SituationFamiliale) ||
                    this.ReferentielRepository.SituationFamiliales.EstDivorce(demande.Contractant.SituationFamiliale) ||
                    this.ReferentielRepository.SituationFamiliales.EstSepare(demande.Contractant.SituationFamiliale) ||
                    this.ReferentielRepository.SituationFamiliales.EstVeuf(demande.Contractant.SituationFamiliale))
                {
                    // non concubin, non conjoint
                    foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers typeRelationTiers in typesRelationTiersContractant)
                    {
                        // Single, divorced, separated or widowed contractants cannot have a spouse
                        // or partner, so both of those relations are filtered out for both roles.
                        if (!this.ReferentielRepository.TypesRelationTiers.EstConcubin(typeRelationTiers) && !this.ReferentielRepository.TypesRelationTiers.EstConjoint(typeRelationTiers))
                        {
                            demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers.Add(typeRelationTiers);
                        }
                    }
                    foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers typeRelationTiers in typesRelationTiersContractant2)
                    {
                        if (!this.ReferentielRepository.TypesRelationTiers.EstConcubin(typeRelationTiers) && !this.ReferentielRepository.TypesRelationTiers.EstConjoint(typeRelationTiers))
                        {
                            demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers.Add(typeRelationTiers);
                        }
                    }
                }
                else if (this.ReferentielRepository.SituationFamiliales.EstMarie(demande.Contractant.SituationFamiliale))
                {
                    // non concubin
                    foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers typeRelationTiers in typesRelationTiersContractant)
                    {
                        // A married contractant keeps the spouse relation but not the concubin
                        // one.
                        if (!this.ReferentielRepository.TypesRelationTiers.EstConcubin(typeRelationTiers))
                        {
                            demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers.Add(typeRelationTiers);
                        }
                    }
                    foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers typeRelationTiers in typesRelationTiersContractant2)
                    {
                        if (!this.ReferentielRepository.TypesRelationTiers.EstConcubin(typeRelationTiers))
                        {
                            demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers.Add(typeRelationTiers);
                        }
                    }
                }
                else if (this.ReferentielRepository.SituationFamiliales.EstConcubin(demande.Contractant.SituationFamiliale))
                {
                    // non conjoint
                    foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers typeRelationTiers in typesRelationTiersContractant)
                    {
                        // A contractant living as a concubin keeps the concubin relation but not
                        // the spouse one.
                        if (!this.ReferentielRepository.TypesRelationTiers.EstConjoint(typeRelationTiers))
                        {
                            demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers.Add(typeRelationTiers);
                        }
                    }
                    foreach (Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers typeRelationTiers in typesRelationTiersContractant2)
                    {
                        if (!this.ReferentielRepository.TypesRelationTiers.EstConjoint(typeRelationTiers))
                        {
                            demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers.Add(typeRelationTiers);
                        }
                    }
                }

            }

            // réinitialisation du type de relation s'il ne figure pas dans la liste
            if (demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers != null && !demande.ReferentielDemande.ReferentielCoContractant.TypeRelationTiers.Contains(demande.CoContractant.TypeRelationTiers))
            {
                // Contains uses the element's default equality. When the current selection is
                // absent from the rebuilt list, the selection and the couple flag are cleared
                // together, so a party cannot keep a relation the list no longer offers. The null
                // guard only skips the check when no list was ever assigned.
                demande.CoContractant.TypeRelationTiers = null;
                demande.CoContractant.EstEnCoupleAvecContractant = false;
            }
            if (demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers != null && !demande.ReferentielDemande.ReferentielCaution.TypeRelationTiers.Contains(demande.Caution.TypeRelationTiers))
            {
                // The same reset applies to the caution, using the caution's own rebuilt list.
                demande.Caution.TypeRelationTiers = null;
                demande.Caution.EstEnCoupleAvecContractant = false;
            }
        }

        #region Comments
        /// <summary>Initialise l'ensemble des types d'approche de montage de financement pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationTypesApprocheFinancement(IDemande demande)
        {
            // Classic credit and classic LOA allow both the duration and the budget approach, in
            // that order. Every other financing type, including a null or unrecognised one, gets
            // the duration approach alone.
            if (this.ReferentielRepository.TypesFinancement.EstCreditClassique(demande.Tarif.TypeFinancement) || this.ReferentielRepository.TypesFinancement.EstLocationOptionAchatClassique(demande.Tarif.TypeFinancement))
            {
                demande.ReferentielDemande.TypesApprocheFinancement = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeApprocheFinancement>
                {
                    this.ReferentielRepository.TypesApprocheFinancement.Duree,
                    this.ReferentielRepository.TypesApprocheFinancement.Budget
                };
            }
            else
            {
                demande.ReferentielDemande.TypesApprocheFinancement = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeApprocheFinancement>
                {
                    this.ReferentielRepository.TypesApprocheFinancement.Duree
                };
            }

        }

        #region Comments
        /// <summary>Initialise l'ensemble des types de contractant pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationTypesContractant(IDemande demande)
        {
            // The contractant may be of any active type, companies included.
            demande.ReferentielDemande.ReferentielContractant.TypesContractant = this.ReferentielRepository.TypesContractant.GetAllActive();

            // ToList makes a separate list, so the two Remove calls cannot touch what the
            // repository returned. Remove on an absent item does nothing, so a missing public or
            // private company entry causes no error.
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeContractant> typeContractants = this.ReferentielRepository.TypesContractant.GetAllActive().ToList();
            typeContractants.Remove(this.ReferentielRepository.TypesContractant.EntreprisePrivee);
            typeContractants.Remove(this.ReferentielRepository.TypesContractant.EntreprisePublique);
            demande.ReferentielDemande.ReferentielCoContractant.TypesContractant = typeContractants;

            // The caution gets its own copy before the co-contractant's list is narrowed further,
            // so the removals below affect only the co-contractant.
            demande.ReferentielDemande.ReferentielCaution.TypesContractant = typeContractants.ToList();
            // A co-contractant flagged as dirigeant may not also be an artisan/trader or a liberal
            // professional, so those two types are removed from its list only.
            if (demande.CoContractant.EstDirigeant && demande.ReferentielDemande.ReferentielCoContractant.TypesContractant != null)
            {
                demande.ReferentielDemande.ReferentielCoContractant.TypesContractant.Remove(this.ReferentielRepository.TypesContractant.ArtisanCommercant);
                demande.ReferentielDemande.ReferentielCoContractant.TypesContractant.Remove(this.ReferentielRepository.TypesContractant.ProfessionLiberal);
            }
        }

        #region Comments
        /// <summary>Initialise l'ensemble des types d'engagement de reprise pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationTypesEngagementReprise(IDemande demande)
        {
            // Whether the vehicle is new is derived from its state. It is then passed, together
            // with the VAT flag, to both managers' engagement queries.
            bool isVenteNeuf = this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule);
            // The last argument is the negation of the user's ActivationCreditBallonParApporteur
            // flag. Both managers receive exactly the same five arguments, so their results can be
            // intersected element by element.
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeEngagementReprise> typeEngagementRepriseAutorisations = demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetTypesEngagementRepriseAutorises(demande.Tarif.ProduitCommercial, demande.Tarif.ProduitFinancier, demande.Bien.TvaApplicable, isVenteNeuf, !demande.Utilisateur.ActivationCreditBallonParApporteur);
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeEngagementReprise> politiquePrixTypeEngagementRepriseAutorisations = demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.GetTypesEngagementRepriseAutorises(demande.Tarif.ProduitCommercial, demande.Tarif.ProduitFinancier, demande.Bien.TvaApplicable, isVenteNeuf, !demande.Utilisateur.ActivationCreditBallonParApporteur);
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeEngagementReprise> typeEngagementRepriseAutorisationsResultats = typeEngagementRepriseAutorisations.Intersect(politiquePrixTypeEngagementRepriseAutorisations).OrderBy(e => e.Order).ToList();

            demande.ReferentielDemande.TypesEngagementReprise = typeEngagementRepriseAutorisationsResultats;
        }

        #region Comments
        /// <summary>Initialise l'ensemble des types de financement pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationTypesFinancement(IDemande demande)
        {
            // Financing types are asked for under the selected commercial product. The permission
            // dictionary from InitialisationDroitsUtilisateur lives in the first manager queried
            // here.
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeFinancement> typeFinancementAutorisations = demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetTypesFinancementAutorises(demande.Tarif.ProduitCommercial);
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeFinancement> politiquePrixTypeFinancementAutorisations = demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.GetTypesFinancementAutorises(demande.Tarif.ProduitCommercial);
            List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeFinancement> typeFinancementAutorisationsResultats = typeFinancementAutorisations.Intersect(politiquePrixTypeFinancementAutorisations).OrderBy(t => t.Order).ToList();
            demande.ReferentielDemande.TypesFinancement = typeFinancementAutorisationsResultats;
        }

        #region Comments
        /// <summary>Initialise l'ensemble des types d'usage du bien pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationTypesUsage(IDemande demande)
        {
            // The tier type is looked up by CodeTypeTiers, not by the sub-tier code used
            // elsewhere. Like the relation lists, this requires the contractant's type to be set.
            Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeTiers typeTiers = this.ReferentielRepository.TypesTiers.Get(demande.Contractant.TypeContractant.CodeTypeTiers);
            // The usage depends on the tier kind. Particulier gives private use only, entreprise
            // gives professional use only, and personne physique non salariée gives both, private
            // first.
            if (this.ReferentielRepository.TypesTiers.EstParticulier(typeTiers))
            {
                demande.ReferentielDemande.TypesUsage = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.ITypeUsage>
                {
                    this.ReferentielRepository.TypesUsage.Prive,
                };
            }
            else if (this.ReferentielRepository.TypesTiers.EstEntreprise(typeTiers))
            {
                demande.ReferentielDemande.TypesUsage = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.ITypeUsage>
                {
                    this.ReferentielRepository.TypesUsage.Professionnel,
                };
            }
            else if (this.ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(typeTiers))
            {
                demande.ReferentielDemande.TypesUsage = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.ITypeUsage>
                {
                    this.ReferentielRepository.TypesUsage.Prive,
                    this.ReferentielRepository.TypesUsage.Professionnel
                };
            }
            else
            {
                // Any other tier kind, or a type the repository cannot place, leaves TypesUsage
                // null rather than an empty list.
                demande.ReferentielDemande.TypesUsage = null;
            }
        }


        #region Comments
        /// <summary>Initialise l'ensemble des villes des registres RCS pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationVilleRCS(IDemande demande)
        {
            // RCS cities are sorted by label with the same culture-sensitive string.CompareTo as
            // countries.
            demande.ReferentielDemande.VillesRCS = this.ReferentielRepository.VillesRCS.GetAllActive(predicate: null, comparison: (l, r) => l.Libelle.CompareTo(r.Libelle));
        }

        #region Comments
        /// <summary>Initialise l'ensemble des canaux pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        #endregion
        private void InitialisationCanaux(IDemande demande)
        {
            // Without the pre-evaluation flag the property is neither set nor cleared, so it keeps
            // any earlier value.
            if (demande.Utilisateur.IsActif_PfpPreevaluation)
            {
                demande.ReferentielDemande.Canaux = this.ReferentielRepository.Canaux.GetAllActive();
            }
        }


        #region Comments
        /// <summary>Met à jour les contrats de travail pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourContratsTravail(IDemande demande, PropertyChangerResult result)
        {
            // On a contractant type change the contract list is rebuilt from the new sub-tier
            // code. The new type is dereferenced directly, so it must not be null at this point.
            if (result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant))
            {
                demande.ReferentielDemande.ReferentielContractant.ContratsTravail = this.ReferentielRepository.ContratTravails.GetAllActive(demande.Contractant.TypeContractant.CodeTypeSousTiers);
            }

            // For the co-contractant and the caution, a change to a null type leaves the existing
            // contract list as it was. Only a non-null new type triggers a rebuild.
            if (result.ContainsPropertyChange<IDemande>(d => d.CoContractant.TypeContractant) && demande.CoContractant.TypeContractant != null)
            {
                demande.ReferentielDemande.ReferentielCoContractant.ContratsTravail = this.ReferentielRepository.ContratTravails.GetAllActive(demande.CoContractant.TypeContractant.CodeTypeSousTiers);
            }

            if (result.ContainsPropertyChange<IDemande>(d => d.Caution.TypeContractant) && demande.Caution.TypeContractant != null)
            {
                demande.ReferentielDemande.ReferentielCaution.ContratsTravail = this.ReferentielRepository.ContratTravails.GetAllActive(demande.Caution.TypeContractant.CodeTypeSousTiers);
            }
        }

        #region Comments
        /// <summary>Met à jour les marques pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourMarques(IDemande demande, PropertyChangerResult result)
        {
            // Brands are rebuilt only when the asset's nature changes. A change of market or
            // apporteur alone does not refresh them here.
            if (result.ContainsPropertyChange<IDemande>(d => d.Bien.Nature))
            {
                demande.ReferentielDemande.Marques = this.ReferentielRepository.Marques.GetAllActive(demande.Marche, demande.Bien.Nature);
                demande.ReferentielDemande.MarquesPanonceau = this.ReferentielRepository.Marques.GetAllActivePanonceau(demande.Marche, demande.Bien.Nature, demande.Apporteur);
            }
        }


        /// <summary>
        /// Runs on every update whatever result contains. ToList gives the referentiel its own
        /// list, so later changes to the metadata's list are not seen through it. A null source
        /// yields an empty list.
        /// </summary>
        private void MiseAJourPolitiquePrixNiveauPrix(IDemande demande, PropertyChangerResult result)
        {
            if (demande.MetaDonneesPolitiquePrix.ListPolitiquePrixNiveauPrix != null)
            {
                demande.ReferentielDemande.ListPolitiquePrixNiveauPrix = demande.MetaDonneesPolitiquePrix.ListPolitiquePrixNiveauPrix.ToList();
            }
            else
            {
                demande.ReferentielDemande.ListPolitiquePrixNiveauPrix = new List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrixNiveauPrix>();
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des produits commerciaux pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourProduitsCommerciaux(IDemande demande, PropertyChangerResult result)
        {
            // Eight property paths trigger the rebuild: six tariff choices, the contractant type
            // and the policy's authorization manager. The full initialisation is rerun, so the
            // intersection and ordering are the same as on first load.
            if (result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitCommercial) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancier) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeEngagementReprise) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.StructureFinanciere) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant) || result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager))
            {
                this.InitialisationProduitsCommerciaux(demande);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des produits financement pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourProduitsFinancement(IDemande demande, PropertyChangerResult result)
        {
            // Same trigger set as the commercial products except Tarif.ProduitCommercial. The
            // financing-product query takes no tariff argument, so the list is recomputed from the
            // two managers alone.
            if (result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancier) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeEngagementReprise) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.StructureFinanciere) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant) || result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager))
            {
                this.InitialisationProduitsFinancement(demande);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des produits financier pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourProduitsFinancier(IDemande demande, PropertyChangerResult result)
        {
            // Includes ProduitCommercial among its triggers because the financial-product query is
            // filtered by the selected commercial product.
            if (result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitCommercial) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancier) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeEngagementReprise) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.StructureFinanciere)
                || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant) || result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager))
            {
                this.InitialisationProduitsFinancier(demande);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des professions pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourProfession(IDemande demande, PropertyChangerResult result)
        {
            // Each party's profession list is refreshed only when that party's own type changed,
            // with the same empty-on-null rule as at initialisation.
            if (result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant))
            {
                if (demande.Contractant.TypeContractant == null)
                {
                    demande.ReferentielDemande.ReferentielContractant.Professions = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IProfession>();
                }
                else
                {
                    demande.ReferentielDemande.ReferentielContractant.Professions = this.ReferentielRepository.Professions.GetAllActive(demande.Contractant.TypeContractant.CodeTypeSousTiers);
                }
            }

            if (result.ContainsPropertyChange<IDemande>(d => d.CoContractant.TypeContractant))
            {
                if (demande.CoContractant.TypeContractant == null)
                {
                    demande.ReferentielDemande.ReferentielCoContractant.Professions = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IProfession>();
                }
                else
                {
                    demande.ReferentielDemande.ReferentielCoContractant.Professions = this.ReferentielRepository.Professions.GetAllActive(demande.CoContractant.TypeContractant.CodeTypeSousTiers);
                }
            }

            if (result.ContainsPropertyChange<IDemande>(d => d.Caution.TypeContractant))
            {
                if (demande.Caution.TypeContractant == null)
                {
                    demande.ReferentielDemande.ReferentielCaution.Professions = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IProfession>();
                    // This early return sits in the last block, so it ends the method without
                    // skipping any other party's refresh.
                    return;
                }

                demande.ReferentielDemande.ReferentielCaution.Professions = this.ReferentielRepository.Professions.GetAllActive(demande.Caution.TypeContractant.CodeTypeSousTiers);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des quantièmes pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourQuantiemes(IDemande demande, PropertyChangerResult result)
        {
            // Due days follow the financial product only. Other tariff changes leave them
            // untouched.
            if (result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancier))
            {
                demande.ReferentielDemande.Quantiemes = this.ReferentielRepository.Quantiemes.GetAllActive(demande.Tarif.ProduitFinancier);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des secteurs pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourSecteursActivite(IDemande demande, PropertyChangerResult result)
        {
            // The contractant's sectors are rebuilt from its new type without a null check. The
            // co-contractant and the caution get an empty list when their new type is null.
            if (result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant))
            {
                demande.ReferentielDemande.ReferentielContractant.Secteurs = this.ReferentielRepository.SecteursActivite.GetAllActive(demande.Contractant.TypeContractant.CodeTypeSousTiers);
            }

            if (result.ContainsPropertyChange<IDemande>(d => d.CoContractant.TypeContractant))
            {
                if (demande.CoContractant.TypeContractant != null)
                {
                    demande.ReferentielDemande.ReferentielCoContractant.Secteurs = this.ReferentielRepository.SecteursActivite.GetAllActive(demande.CoContractant.TypeContractant.CodeTypeSousTiers);
                }
                else
                {
                    demande.ReferentielDemande.ReferentielCoContractant.Secteurs = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ISecteur>();
                }
            }

            if (result.ContainsPropertyChange<IDemande>(d => d.Caution.TypeContractant))
            {
                if (demande.Caution.TypeContractant != null)
                {
                    demande.ReferentielDemande.ReferentielCaution.Secteurs = this.ReferentielRepository.SecteursActivite.GetAllActive(demande.Caution.TypeContractant.CodeTypeSousTiers);
                }
                else
                {
                    demande.ReferentielDemande.ReferentielCaution.Secteurs = new List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ISecteur>();
                }
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des structures financière pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourStructuresFinanciere(IDemande demande, PropertyChangerResult result)
        {
            // Structures depend on three tariff choices, so any of the eight shared triggers
            // reruns the full initialisation, including the intersection with the policy manager.
            if (result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitCommercial) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancier) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeEngagementReprise) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.StructureFinanciere)
                || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant) || result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager))
            {
                this.InitialisationStructuresFinanciere(demande);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des types de relations aux tiers pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourTypeRelationTiers(IDemande demande, PropertyChangerResult result)
        {
            // Relations are recomputed on a change of contractant type, marital situation,
            // co-contractant activity, or the prestation amount per period in the prestation
            // policy metadata. The rebuild may also clear the current relation selections on the
            // co-contractant and the caution.
            if (result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant) || result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC) || result.ContainsPropertyChange<IDemande>(d => d.CoContractant.EstActive) || result.ContainsPropertyChange<IDemande>(d => d.Contractant.SituationFamiliale))
            {
                this.InitialisationTypeRelationTiers(demande);
            }
        }


        /// <summary>Met à jour l'ensemble des types d'approche de montage de financement pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        private void MiseAJourTypesApprocheFinancement(IDemande demande, PropertyChangerResult result)
        {
            // The approach list is recomputed on the same eight triggers, although its content
            // depends only on the selected financing type. Duration and budget are offered only
            // for the two classic types.
            if (result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitCommercial) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancier) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeEngagementReprise) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.StructureFinanciere)
                || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant) || result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager))
            {
                this.InitialisationTypesApprocheFinancement(demande);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des types d'engagement de reprise pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourTypesEngagementReprise(IDemande demande, PropertyChangerResult result)
        {
            // Engagement types are recomputed on the shared triggers. The vehicle state, the VAT
            // flag and the user's balloon flag that feed the query are not among those triggers.
            if (result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitCommercial) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancier) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeEngagementReprise) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.StructureFinanciere)
               || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant) || result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager))
            {
                this.InitialisationTypesEngagementReprise(demande);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des types de financement pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourTypesFinancement(IDemande demande, PropertyChangerResult result)
        {
            // Financing types are recomputed on the shared triggers, including any change to the
            // price-policy authorization manager.
            if (result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitCommercial) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.ProduitFinancier) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeEngagementReprise) || result.ContainsPropertyChange<IDemande>(d => d.Tarif.StructureFinanciere)
                || result.ContainsPropertyChange<IDemande>(d => d.Tarif.TypeFinancement) || result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant) || result.ContainsPropertyChange<IDemande>(d => d.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager))
            {
                this.InitialisationTypesFinancement(demande);
            }
        }

        #region Comments
        /// <summary>Met à jour l'ensemble des types d'usage du bien pour la demande.</summary>
        /// <param name="demande">La demande.</param>
        /// <param name="result">Les modifications apportées à la demande.</param>
        #endregion
        private void MiseAJourTypesUsage(IDemande demande, PropertyChangerResult result)
        {
            // Usage depends only on the contractant's tier kind, so any other change leaves
            // TypesUsage as it is.
            if (!result.ContainsPropertyChange<IDemande>(d => d.Contractant.TypeContractant))
            {
                return;
            }

            this.InitialisationTypesUsage(demande);
        }

        #endregion

    }
}
