/*
 * Builds the local pricing request (IDemande) that the tarification orchestration works on, and
 * turns such a request back into a back-office tariff. GetDemande picks a path: when the
 * initialisation data carries a back-office tariff flagged with ATarifBO, GetDemandeChargee
 * converts it through TarifBOToDemandeLocal and then fills in only the reference fields still
 * null; otherwise GetDemandeParDefaut creates a new DemandeLocal and sets every default without
 * condition. Both paths use InitialisationNaturesBienUtilisateur to choose the goods nature from
 * the user's restrictions before falling back to a rule based on the market. Both also attach new
 * ProduitFinancementAutorisationManager instances where needed, set ConserverDureeTotale and copy
 * the seller data. GetTarifBO goes the other way through TarifLocalToTarifBO, and the class keeps
 * no state beyond its injected services.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.ConversionTarification
{
    /// <summary>
    /// Registered as a transient service, so each resolution gets a new converter with its own set
    /// of injected dependencies.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Service)]
    public class ConvertisseurTarification
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly AncienneteCalculateur AncienneteCalculateur;
        private readonly IApplicationDateTime ApplicationDateTime;
        private readonly Arrondisseur Arrondisseur;
        private readonly ConverterServices ConverterServices;
        private readonly OrchestrationTarificationLoggerMetier LoggerMetier;
        private readonly IParametreurLocal ParametreurLocal;
        private readonly IReferentielRepository ReferentielRepository;
        private readonly TauxCalculateur TauxCalculateur;
        private readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Checks each dependency in parameter order and throws ArgumentNullException naming the
        /// first one that is null, so no instance can exist with a missing collaborator.
        /// </summary>
        public ConvertisseurTarification(IReferentielRepository referentielRepository, ConverterServices converterServices, TaxeCalculateur taxeCalculateur, Arrondisseur arrondisseur, TauxCalculateur tauxCalculateur, IApplicationDateTime applicationDateTime, AncienneteCalculateur ancienneteCalculateur, OrchestrationTarificationLoggerMetier loggerMetier, IParametreurLocal parametreurLocal)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (converterServices == null)
            {
                throw new ArgumentNullException("converterServices");
            }
            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException("taxeCalculateur");
            }
            if (arrondisseur == null)
            {
                throw new ArgumentNullException("arrondisseur");
            }
            if (tauxCalculateur == null)
            {
                throw new ArgumentNullException("tauxCalculateur");
            }
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }
            if (ancienneteCalculateur == null)
            {
                throw new ArgumentNullException("ancienneteCalculateur");
            }
            if (loggerMetier == null)
            {
                throw new ArgumentNullException("loggerMetier");
            }
            if (parametreurLocal == null)
            {
                throw new ArgumentNullException("parametreurLocal");
            }
            this.ApplicationDateTime = applicationDateTime;
            this.ReferentielRepository = referentielRepository;
            this.ConverterServices = converterServices;
            this.TaxeCalculateur = taxeCalculateur;
            this.ConverterServices = converterServices;
            this.Arrondisseur = arrondisseur;
            this.TauxCalculateur = tauxCalculateur;
            this.AncienneteCalculateur = ancienneteCalculateur;
            this.LoggerMetier = loggerMetier;
            this.ParametreurLocal = parametreurLocal;
        }

        #region Methods

        /// <summary>
        /// Entry point for building the request. donneesInitialisation is dereferenced at once, so
        /// it must not be null. A wrapper that is present but has ATarifBO false still goes down
        /// the default path, as if no tariff had been saved.
        /// </summary>
        public IDemande GetDemande(IOrchestrateurTarificationDonneesInitialisation donneesInitialisation)
        {
            if (donneesInitialisation.TarifBOWrapper != null && donneesInitialisation.TarifBOWrapper.ATarifBO)
            {
                return this.GetDemandeChargee(donneesInitialisation);
            }
            return this.GetDemandeParDefaut(donneesInitialisation);
        }

        /// <summary>
        /// A new TarifLocalToTarifBO is built on every call and gets only the repository,
        /// converters, tax calculator, rounder, clock and business logger. The rate and seniority
        /// calculators and ParametreurLocal are used only when converting toward a request.
        /// </summary>
        public TarifBOWrapper GetTarifBO(IDemande demande)
        {
            TarifLocalToTarifBO tarifLocalToTarifBO = new TarifLocalToTarifBO(this.ReferentielRepository, this.ConverterServices, this.TaxeCalculateur, this.Arrondisseur, this.ApplicationDateTime, this.LoggerMetier);
            return tarifLocalToTarifBO.GetTarifBO(demande);
        }

        #endregion Methods

        #region Private Methods

        /// <summary>
        /// Decides whether a delivery date stored in a reloaded request can be kept. It reads
        /// DateLivraison.Value, so it is only called when that date is set. It returns false when
        /// delivery is earlier than the reference date. For a Scrivener dossier it also requires
        /// delivery to fall a minimum number of days after the reference date, with the delay
        /// parameter chosen by whether delivery is immediate or scheduled.
        /// </summary>
        private bool EstDateLivraisonSauvegardeeValide(IDemande demande)
        {
            DateTime dateReferenceLivraison = demande.Bien.DateReferenceLivraison;
            // This comparison uses the full DateTime including time of day, while the Scrivener
            // check below compares calendar dates only.
            if (demande.Bien.DateLivraison.Value < dateReferenceLivraison)
            {
                return false;
            }

            if (demande.EstUnDossierScrivener)
            {
                IParametre parametre = null;
                if (demande.Bien.LivraisonImmediate)
                {
                    parametre = this.ReferentielRepository.ParametreContainer.DelaiLivraisonImmediateMinimumPourScrivener;
                }
                else if (!demande.Bien.LivraisonImmediate)
                {
                    parametre = this.ReferentielRepository.ParametreContainer.DelaiLivraisonProgrammeeMinimumPourScrivener;
                }

                // When the repository has no delay parameter for this kind of delivery, no minimum
                // is enforced and the date is accepted.
                if (parametre == null)
                {
                    return true;
                }

                double deltaJour = 0;
                // A parameter value that cannot be cast to double also skips the minimum check, so
                // the method falls through to true.
                if (parametre.Value.TryCast(out deltaJour))
                {
                    // Example: with a reference date of the 10th and a parameter of 3, the minimum
                    // is the 13th. A delivery on the 12th returns false and one on the 13th
                    // returns true. A fractional parameter moves the minimum by part of a day
                    // before .Date drops the time.
                    DateTime dateMinimum = dateReferenceLivraison.AddDays(deltaJour);
                    if (demande.Bien.DateLivraison.Value.Date < dateMinimum.Date)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds a request from a saved back-office tariff, marks it as reloaded, and then fills
        /// in defaults only where the converted request has null values, so loaded choices win. A
        /// few settings are always overwritten from the initialisation data or set to fixed values.
        /// </summary>
        private IDemande GetDemandeChargee(IOrchestrateurTarificationDonneesInitialisation donneesInitialisation)
        {
            TarifBOToDemandeLocal tarifBOToDemandeLocal = new TarifBOToDemandeLocal(this.ReferentielRepository, this.ApplicationDateTime, this.ConverterServices, this.TaxeCalculateur, this.TauxCalculateur, this.AncienneteCalculateur, this.LoggerMetier);
            IDemande demande = tarifBOToDemandeLocal.GetDemandeLocal(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Utilisateur);
            // Flags the request as reloaded so that later steps can tell it apart from a request
            // created with defaults.
            demande.MetaDonneesConversionTarif.TarificationRechargee = true;
            // The market has to be resolved before the nature block below, because both the
            // user-restriction lookup and the EstAutomobile, EstMoto and EstLoisirs tests read
            // demande.Marche.
            if (demande.Marche == null)
            {
                demande.Marche = donneesInitialisation.Marche;
            }
            if (demande.TypeApprocheFinancement == null)
            {
                demande.TypeApprocheFinancement = this.ReferentielRepository.TypesApprocheFinancement.Budget;
            }
            if (demande.Statut == null)
            {
                demande.Statut = this.ReferentielRepository.Statuts.EnMontage;
            }
            // The nature is chosen in the same way as in GetDemandeParDefaut: the first active
            // nature allowed by the user's restrictions, otherwise a default from the market.
            if (demande.Bien.Nature == null)
            {
                IList<INatureBien> natureBiens = this.InitialisationNaturesBienUtilisateur(demande);
                if (natureBiens != null && natureBiens.Count > 0)
                {
                    demande.Bien.Nature = natureBiens[0];
                }
                else
                {
                    // If the market is none of automobile, moto or leisure, Nature stays null and
                    // the filter default further down applies.
                    if (this.ReferentielRepository.Marches.EstAutomobile(demande.Marche))
                    {
                        demande.Bien.Nature = this.ReferentielRepository.NatureBiens.VehiculeTourisme;
                    }
                    else if (this.ReferentielRepository.Marches.EstMoto(demande.Marche))
                    {
                        demande.Bien.Nature = this.ReferentielRepository.NatureBiens.Moto;
                    }
                    else if (this.ReferentielRepository.Marches.EstLoisirs(demande.Marche))
                    {
                        demande.Bien.Nature = this.ReferentielRepository.NatureBiens.CampingCar;
                    }

                    // Immatriculable is recalculated only in this fallback branch. When the nature
                    // comes from the user's restrictions, the value produced by the conversion is
                    // kept.
                    demande.Bien.Immatriculable = this.ReferentielRepository.NatureBiens.EstImmatriculable(demande.Bien.Nature);
                }
            }
            // From here on, each reference field of the goods, the three parties, the tariff and
            // the currency gets its default only when the conversion left it null. The defaults
            // are new condition, private usage, private individual, France and the annual period.
            if (demande.Bien.EtatVehicule == null)
            {
                demande.Bien.EtatVehicule = this.ReferentielRepository.EtatsVehicule.Neuf;
            }

            if (demande.Bien.TypeUsage == null)
            {
                demande.Bien.TypeUsage = this.ReferentielRepository.TypesUsage.Prive;
            }
            if (demande.Contractant.TypeContractant == null)
            {
                demande.Contractant.TypeContractant = this.ReferentielRepository.TypesContractant.Particulier;
            }
            // The country defaults cover the postal address, fiscal residence, business address,
            // birthplace, nationality and registration country of the contractant and
            // co-contractant. The guarantor block below does not cover fiscal residence or
            // registration country.
            if (demande.Contractant.Adresse.Pays == null)
            {
                demande.Contractant.Adresse.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.Contractant.Adresse.PaysResidenceFiscale == null)
            {
                demande.Contractant.Adresse.PaysResidenceFiscale = this.ReferentielRepository.Pays.France;
            }
            if (demande.Contractant.AdresseProfessionnelle.Pays == null)
            {
                demande.Contractant.AdresseProfessionnelle.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.Contractant.LieuNaissance.Pays == null)
            {
                demande.Contractant.LieuNaissance.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.Contractant.PaysNationalite == null)
            {
                demande.Contractant.PaysNationalite = this.ReferentielRepository.Pays.France;
            }
            // The number of months used to annualise income defaults to the month count of the
            // annual periodicity. It is filled separately for own, spouse and other income.
            if (demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel == null)
            {
                demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (demande.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel == null)
            {
                demande.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel == null)
            {
                demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }

            if (demande.Contractant.PaysImmatriculation == null)
            {
                demande.Contractant.PaysImmatriculation = this.ReferentielRepository.Pays.France;
            }
            if (demande.CoContractant.TypeContractant == null)
            {
                demande.CoContractant.TypeContractant = this.ReferentielRepository.TypesContractant.Particulier;
            }
            if (demande.CoContractant.Adresse.Pays == null)
            {
                demande.CoContractant.Adresse.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.CoContractant.Adresse.PaysResidenceFiscale == null)
            {
                demande.CoContractant.Adresse.PaysResidenceFiscale = this.ReferentielRepository.Pays.France;
            }
            if (demande.CoContractant.AdresseProfessionnelle.Pays == null)
            {
                demande.CoContractant.AdresseProfessionnelle.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.CoContractant.LieuNaissance.Pays == null)
            {
                demande.CoContractant.LieuNaissance.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.CoContractant.PaysNationalite == null)
            {
                demande.CoContractant.PaysNationalite = this.ReferentielRepository.Pays.France;
            }
            if (demande.CoContractant.Revenus.NombreMoisPourRevenuAnnuel == null)
            {
                demande.CoContractant.Revenus.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (demande.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel == null)
            {
                demande.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (demande.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel == null)
            {
                demande.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (demande.CoContractant.PaysImmatriculation == null)
            {
                demande.CoContractant.PaysImmatriculation = this.ReferentielRepository.Pays.France;
            }
            if (demande.Caution.TypeContractant == null)
            {
                demande.Caution.TypeContractant = this.ReferentielRepository.TypesContractant.Particulier;
            }
            if (demande.Caution.Adresse.Pays == null)
            {
                demande.Caution.Adresse.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.Caution.AdresseProfessionnelle.Pays == null)
            {
                demande.Caution.AdresseProfessionnelle.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.Caution.LieuNaissance.Pays == null)
            {
                demande.Caution.LieuNaissance.Pays = this.ReferentielRepository.Pays.France;
            }
            if (demande.Caution.PaysNationalite == null)
            {
                demande.Caution.PaysNationalite = this.ReferentielRepository.Pays.France;
            }
            if (demande.Caution.Revenus.NombreMoisPourRevenuAnnuel == null)
            {
                demande.Caution.Revenus.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (demande.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel == null)
            {
                demande.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (demande.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel == null)
            {
                demande.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            // Only the financial product, commitment type, financial structure, financing type and
            // purchase-option type get defaults here. The commercial product and financing product
            // are left as converted.
            if (demande.Tarif.ProduitFinancier == null)
            {
                demande.Tarif.ProduitFinancier = this.ReferentielRepository.ProduitFinancierContainer.Credit;
            }
            if (demande.Tarif.TypeEngagementReprise == null)
            {
                demande.Tarif.TypeEngagementReprise = this.ReferentielRepository.TypesEngagementRepriseRepository.SansReprise;
            }
            if (demande.Tarif.StructureFinanciere == null)
            {
                demande.Tarif.StructureFinanciere = this.ReferentielRepository.StructureFinanciereRepository.Classique;
            }
            if (demande.Tarif.TypeFinancement == null)
            {
                demande.Tarif.TypeFinancement = this.ReferentielRepository.TypesFinancement.CreditClassique;
            }
            if (demande.Tarif.TypeOptionAchat == null)
            {
                demande.Tarif.TypeOptionAchat = this.ReferentielRepository.TypesOptionAchat.Montant;
            }
            if (demande.Devise == null)
            {
                demande.Devise = this.ReferentielRepository.Devises.Euro;
            }
            // The saved delivery date is checked again only while the tariff has no transfer date.
            // If it is no longer valid, the date is cleared and LivraisonImmediate is reset to
            // false, so a new date must be chosen. Once transferred, the stored date is kept as it
            // is.
            if (demande.Tarif.DateTransfert == null && demande.Bien.DateLivraison != null)
            {
                if (!this.EstDateLivraisonSauvegardeeValide(demande))
                {
                    demande.Bien.LivraisonImmediate = false;
                    demande.Bien.DateLivraison = null;
                }
            }

            // The authorisation managers are created only when absent. Each one gets its own
            // instance bound to the shared repository.
            if (demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager == null)
            {
                demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager = new ProduitFinancementAutorisationManager(this.ReferentielRepository);
            }

            if (demande.ReferentielDemande.ProduitFinancementAutorisationManager == null)
            {
                demande.ReferentielDemande.ProduitFinancementAutorisationManager = new ProduitFinancementAutorisationManager(this.ReferentielRepository);
            }

            // Always forced to true, whatever value the saved tariff held.
            demande.MetaDonneesMoteurFinancier.ConserverDureeTotale = true;

            // The seller choice right and the seller list always come from the current
            // initialisation data, never from the saved tariff.
            demande.MetaDonneesVendeur.PeutChoisirVendeur = donneesInitialisation.PeutChoisirVendeur;
            demande.ReferentielDemande.Vendeurs = donneesInitialisation.Vendeurs;

            // Only when no nature could be found is the model search filter pointed at passenger
            // vehicles. Otherwise the converted filter is left as is.
            if (demande.Bien.Nature == null)
            {
                demande.FiltreRechercheModele.NatureBien = this.ReferentielRepository.NatureBiens.VehiculeTourisme;
            }

            return demande;
        }

        /// <summary>
        /// Creates a new request with a full set of defaults taken from the initialisation data and
        /// the referential. The assignments below dereference Bien, Contractant, CoContractant,
        /// Caution, Tarif and the metadata objects, so these must exist once DemandeLocal is
        /// constructed.
        /// </summary>
        private IDemande GetDemandeParDefaut(IOrchestrateurTarificationDonneesInitialisation donneesInitialisation)
        {
            // The request gets the repository and the application clock. The clock also supplies
            // the reference delivery date set below.
            IDemande demande = new DemandeLocal(this.ReferentielRepository, this.ApplicationDateTime);

            demande.Utilisateur = donneesInitialisation.Utilisateur;
            demande.Personnalisation = donneesInitialisation.Personnalisation;
            demande.Apporteur = donneesInitialisation.Apporteur;
            demande.Fournisseur = donneesInitialisation.Fournisseur;
            demande.Repreneur = donneesInitialisation.Repreneur;
            demande.Marche = donneesInitialisation.Marche;
            demande.Canal = donneesInitialisation.Canal;
            demande.IntermediaireVente = donneesInitialisation.TiersIntermediaireVente;
            // Agency users, and users whose profile has IdProfil 627, start with the
            // duration-based financing approach. All other users start with the budget-based
            // approach.
            if (demande.Utilisateur.EstAgence() || (demande.Utilisateur.Profil != null && demande.Utilisateur.Profil.IdProfil == 627))
            {
                demande.TypeApprocheFinancement = this.ReferentielRepository.TypesApprocheFinancement.Duree;
            }
            else
            {
                demande.TypeApprocheFinancement = this.ReferentielRepository.TypesApprocheFinancement.Budget;
            }
            demande.Devise = this.ReferentielRepository.Devises.Euro;
            demande.Statut = this.ReferentielRepository.Statuts.EnMontage;
            // The super-malus and eco-tax amounts start as null instead of zero, so no amount has
            // been entered yet.
            demande.Bien.MontantSuperMalus = null;
            demande.Bien.MontantEcotaxe = null;
            // The reference delivery date is today by the application clock.
            // EstDateLivraisonSauvegardeeValide compares delivery dates with this value when the
            // request is reloaded.
            demande.Bien.DateReferenceLivraison = this.ApplicationDateTime.Today;

            // Relies on Marche being assigned above, since the active natures are fetched per
            // market.
            IList<INatureBien> natureBiens = this.InitialisationNaturesBienUtilisateur(demande);
            if (natureBiens != null && natureBiens.Count > 0)
            {
                demande.Bien.Nature = natureBiens[0];
            }
            else
            {
                if (this.ReferentielRepository.Marches.EstAutomobile(demande.Marche))
                {
                    demande.Bien.Nature = this.ReferentielRepository.NatureBiens.VehiculeTourisme;
                }
                else if (this.ReferentielRepository.Marches.EstMoto(demande.Marche))
                {
                    demande.Bien.Nature = this.ReferentielRepository.NatureBiens.Moto;
                }
                else if (this.ReferentielRepository.Marches.EstLoisirs(demande.Marche))
                {
                    demande.Bien.Nature = this.ReferentielRepository.NatureBiens.CampingCar;
                }

                // Immatriculable is computed only when the nature comes from the market fallback,
                // in the same way as on the reload path.
                demande.Bien.Immatriculable = this.ReferentielRepository.NatureBiens.EstImmatriculable(demande.Bien.Nature);
            }

            demande.Bien.EtatVehicule = this.ReferentielRepository.EtatsVehicule.Neuf;

            // Professional usage is chosen only when every condition holds: a management company
            // is forced, EstTEP accepts it, pre-entry data is present, and its contractant type is
            // a non-salaried natural person. Any missing piece falls back to private usage.
            if (donneesInitialisation != null
                && donneesInitialisation.SocieteGestion != null
                && this.ReferentielRepository.SocietesGestion.EstTEP(donneesInitialisation.SocieteGestion)
                && donneesInitialisation.DemandeDataPourPreSaisie != null
                && this.ReferentielRepository.TypesContractant.EstPersonnePhysiqueNonSalarie(donneesInitialisation.DemandeDataPourPreSaisie.TypeContractant))
            {
                demande.Bien.TypeUsage = this.ReferentielRepository.TypesUsage.Professionnel;
            }
            else
            {
                demande.Bien.TypeUsage = this.ReferentielRepository.TypesUsage.Prive;
            }

            // When the StopBaseCYSATIX parameter is missing or unreadable it counts as false, so the
            // standard model base is used.
            bool baseCysatixNeSaffichePas = this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopBaseCYSATIX, false);

            // The search filter always starts on passenger vehicles, whatever nature was chosen
            // for the goods above.
            demande.FiltreRechercheModele.NatureBien = this.ReferentielRepository.NatureBiens.VehiculeTourisme;
            // When the parameter is true, the Argus model base is selected instead of the standard
            // one.
            if (baseCysatixNeSaffichePas)
            {
                demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
            }
            else
            {
                demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleStandard;
            }
            // Energy starts as "indifferent", so the model search is not narrowed by fuel.
            demande.FiltreRechercheModele.Energie = this.ReferentielRepository.Energies.FiltreEnergieIndifferent;
            // Unlike on the reload path, every party default here is assigned without condition,
            // since the request is new.
            demande.Contractant.TypeContractant = this.ReferentielRepository.TypesContractant.Particulier;
            demande.Contractant.Adresse.Pays = this.ReferentielRepository.Pays.France;
            demande.Contractant.Adresse.PaysResidenceFiscale = this.ReferentielRepository.Pays.France;
            demande.Contractant.AdresseProfessionnelle.Pays = this.ReferentielRepository.Pays.France;
            demande.Contractant.LieuNaissance.Pays = this.ReferentielRepository.Pays.France;
            demande.Contractant.PaysNationalite = this.ReferentielRepository.Pays.France;
            demande.Contractant.PaysImmatriculation = this.ReferentielRepository.Pays.France;
            demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.CoContractant.TypeContractant = this.ReferentielRepository.TypesContractant.Particulier;
            demande.CoContractant.Adresse.Pays = this.ReferentielRepository.Pays.France;
            demande.CoContractant.Adresse.PaysResidenceFiscale = this.ReferentielRepository.Pays.France;
            demande.CoContractant.AdresseProfessionnelle.Pays = this.ReferentielRepository.Pays.France;
            demande.CoContractant.LieuNaissance.Pays = this.ReferentielRepository.Pays.France;
            demande.CoContractant.PaysNationalite = this.ReferentielRepository.Pays.France;
            demande.CoContractant.PaysImmatriculation = this.ReferentielRepository.Pays.France;
            demande.CoContractant.Revenus.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.Caution.TypeContractant = this.ReferentielRepository.TypesContractant.Particulier;
            demande.Caution.Adresse.Pays = this.ReferentielRepository.Pays.France;
            demande.Caution.AdresseProfessionnelle.Pays = this.ReferentielRepository.Pays.France;
            demande.Caution.LieuNaissance.Pays = this.ReferentielRepository.Pays.France;
            demande.Caution.PaysNationalite = this.ReferentielRepository.Pays.France;
            demande.Caution.Revenus.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            demande.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel = this.ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;

            // The financing product is looked up from the commercial product and the financing
            // type, so both must be assigned before this call.
            demande.Tarif.ProduitCommercial = this.ReferentielRepository.ProduitCommercialRepository.Credit;
            demande.Tarif.TypeFinancement = this.ReferentielRepository.TypesFinancement.CreditClassique;
            demande.Tarif.ProduitFinancement = this.ReferentielRepository.ProduitsFinancement.Get(demande.Tarif.ProduitCommercial, demande.Tarif.TypeFinancement);
            demande.Tarif.ProduitFinancier = this.ReferentielRepository.ProduitFinancierContainer.Credit;
            demande.Tarif.TypeEngagementReprise = this.ReferentielRepository.TypesEngagementRepriseRepository.SansReprise;
            demande.Tarif.StructureFinanciere = this.ReferentielRepository.StructureFinanciereRepository.Classique;

            demande.Tarif.TypeOptionAchat = this.ReferentielRepository.TypesOptionAchat.Montant;
            // The contractant is the default paying party, and the down-payment origin starts with
            // the Libelle entry.
            demande.Tarif.TiersPayeur = this.ReferentielRepository.RolesTiers.Contractant;
            demande.Tarif.OrigineApport = this.ReferentielRepository.OrigineApport.Libelle;

            // The "forced" flag is true exactly when the initialisation data supplies a management
            // company, and the company itself is copied alongside it.
            demande.MetaDonneesSocieteGestion.EstSocieteGestionForcee = donneesInitialisation.SocieteGestion != null;
            demande.MetaDonneesSocieteGestion.SocieteGestion = donneesInitialisation.SocieteGestion;

            // The network is handled the same way: EstReseauForce is true only when a network was
            // supplied.
            demande.MetaDonneesReseau.EstReseauForce = donneesInitialisation.Reseau != null;
            demande.MetaDonneesReseau.Reseau = donneesInitialisation.Reseau;

            // Two separate manager instances are created, one for pricing-policy metadata and one
            // for the request's referential.
            demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager = new ProduitFinancementAutorisationManager(this.ReferentielRepository);

            demande.ReferentielDemande.ProduitFinancementAutorisationManager = new ProduitFinancementAutorisationManager(this.ReferentielRepository);

            demande.MetaDonneesMoteurFinancier.ConserverDureeTotale = true;

            demande.MetaDonneesVendeur.PeutChoisirVendeur = donneesInitialisation.PeutChoisirVendeur;
            demande.ReferentielDemande.Vendeurs = donneesInitialisation.Vendeurs;

            return demande;
        }

        /// <summary>
        /// Returns the active natures of the request's market whose Code matches the TxtValeur of
        /// one of the user's nature restrictions, in referential order. Callers take the first
        /// element. Example: active natures with codes A, B, C and restrictions B and C give [B,
        /// C], so B is chosen. An empty result sends callers to the market-based default.
        /// </summary>
        private IList<INatureBien> InitialisationNaturesBienUtilisateur(IDemande demande)
        {
            // A null result from the referential is treated as an empty list, so the loop below
            // never fails on it.
            IList<INatureBien> naturesDansRef = this.ReferentielRepository.NatureBiens.GetAllActive(demande.Marche) ?? new List<INatureBien>();
            IList<INatureBien> naturesFiltreesSurUtilisateur = new List<INatureBien>();

            // A null restriction array on the user is treated as no restrictions.
            List<RestrictionNature> restrictionsNature = new List<RestrictionNature>(demande.Utilisateur.ListRestrictionsNature ?? new RestrictionNature[] { });

            // With no restrictions the list comes back empty rather than holding every active
            // nature, so the nature is then chosen from the market.
            if (restrictionsNature.Count == 0)
            {
                return naturesFiltreesSurUtilisateur;
            }

            foreach (INatureBien nature in naturesDansRef)
            {
                // Each nature is added at most once, even when several restrictions carry the same
                // code. The scan costs one pass over the restrictions for each active nature.
                if (restrictionsNature.Exists(n => n.TxtValeur == nature.Code))
                {
                    naturesFiltreesSurUtilisateur.Add(nature);
                }
            }

            return naturesFiltreesSurUtilisateur;
        }

        #endregion Private Methods
    }
}
