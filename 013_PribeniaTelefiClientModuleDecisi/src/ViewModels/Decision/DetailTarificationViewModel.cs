/*
 * Builds the read-only detail screen for one pricing of a financing decision. The GetInitialModel
 * override reads the Tarif held in the decision service's synthesis and copies it, field by field,
 * into a DetailTarificationModel with nested financing, comment, party, manager, data-purge and
 * history sub-models. Codes stored on the pricing are turned into display labels through the
 * referential repository, and a code the referential does not know mostly leaves the matching
 * field empty or unset rather than raising an error. Three private helpers do the heavier shaping:
 * one merges services from all parties into counted lines, one turns each party into a TiersModel,
 * and one formats bank details with a payer mention. A few values come from remote calls made
 * during the build: status history, event history and, for one network code, the supplier.
 */
namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using Bo.ReseauCommercial;
    using Bo.Tiers;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
    using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
    using Pribenia.Telefi.Client.Module.Decision.Resources;
    using Pribenia.Telefi.Client.Infrastructure.Globalization;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using System.Runtime.CompilerServices;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Client.Module.Decision.UI.Views.Ressources.LocalResources.Decision;
    using System.ServiceModel;
    using System.Windows.Controls;
    using Pribenia.Telefi.Client.Module.Decision.Resources.LocalResource.Decision;

    /// <summary>
    /// The attribute registers the view model with a per-dependency life cycle, exposed as the
    /// class itself.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerDependency, ComponentServiceType.Self)]
    public class DetailTarificationViewModel : DecisionViewModelBase<DetailTarificationModel>
    {
        #region Champs

        /// <summary>
        /// Indique si le vendeur est un expert.
        /// </summary>
        private bool _estExpert;

        /// <summary>
        /// Holds the base class's ServiceMetierTelefi; in this class it is used only for the
        /// supplier lookup done when the network code is "SMT".
        /// </summary>
        private IServiceMetierTelefi _serviceMetierTelefi;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Initialise une instance de la classe <see cref="DetailTarificationViewModel"/>.
        /// </summary>
        /// <param name="serviceLocator">Service de localisation.</param>
        /// <param name="telefiGlobalContext">Contexte global.</param>
        /// <param name="referentielRepository">Le référentiel.</param>
        /// <param name="shellViewModel">Le viewModel principal.</param>
        /// <param name="serviceDecision">Le serviceDecision.</param>
        /// <param name="gestionAccordContext">Le conteneur de l'IHM demandant l'affichage de la page Decision avec AccordState</param>
        /// <param name="generalProvider">Le fournisseur général.</param>
        /// <param name="serviceMetierTelefi">Le service métier.</param>
        public DetailTarificationViewModel(IServiceLocator serviceLocator, ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository, IShellViewModel shellViewModel, DecisionService serviceDecision, IGestionAccordContext gestionAccordContext, ITelefiGeneralRescueProvider generalProvider, IServiceMetierTelefi serviceMetierTelefi)
            : base(serviceLocator, telefiGlobalContext, referentielRepository, shellViewModel, serviceDecision, gestionAccordContext, generalProvider, serviceMetierTelefi)
        {
            // Goes through the property setter, so a change notification for EstExpert is raised
            // during construction. The same context flag is copied again onto the model in
            // GetInitialModel.
            EstExpert = TelefiContext.EstExpert;
            // Read from the base property after the base constructor has received
            // serviceMetierTelefi.
            _serviceMetierTelefi = ServiceMetierTelefi;
        }

        #endregion

        #region Implementation du contrat DecisionViewModelBase

        /// <inheritdoc />
        protected override DetailTarificationModel GetInitialModel()
        {
            DetailTarificationModel detailTarif = null;

            // The whole model is derived from this one Tarif. It and several of its members
            // (TarificationAlertesManipulateur, ProduitFinancement.TypeFinancement, Bien,
            // EcheancierApparent with at least one palier) are read below without null checks, so
            // they must be present.
            var tarif = ServiceDecision.SyntheseDecision.Tarif;

            detailTarif = new DetailTarificationModel()
            {
                CodeNiveauPrixCourant = tarif.CodeNiveauPrixCourant,
                DateTarification = tarif.DateTarification,
                DateSignature = tarif.DateSignature
            };

            // The pricing identifier is shown as text through ToString.
            detailTarif.NumeroTarification = tarif.IdTarification.ToString();
            detailTarif.TauxTEG = tarif.TauxTEG;
            detailTarif.TauxTEGBareme = tarif.TauxTEGBareme;
            detailTarif.TauxTICA = tarif.TauxTICA;
            detailTarif.TauxTICABareme = tarif.TauxTICABareme;
            detailTarif.TauxTAEG = tarif.TauxTAEG;
            detailTarif.TauxTAEGBareme = tarif.TauxTAEGBareme;
            detailTarif.PolitiquePrixCode = tarif.CodePolitiquePrix;
            detailTarif.IsAffaireDemat = tarif.IsAffaireDematerialisee;
            // The business counts as asynchronous only when TauxMajorationER has a value and that
            // value differs from 0.0: null gives false, 0.0 gives false, 0.5 gives true.
            detailTarif.AffaireEstVrAsynchrone = tarif.TauxMajorationER != null && tarif.TauxMajorationER != 0.0;

            // Synthèse de décision Rubrique Tarification
            detailTarif.EstExpert = TelefiContext.EstExpert;
            // TarificationAlertesManipulateur is read here and again for the pledge flag further
            // down, both times without a null guard.
            detailTarif.EstDematClientEspaceDepotOuvert = tarif.TarificationAlertesManipulateur.DematClientEspaceDepotOuvertEstActive;

            IStatut statutTarif;
            // A known status code becomes its agency label in upper case. An unknown code leaves
            // the status empty instead of showing the raw code.
            if (ReferentielRepository.Statuts.TryGet(tarif.Statut, out statutTarif))
                detailTarif.Statut = statutTarif.LibelleAgence.ToUpper();
            else
                detailTarif.Statut = string.Empty;

            // Fee values are copied only when a fee block exists. Without one, the dossier fee
            // rate, amount and spreading keep the model defaults.
            if (tarif.Frais != null)
            {
                // The fee rate also needs the contract fee entry, while amount and spreading come
                // straight from the fee block.
                if (tarif.Frais.ContratFraisDossier != null)
                    detailTarif.TauxFraisDossier = tarif.Frais.ContratFraisDossier.TauxFrais;

                detailTarif.MontantFraisDossier = tarif.Frais.MontantFraisDossiers;
                detailTarif.EtalementFraisDossier = tarif.Frais.EtalementFrais;
            }

            // Guarantee fee amount and spreading are copied only when pledge fees exist.
            if (tarif.TarificationFraisGage != null)
            {
                detailTarif.MontantFraisGarantie = tarif.TarificationFraisGage.MontantFraisGage;
                detailTarif.EtalementFraisGarantie = tarif.TarificationFraisGage.EtalementFrais;
            }

            // Pledge details follow the "pledge taken" alert flag, whether or not pledge fees were
            // found above.
            detailTarif.DoitAfficherInfosGages = tarif.TarificationAlertesManipulateur.GagePrisEstActive;

            // Synthèse de décision Rubrique Tarification
            detailTarif.AgenceProduction = string.Empty;
            detailTarif.ServiceCourant = string.Empty;
            detailTarif.ServiceOrigine = string.Empty;

            // The three assignment labels were set to empty first, so a missing assignment or an
            // unknown code shows a blank. Each lookup below fills only its own label.
            if (tarif.AffectationAffaire != null)
            {
                IAgence agenceProduction;
                if (ReferentielRepository.Agences.TryGet(tarif.AffectationAffaire.CodeAgenceProduction, out agenceProduction))
                {
                    detailTarif.AgenceProduction = agenceProduction.Libelle;
                }

                IService serviceCourant;
                // The current and the original management service are both resolved from the same
                // Services referential, using two different codes.
                if (ReferentielRepository.Services.TryGet(tarif.AffectationAffaire.CodeServiceGestion, out serviceCourant))
                {
                    detailTarif.ServiceCourant = serviceCourant.Libelle;
                }

                IService serviceOrigine;
                if (ReferentielRepository.Services.TryGet(tarif.AffectationAffaire.CodeServiceGestionOrigine, out serviceOrigine))
                {
                    detailTarif.ServiceOrigine = serviceOrigine.Libelle;
                }
            }

            // IHM Notifier EKIP

            if (tarif.Apporteur?.Concession != null)
            {
                // Introducer fields are filled only when both the introducer and its dealership
                // exist. Otherwise they keep the model defaults.
                detailTarif.NomApporteur = tarif.Apporteur.Concession.RaisonSociale1;
                // The group is shown as "label (code)": a group labelled "Nord" with code "N1"
                // gives "Nord (N1)". It is blank when the dealership has no group.
                if (tarif.Apporteur.Concession.GroupeGrco != null)
                    detailTarif.GroupeApporteur = $"{tarif.Apporteur.Concession.GroupeGrco.Libelle} ({tarif.Apporteur.Concession.GroupeGrco.Code})";
                else
                    detailTarif.GroupeApporteur = string.Empty;
                detailTarif.CodeTiersApporteur = tarif.Apporteur.Concession.CodeConcession;
                // The sector prefers the production sector of the business assignment. It falls
                // back to the dealership's own sector only when there is no assignment.
                if (tarif.AffectationAffaire != null)
                {
                    detailTarif.CodeSecteur = tarif.AffectationAffaire.CodeSecteurProduction;
                }
                else
                {
                    detailTarif.CodeSecteur = tarif.Apporteur.Concession.CodeSecteur;
                }
            }
            // FIN Synthèse de décision Rubrique Tarification

            // IHM Notifier EKIP
            detailTarif.Preconisation = string.Empty;
            // Defaults are no recommendation text, hidden. They stay as they are when the pricing
            // carries no recommendation.
            detailTarif.DoitAfficherPreconisation = false;

            if (tarif.Preconisation != null)
            {
                // In dealership mode the dealership wording is stored, but the display flag stays
                // false. Only agency mode both sets the agency wording and turns the flag on.
                if (TelefiContext.EstEnModeConcession)
                {
                    detailTarif.Preconisation = tarif.Preconisation.LibellePrecoConcession;
                }
                else
                {
                    detailTarif.Preconisation = tarif.Preconisation.LibellePrecoAgence;
                    detailTarif.DoitAfficherPreconisation = true;
                }
            }
            // FIN IHM Notifier EKIP

            ReferentielRepository.ProduitFinancierContainer.EstCredit(tarif.ProduitFinancement.TypeFinancement.ProduitFinancier);

            // Possède une reprise si c'est une location longue durée ou une location avec option d'achat avec engagement de concessionnaire
            var hasReprise = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(tarif.ProduitFinancement.TypeFinancement.ProduitFinancier)
                || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(tarif.ProduitFinancement.TypeFinancement.IdTypeFinancement)
                || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(tarif.ProduitFinancement.TypeFinancement.IdTypeFinancement)
                || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(tarif.ProduitFinancement.TypeFinancement.IdTypeFinancement)
                || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(tarif.ProduitFinancement.TypeFinancement.IdTypeFinancement)
                || ReferentielRepository.TypesFinancement.EstCreditCool(tarif.ProduitFinancement.TypeFinancement.IdTypeFinancement);

            // The buy-back flag above covers long-term rental, the four lease-with-option types
            // with a dealer or management-company buy-back commitment, and the type tested by
            // EstCreditCool. The purchase option, by contrast, is shown only for the two classic
            // lease-with-option types.
            var doitAfficherOptionAchat = ReferentielRepository.TypesFinancement.EstLocationOptionAchatClassique(tarif.ProduitFinancement.TypeFinancement.IdTypeFinancement)
                || ReferentielRepository.TypesFinancement.EstLocationOptionAchatClassiqueTousLoyersIdentiques(tarif.ProduitFinancement.TypeFinancement.IdTypeFinancement);

            // One flag drives the visibility of both the deposit and the first rent, as well as
            // the first-rent amount. It is true for long-term rental and for lease-with-option
            // products.
            var doitAfficherDepotEtPremierLoyer = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(tarif.ProduitFinancement.TypeFinancement.ProduitFinancier)
                                              || ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(tarif.ProduitFinancement.TypeFinancement.ProduitFinancier);

            detailTarif.MontantApport = tarif.Apport;
            // The financial structure is the financing type label. It is empty when the product or
            // its type is missing.
            detailTarif.StructureFinanciere = tarif.ProduitFinancement != null && tarif.ProduitFinancement.TypeFinancement != null
                                                 ? tarif.ProduitFinancement.TypeFinancement.Libelle
                                                 : string.Empty;

            detailTarif.PossedeDepotGarantie = doitAfficherDepotEtPremierLoyer;
            detailTarif.PossedePremierLoyer = doitAfficherDepotEtPremierLoyer;
            detailTarif.MontantDepotGarantie = tarif.MontantDepotDeGarantie;
            // When shown, the first rent is the amount with services of entry 0 of Paliers in
            // stored order. The palier list built later is sorted by NumeroOrdre instead. When
            // hidden, the first rent is forced to 0 rather than taken from the pricing.
            detailTarif.MontantPremierLoyer = doitAfficherDepotEtPremierLoyer == false ? 0 : tarif.EcheancierApparent.Paliers[0].ValeurMensuelAvecPrestation;
            detailTarif.MontantFinance = tarif.MontantAFinancerTTC;
            // A missing duration shows as 0 months.
            detailTarif.DureeFinancement = tarif.Duree.HasValue ? tarif.Duree.Value : 0;
            // A null financing product and a null commercial product both give null, not an empty
            // string.
            detailTarif.ProduitCommercial = tarif.ProduitFinancement == null ? null : tarif.ProduitFinancement.ProduitCommercial == null ? null : tarif.ProduitFinancement.ProduitCommercial.Libelle;

            ITypeUsage typeUsage;
            // The usage label and the purchase price are filled together, and only when the asset
            // exists and its usage code is known. An unknown usage code therefore also leaves the
            // purchase price unset.
            if (tarif.Bien != null && ReferentielRepository.TypesUsage.TryGet(tarif.Bien.CodeUsageBien, out typeUsage))
            {
                detailTarif.UsageDuBien = typeUsage.Libelle;
                detailTarif.MontantPrixAchat = tarif.Bien.PrixAchatTTC;
            }

            //IHM Notifier EKIP
            detailTarif.EstScrivener = tarif.IsScrivener ? GlobalResources.Oui : GlobalResources.Non;
            //FIN IHM Notifier EKIP

            var financementModel = new FinancementModel
            {
                Duree = tarif.GetDureeTotale(),
                MontantAFinancerTTC = tarif.MontantAFinancerTTC,
                MontantFraisNonTaxes = tarif.FraisNonTaxes ?? 0.0,
                PrixAchat = tarif.Bien.PrixAchatTTC,
                MontantResprise = tarif.EngagementDeReprise == null ? 0.0 : tarif.EngagementDeReprise.MontantEngagement ?? 0.0,
                KilometrageReprise = tarif.EngagementDeReprise != null ? tarif.EngagementDeReprise.KilometrageReprise ?? 0 : 0,
                PossedeUneReprise = hasReprise,
                DoirAfficherOptionAchat = doitAfficherOptionAchat,
                MontantOptionAchat = tarif.MontantOptionAchat ?? 0.0,
                ReferenceVehicule = tarif.Bien.CodeReferenceExterne
            };
            // The financing constructor above turns nullable amounts into 0.0 or 0 (untaxed fees,
            // buy-back amount and mileage, option amount). The ratios computed next therefore
            // start from non-null amounts.
            detailTarif.Financement = financementModel;
            // The buy-back rate is a percentage of the asset's purchase price including tax. A
            // 6000 buy-back on a 30000 price gives (6000 / 30000) * 100 = 20.
            detailTarif.Financement.TauxReprise = (detailTarif.Financement.MontantResprise / tarif.Bien.PrixAchatTTC) * 100;
            // The option rate uses the same base. An option of 1500 on a 30000 price gives 5.
            detailTarif.Financement.TauxOptionAchat = (detailTarif.Financement.MontantOptionAchat / tarif.Bien.PrixAchatTTC) * 100;

            // Brand and model labels are joined by one space, with a missing part left empty. A
            // brand without a model gives "Brand " with a trailing space.
            detailTarif.Financement.BienFinance = $"{(tarif.Bien.Marque != null ? tarif.Bien.Marque.Libelle : string.Empty)} {(tarif.Bien.Modele != null ? tarif.Bien.Modele.Libelle : string.Empty)}";

            if (tarif.Bien != null)
            {
                // The nature label is set only when the asset has a nature.
                if (tarif.Bien.Nature != null)
                    detailTarif.Financement.NatureBien = tarif.Bien.Nature.Libelle;

                // Used means EtatNeuf is false. The used branch fills the state label, odometer
                // and first-registration date. The new branch resets the odometer to 0 and the
                // date to null.
                detailTarif.Financement.EstOccasion = tarif.Bien.EtatNeuf == false;
                if (detailTarif.Financement.EstOccasion)
                {
                    detailTarif.Financement.EtatVehicule = ReferentielRepository.EtatsVehicule.Occassion.Libelle;
                    // The odometer is read only from motorised-vehicle assets. Other asset types
                    // leave it unset even when used.
                    if (tarif.Bien is BienVehiculeMotorise bienVehiculeMotorise)
                        detailTarif.Financement.KilometrageCompteur = bienVehiculeMotorise.KilometrageCompteur;
                    detailTarif.Financement.DateMiseEnCirculation = tarif.Bien.DateMiseEnCirculation;
                }
                else
                {
                    detailTarif.Financement.EtatVehicule = ReferentielRepository.EtatsVehicule.Neuf.Libelle;
                    detailTarif.Financement.KilometrageCompteur = 0;
                    detailTarif.Financement.DateMiseEnCirculation = null;
                }
            }

            // A fresh comment model is always created, so the seller and agency comments below are
            // set even when there is no seller.
            detailTarif.Commentaire = new CommentaireModel();

            if (tarif.VendeurEKIP != null)
            {
                // A missing nested seller record gives an empty mobile number, which also drops
                // the phone part from the label.
                var telPortable = tarif.VendeurEKIP.VendeurEKIP?.TelPortable ?? string.Empty;
                detailTarif.Commentaire.TelephoneVendeur = telPortable;
                detailTarif.Commentaire.NomVendeur = tarif.VendeurEKIP.Nom;
                detailTarif.Commentaire.PrenomVendeur = tarif.VendeurEKIP.Prenom;
                // The label is the first name followed by each non-empty part, each with one
                // leading space. First name "P", surname "N", no maiden name and mobile "T" give
                // "P N Tél T".
                detailTarif.Commentaire.LibelleVendeur = $"{tarif.VendeurEKIP.Prenom}{(string.IsNullOrEmpty(tarif.VendeurEKIP.Nom) ? "" : " " + tarif.VendeurEKIP.Nom )}{(string.IsNullOrEmpty(tarif.VendeurEKIP.NomJeuneFille) ? "" : " " +  tarif.VendeurEKIP.NomJeuneFille)}{(string.IsNullOrEmpty(telPortable) ? "" : " Tél " + telPortable)}";
            }
            // The seller block is visible only when the label is non-empty. With no seller, the
            // label keeps the value the new CommentaireModel starts with.
            detailTarif.Commentaire.DoitAfficherVendeur = string.IsNullOrEmpty(detailTarif.Commentaire.LibelleVendeur) == false;

            // IHM Notifier EKIP
            detailTarif.Commentaire.CommentaireVendeur = tarif.Commentaire;
            // The agency comment comes from the decision comment, and the seller comment from the
            // pricing comment.
            detailTarif.Commentaire.CommentaireAgence = tarif.CommentaireDecision;
            // FIN IHM Notifier EKIP

            #region Paliers

            detailTarif.ListPalier = tarif.EcheancierApparent.Paliers.OrderBy(x => x.NumeroOrdre).Select(p => new PalierModel()
            {
                Occurence = p.NombreMois,
                Periodicite = ReferentielRepository.ProduitFinancierContainer.EstCredit(tarif.ProduitFinancement.TypeFinancement.ProduitFinancier) ? GlobalResources.Echeances : GlobalResources.Loyers,
                MontantAvecPrestationTTC = p.ValeurMensuelAvecPrestation
            }).ToList();
            #endregion

            #region Prestations
            // Services are gathered from every party and from the asset. GetPrestationModel groups
            // and counts them.
            detailTarif.ListPrestation = GetPrestationModel(tarif);
            #endregion

            #region Tiers
            // The party list is rebuilt in a fixed order: holder, co-holder, guarantor. A party
            // that is missing or has no Tiers is skipped.
            detailTarif.ListTiers = new List<TiersModel>();

            var titulaireContratModel = TiersTarificationBoToTiersModel(tarif.Contractant, tarif);
            // This flag stays false when no holder model is built, and that hides the co-holder
            // and guarantor bank details.
            bool titulaireEstLeDebiteur = false;
            // The holder model exists only when tarif.Contractant and its Tiers are set, so both
            // are present for the type checks. Traced: a company holder gives false; a
            // non-salaried natural person gives false when the asset's UsagePro has a value and
            // true when it is unset; any other non-company type gives true.
            if (titulaireContratModel != null)
            {
                // On affiche les infos Rib dans le détail du contractant uniquement
                // si celui-ci est une personne physique et que ce n'est pas le débiteur de l'affaire
                titulaireEstLeDebiteur = !ReferentielRepository.TypesTiers.EstEntreprise(tarif.Contractant.Tiers.CodeTypeTiers) &&
                                         (!ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(tarif.Contractant.Tiers.CodeTypeTiers) ||
                                          tarif.Bien.UsagePro.HasValue == false);

                titulaireContratModel.Role = ReferentielRepository.RolesTiers.Contractant.Libelle;
                titulaireContratModel.EstContractant = true;
                // The holder's bank details are formatted whatever the flag. DoitAfficherRib then
                // depends only on whether the formatted text is empty, which happens when the
                // party has no RIB object.
                titulaireContratModel.Rib = formatRibAvecPayeur(tarif.Contractant);
                titulaireContratModel.DoitAfficherRib = titulaireContratModel.Rib != string.Empty;
                detailTarif.ListTiers.Add(titulaireContratModel);
            }

            var coContractantModel = TiersTarificationBoToTiersModel(tarif.CoContractant, tarif);
            if (coContractantModel != null)
            {
                coContractantModel.Role = ReferentielRepository.RolesTiers.CoContractant.Libelle;
                // On affiche les infos Rib dans le détail du contractant uniquement
                // si celui-ci est une personne physique et que ce n'est pas le débiteur de l'affaire
                if (titulaireEstLeDebiteur)
                {
                    coContractantModel.Rib = formatRibAvecPayeur(tarif.CoContractant);
                    coContractantModel.DoitAfficherRib = coContractantModel.Rib != string.Empty;
                }

                detailTarif.ListTiers.Add(coContractantModel);
            }

            var cautionModel = TiersTarificationBoToTiersModel(tarif.Caution, tarif);
            if (cautionModel != null)
            {
                cautionModel.Role = ReferentielRepository.RolesTiers.Caution.Libelle;
                // On affiche les infos Rib dans le détail du contractant uniquement
                // si celui-ci est une personne physique et que ce n'est pas le débiteur de l'affaire
                if (titulaireEstLeDebiteur)
                {
                    cautionModel.Rib = formatRibAvecPayeur(tarif.Caution);
                    cautionModel.DoitAfficherRib = cautionModel.Rib != string.Empty;
                }

                detailTarif.ListTiers.Add(cautionModel);
            }

            #endregion

            // The raw network code is copied. It also drives the supplier override further down.
            detailTarif.Reseau = tarif.CodeReseau;

            // A manager model is always created. With no manager, its fields stay at their
            // defaults.
            detailTarif.Gestionnaire = new GestionnaireModel();

            var gestionnaire = tarif.Gestionnaire;

            if (gestionnaire != null)
            {
                detailTarif.Gestionnaire.Login = gestionnaire.Login;
                detailTarif.Gestionnaire.Nom = gestionnaire.Nom;
                detailTarif.Gestionnaire.Prenom = gestionnaire.Prenom;
                // A manager counts as present only by a non-empty login, even when names are
                // filled.
                detailTarif.Gestionnaire.AGestionnaire = !string.IsNullOrEmpty(gestionnaire.Login);
            }

            // Récupération epuration CNIL
            detailTarif.PeutAfficherEpurationCNIL = TelefiContext.AUtilisateurEnCours &&
                                                    !TelefiContext.UtilisateurEnCours.IsExterne;

            // Purge and transfer dates come straight from the pricing. The transfer detail is
            // prefixed with the result code and a space when a code exists: code "C" and detail
            // "D" give "C D". Without a code, only the detail is shown.
            detailTarif.EpurationCNIL = new EpurationCNILModel
            {
                CodeRG = tarif.CodeRegleCiblage,
                DateDeclenchement = tarif.DateMajCiblage,
                DateEpurationAutomatique = tarif.DatePrevueEpuration,
                DateInformation = tarif.DatePrevueInfoAgence,
                DateTransfert = tarif.DateTransfertEkip,
                DateTransfertAutomatique = tarif.DatePrevueTransfertEkip,
                DetailTransfertEkip = string.IsNullOrEmpty(tarif.CodeResultatTransfert) ? tarif.DetailTransfertEkip : tarif.CodeResultatTransfert + " " + tarif.DetailTransfertEkip
            };

            // Supplier fields are copied only when the supplier's tiers has a non-empty company
            // name. Its CodeConcession is used as the supplier code.
            if (tarif.Fournisseur != null && tarif.Fournisseur.Tiers != null && !string.IsNullOrEmpty(tarif.Fournisseur.Tiers.RaisonSociale1))
            {
                detailTarif.RaisonSocialeFournisseur = tarif.Fournisseur.Tiers.RaisonSociale1;
                detailTarif.CodeTiersFournisseur = tarif.Fournisseur.Tiers.CodeConcession;
            }

            // This runs after the block above. For network "SMT", the configured code and the name
            // fetched from the business service replace any supplier copied from the pricing.
            if (tarif.CodeReseau == "SMT")
            {
                detailTarif.CodeTiersFournisseur = ReferentielRepository.ParametreContainer.CodeFournisseurSmart.Value;
                // Remote lookup made on every build for this network. The returned supplier is
                // read without a null check.
                Fournisseur fournisseur = _serviceMetierTelefi.PortefeuilleGetFournisseur(detailTarif.CodeTiersFournisseur);
                detailTarif.RaisonSocialeFournisseur = fournisseur.RaisonSociale1;
            }

            // A null history from the service becomes an empty list, so the ordering below always
            // has a source.
            var listStatutHisto = ServiceDecision.DecisionFindAllStatutHistoByIdTarif(tarif.IdTarification) ?? new List<StatutHisto>();

            // Statuses are listed newest first by creation date, each one converted with
            // ToStatutHistoModel into the bindable collection.
            detailTarif.StatutsHisto = listStatutHisto.OrderByDescending(e => e.DateCreation).ToBindableCollection<StatutHisto, StatutHistoModel>(s => s.ToStatutHistoModel());

            //Notifier Ekip
            detailTarif.CodeProvenance = tarif.CodeProvenance;
            // The event history needs a current user enabled for event notification and a
            // provenance of "OTEA" or "OTEV". Otherwise no call is made and EvenementsHisto keeps
            // its default.
            detailTarif.PeutAfficherHistoriqueEvenement = TelefiContext.AUtilisateurEnCours && TelefiContext.UtilisateurEnCours.IsActif_NotifierEvenement && (detailTarif.CodeProvenance == "OTEA" || detailTarif.CodeProvenance == "OTEV");
            if (detailTarif.PeutAfficherHistoriqueEvenement)
            {
                var listeEvenmentHisto = ServiceDecision.DecisionGetHistoriqueEvenement(tarif.IdTarification).ToList() ?? new List<EvenementHisto>();
                // Events are listed newest first by Date.
                detailTarif.EvenementsHisto = listeEvenmentHisto.OrderByDescending(e => e.Date).ToBindableCollection<EvenementHisto, EvenementHistoModel>(e => e.ToEvenementHistoModel());
            }

            // Gestion Prix Catalogue TTC
            if (tarif.Bien.EtatNeuf && ReferentielRepository.Marches.EstAutomobile(tarif.CodeMarche))
            {
                // The catalogue price is shown only for a new asset in an automobile market, and a
                // missing public price shows 0.0. For used assets or other markets the flag keeps
                // its default.
                detailTarif.Financement.PeutAfficherPrixCatalogueTTC = true;
                detailTarif.Financement.PrixCatalogueTTC = tarif.Bien.PrixPublicTTC ?? 0.0;
            }

            // The model is fully built here. The base class receives it through this override.
            return detailTarif;
        }

        #endregion

        #region Méthodes Privées

        /// <summary>
        /// Formate le RIB en l'accompagnant de la mention payeur si le tiers est payeur.
        /// </summary>
        /// <param name="tiersBO">Le tiers de la tarification.</param>
        /// <returns>Le RIB formaté, ou une chaîne vide si le tiers n'a pas de RIB.</returns>
        private static string formatRibAvecPayeur(TiersTarification tiersBO)
        {
            // The result starts empty, so a party without a RIB object yields "", which callers
            // treat as "hide bank details".
            string rib = string.Empty;

            // tiersBO.Tiers is read unguarded. Callers pass only parties whose TiersModel was
            // built, and building one requires Tiers.
            var coordonneesBancaires = tiersBO.Tiers.RIB;
            if (coordonneesBancaires != null)
            {
                // The four parts are joined by single spaces, with missing parts left empty. Bank
                // "B", branch "G", account "A" and an empty key give "B G A " with a trailing
                // space. A RIB whose four parts are all empty gives three spaces, which is not
                // string.Empty.
                rib = $"{(string.IsNullOrEmpty(coordonneesBancaires.CodeBanque) ? string.Empty : coordonneesBancaires.CodeBanque)} {(string.IsNullOrEmpty(coordonneesBancaires.CodeGuichet) ? string.Empty : coordonneesBancaires.CodeGuichet)} {(string.IsNullOrEmpty(coordonneesBancaires.NumCompte) ? string.Empty : coordonneesBancaires.NumCompte)} {(string.IsNullOrEmpty(coordonneesBancaires.CleRIB) ? string.Empty : coordonneesBancaires.CleRIB)}";
                if (tiersBO.IsPayeur)
                {
                    // TrimEnd first drops trailing spaces, so the payer mention sits one space
                    // after the last present part: "B G A" plus the Payeur resource text.
                    rib = $"{rib.TrimEnd()} {DecisionMainResource.Payeur}";
                }
            }
            return rib;
        }

        /// <summary>
        /// Retourne la liste des prestations.
        /// </summary>
        /// <param name="tarif">Le tarif.</param>
        private static List<PrestationModel> GetPrestationModel(Tarif tarif)
        {
            // Holds the display lines returned. Party lines come first and asset lines are
            // appended after them.
            var listePrestationTarif = new List<PrestationModel>();

            var listPrestaTelefi = new List<PrestaTelefi>();

            // The holder's list is read with tarif.Contractant unguarded. The co-holder, guarantor
            // and insured person are null-checked.
            if (tarif.Contractant.ListPrestation != null)
            {
                foreach (var item in tarif.Contractant.ListPrestation)
                {
                    listPrestaTelefi.Add(item);
                }
            }
            if (tarif.CoContractant != null && tarif.CoContractant.ListPrestation != null)
            {
                foreach (var item in tarif.CoContractant.ListPrestation)
                {
                    listPrestaTelefi.Add(item);
                }
            }

            if (tarif.Caution != null && tarif.Caution.ListPrestation != null)
            {
                foreach (var item in tarif.Caution.ListPrestation)
                {
                    listPrestaTelefi.Add(item);
                }
            }

            if (tarif.PersonnePhysiqueAssuree != null && tarif.PersonnePhysiqueAssuree.ListPrestation != null)
            {
                foreach (var item in tarif.PersonnePhysiqueAssuree.ListPrestation)
                {
                    listPrestaTelefi.Add(item);
                }
            }

            // Services are sorted by service code before grouping, so the lines follow code
            // order. Before sorting, they are collected in this order:
            // holder, co-holder, guarantor, insured person.
            listPrestaTelefi = listPrestaTelefi.OrderBy(x => x.Prestation?.CodePrestation).ToList();

            // Only main services are kept, meaning those with no parent code. They are grouped by
            // service code. Each group becomes one line, "label (count)"; for example, three main
            // services sharing one code give "Label (3)".
            var groupPrepoUnique = listPrestaTelefi
                .Where(x => String.IsNullOrEmpty(x.CodePrestationPrincipale) && x.Prestation != null)
                .GroupBy(x => x.Prestation.CodePrestation)
                .Select(grp => new Tuple<string, int>(grp.Select(x => x.Prestation.LibelleCommercial).Distinct().FirstOrDefault(),
                    grp.Select(x => x.CodePrestationPrincipale).Count()))
                .ToList();
            // Each group becomes one line in service-code order. The label is the group's first
            // distinct commercial label.
            foreach (var libelleEtNombre in groupPrepoUnique)
            {
                listePrestationTarif.Add(new PrestationModel()
                {
                    LibellePrestation = $"{libelleEtNombre.Item1} ({libelleEtNombre.Item2.ToString()})"
                });
            }

            // Asset services are neither grouped nor counted. Each main one, meaning one with no
            // parent code, adds its short commercial label in the asset's own order. A repeated
            // code therefore appears twice, and item.Prestation is read without a null check.
            if (tarif.Bien.ListPrestation != null && tarif.Bien.ListPrestation.Count > 0)
            {
                foreach (var item in tarif.Bien.ListPrestation)
                {
                    if (String.IsNullOrEmpty(item.CodePrestationPrincipale))
                    {
                        listePrestationTarif.Add(new PrestationModel()
                        {
                            LibellePrestation = item.Prestation.LibelleCourtCommercial
                        });
                    }
                }
            }

            return listePrestationTarif;
        }

        /// <summary>
        /// Turns one pricing party into a display model, or returns null when the party or its
        /// Tiers is missing; callers use null to skip the party. Non-company parties are cast to
        /// TiersParticulier, and TiersPPNS ones additionally to TiersPPNS, so a Tiers of any other
        /// type fails the cast.
        /// </summary>
        private TiersModel TiersTarificationBoToTiersModel(TiersTarification tiers, Tarif tarif)
        {
            if (tiers != null && tiers.Tiers != null)
            {
                // These two type tests choose between the natural-person branch and the company
                // branch, and set the PPNS details.
                var isEntreprise = tiers.Tiers is TiersEntreprise;
                var isPPNS = tiers.Tiers is TiersPPNS;
                var tiersModel = new TiersModel()
                {
                    Telephone1 = tiers?.Tiers.NumTelephoneFixe,
                    Telephone2 = tiers?.Tiers.NumTelephonePortable,
                    Email = tiers?.Tiers.AdresseEmail,
                    EstUneEntreprise = isEntreprise
                };

                if (tiers.Tiers.RIB != null)
                {
                    // The IBAN block is shown whenever a RIB object exists, even when BIC and IBAN
                    // are both empty.
                    tiersModel.DoitAfficherIban = true;

                    if (string.IsNullOrEmpty(tiers.Tiers.RIB.Bic) == false ||
                        string.IsNullOrEmpty(tiers.Tiers.RIB.Iban) == false)
                    {
                        // The text is "BIC - IBAN", with the IBAN passed through
                        // FormatAffichageIbanStandard. When only the IBAN is present, the text
                        // starts with " - ".
                        tiersModel.Iban = $"{tiers.Tiers.RIB.Bic} - {string.Format(new FormatAffichageIbanStandard(), "{0}", tiers.Tiers.RIB.Iban)}";
                    }

                    // Mandate text needs at least one mandate whose CodeTiers matches this party,
                    // so First() below always finds an element.
                    if (tarif != null
                        && tarif.ListMandats != null
                        && tarif.ListMandats.Count > 0
                        && tarif.ListMandats.FirstOrDefault() != null
                        && tarif.ListMandats.Any(m => m.CodeTiers == tiers.Tiers.CodeTiers))
                    {
                        // The most recent mandate for this party is chosen by creation date. Its
                        // most recent history entry then gives the status shown.
                        var lastMandat = tarif.ListMandats.Where(m => m.CodeTiers == tiers.Tiers.CodeTiers).OrderByDescending(m => m.DateCreation).First();
                        // A mandate without history gives null here, and then only the RUM is
                        // shown.
                        var lastMandatHisto = lastMandat.ListMandatsHisto != null ? lastMandat.ListMandatsHisto.OrderByDescending(mh => mh.DateCreation).FirstOrDefault() : null;
                        var rum = new StringBuilder();
                        rum.Append(lastMandat.NoRum);
                        // The text is built as "<RUM> <status verb> <date> par <login> (<status
                        // code>)". Only the RUM is shown when the mandate has no creation date or
                        // no history entry. An unknown status adds no verb, so the date follows the
                        // RUM directly.
                        if (lastMandat.DateCreation.HasValue && lastMandatHisto != null)
                        {
                            // The first matching status wins, checked in this order: cancelled,
                            // terminated, in study (worded "créé"), in operation.
                            if (ReferentielRepository.StatutsMandat.EstAnnule(lastMandatHisto.CodeStatut))
                            {
                                rum.Append(" annulé le ");
                            }
                            else if (ReferentielRepository.StatutsMandat.EstResilie(lastMandatHisto.CodeStatut))
                            {
                                rum.Append(" résilié le ");
                            }
                            else if (ReferentielRepository.StatutsMandat.EstEnEtude(lastMandatHisto.CodeStatut))
                            {
                                rum.Append(" créé le ");
                            }
                            else if (ReferentielRepository.StatutsMandat.EstEnExploitation(lastMandatHisto.CodeStatut))
                            {
                                rum.Append(" en exploitation le ");
                            }
                            // The date comes from the history entry and is printed in the current
                            // culture's short date format.
                            rum.Append(lastMandatHisto.DateCreation.Value.ToShortDateString());
                            rum.Append(" par ");
                            rum.Append(lastMandatHisto.CodeLoginCreation);
                            rum.Append(" (");
                            rum.Append(lastMandatHisto.CodeStatut);
                            rum.Append(")");
                            // In operation, ", signé le" is added with the same date and login
                            // again: "<RUM> en exploitation le <d> par <login> (<code>), signé le
                            // <d> par <login>".
                            if (ReferentielRepository.StatutsMandat.EstEnExploitation(lastMandatHisto.CodeStatut))
                            {
                                rum.Append(", signé le ");
                                rum.Append(lastMandatHisto.DateCreation.Value.ToShortDateString());
                                rum.Append(" par ");
                                rum.Append(lastMandatHisto.CodeLoginCreation);

                            }
                        }

                        // Rum is set only in this branch. Parties without a matching mandate keep
                        // the model default.
                        tiersModel.Rum = rum.ToString();
                    }
                }

                // The address is "number line1 line2" and the city is "postal code commune".
                // Absent parts leave blanks between the spaces.
                if (tiers.Tiers.AdresseTiers != null)
                {
                    tiersModel.Adresse = $"{tiers.Tiers.AdresseTiers.NumeroRue} {tiers.Tiers.AdresseTiers.Adresse1} {tiers.Tiers.AdresseTiers.Adresse2}";
                    tiersModel.Ville = $"{tiers.Tiers.AdresseTiers.CodePostal} {tiers.Tiers.AdresseTiers.LibelleCommune}";
                }

                // Natural-person branch, covering individuals and non-salaried persons.
                if (!isEntreprise)
                {
                    var tiersPP = (TiersParticulier)tiers.Tiers;
                    tiersModel.QuestionnaireDeSanteRequis = tiersPP.QuestionnaireDeSanteRequis;

                    // "Oui" is shown only for true; both null and false give "Non".
                    tiersModel.QuestionnaireDeSanteRequisLibelle = (!tiersModel.QuestionnaireDeSanteRequis.HasValue ||
                                                                    (tiersModel.QuestionnaireDeSanteRequis.HasValue && !tiersModel.QuestionnaireDeSanteRequis.Value))
                        ? DetailTarificationResource.Non :
                        DetailTarificationResource.Oui;

                    if (tiersPP.QuestionnaireDeSanteRequis.GetValueOrDefault())
                    {
                        // When the questionnaire is required, the motif labels are joined with ",
                        // " and inserted into the QsObligatoire text.
                        tiersModel.QuestionnaireDeSanteMotifsLibelle = string.Format(DetailTarificationResource.QsObligatoire, String.Join(", ", tiers.LibelleMotifs.Select(x => x)));
                    }

                    var libelleCivilite = string.Empty;

                    ICivilite civilite;
                    // An unknown civility leaves an empty prefix and leaves EstMadame and
                    // NomJeuneFille unset.
                    if (ReferentielRepository.Civilites.TryGet(tiersPP.Civilite, out civilite))
                    {
                        libelleCivilite = civilite.Libelle;
                        tiersModel.EstMadame = ReferentielRepository.Civilites.EstMadame(civilite);
                        tiersModel.NomJeuneFille = tiersPP.NomJeuneFille;
                    }

                    // The text is "civility surname first name". With no civility it starts with a
                    // space.
                    tiersModel.LibelleTiersPersonnePhysique = $"{libelleCivilite} {tiersPP.Nom} {tiersPP.Prenom}";

                    //Info perso
                    tiersModel.DateNaissance = tiersPP.DateNaissance;
                    IPays paysResidence;
                    // The fiscal residence label and code are set together, and only when the ISO
                    // code is known.
                    if (ReferentielRepository.Pays.TryGetPaysByCodeIso(tiersPP.CodePaysResidenceFiscale, out paysResidence))
                    {
                        tiersModel.PaysResidenceFiscale = paysResidence.Libelle;
                        tiersModel.CodePaysResidenceFiscale = tiersPP.CodePaysResidenceFiscale;
                    }

                    IPays paysNaissance;
                    if (ReferentielRepository.Pays.TryGetPaysByCodeIso(tiersPP.CodePaysNaissance, out paysNaissance))
                    {
                        // Born in France gives "commune (postal code)". Born abroad gives the
                        // country label. An unknown country leaves the birthplace unset.
                        if (paysNaissance.EstFrance())
                        {
                            tiersModel.LieuNaissance = $"{tiersPP.CommuneNaissance} ({tiersPP.CodePostalNaissance})";
                        }
                        else
                        {
                            tiersModel.LieuNaissance = paysNaissance.Libelle;
                        }
                    }

                    ISituationFamiliale situationFam;
                    // The success flag of TryGet is ignored. The label is empty when the lookup
                    // leaves the out value null.
                    ReferentielRepository.SituationFamiliales.TryGet(tiersPP.CodeSituationFamiliale, out situationFam);
                    tiersModel.SituationFamiliale = situationFam == null ? string.Empty : situationFam.Libelle;

                    // A missing child count shows as 0.
                    tiersModel.EnfantCharge = tiersPP.NbEnfant.GetValueOrDefault(0);

                    // Employeur
                    ISituationImmobiliere situationImmo;
                    if (tiersPP.Employeur != null)
                    {
                        IContratTravail contratTravail;
                        // The contract label gates the rest: profession, sector, employer and
                        // company name are filled only when the contract code is known.
                        if (ReferentielRepository.ContratTravails.TryGet(tiersPP.Employeur.CodeContrat, out contratTravail))
                        {

                            tiersModel.Contrat = contratTravail.Libelle;
                            IProfession profession;
                            if (ReferentielRepository.Professions.TryGet(tiersPP.Employeur.CodeProfession, out profession))
                            {
                                tiersModel.Profession = profession.Libelle;
                            }

                            ISecteur secteurActivite;
                            if (ReferentielRepository.SecteursActivite.TryGet(tiersPP.Employeur.CodeSecteur, out secteurActivite))
                            {
                                tiersModel.Secteur = secteurActivite.Libelle;
                            }

                            tiersModel.Employeur = tiersPP.Employeur.RaisonSociale;
                            tiersModel.RaisonSociale = tiersPP.Employeur.RaisonSociale;
                        }
                        // The activity start date is set from the employer's start date, only for
                        // artisan or liberal-profession subtypes.
                        if (ReferentielRepository.SousTypesTiers.EstArtisan(tiers.Tiers.CodeSousTypeTiers) ||
                            ReferentielRepository.SousTypesTiers.EstProfessionLiberale(tiers.Tiers.CodeSousTypeTiers))
                        {
                            tiersModel.DateDebutActivite = tiersPP.Employeur.DateDebutEmploi;
                        }

                        // EstParticulier is given CodeTypeTiers here, not the subtype code used
                        // just above.
                        if (ReferentielRepository.SousTypesTiers.EstParticulier(tiers.Tiers.CodeTypeTiers))
                        {
                            tiersModel.DateDebutSituationPro = tiersPP.Employeur.DateDebutEmploi;
                        }
                    }

                    // Situation Immo
                    if (tiersPP.AdresseTiers != null &&
                        ReferentielRepository.SituationImmobilieres.TryGet(tiersPP.AdresseTiers.CodeProprietaire, out situationImmo))
                    {
                        // Housing status and entry date are filled only when the address exists
                        // and the owner code is known.
                        tiersModel.SituationImmo = situationImmo.Libelle;
                        tiersModel.DateSituationImmo = tiersPP.AdresseTiers.DateEntreeLogement;
                    }

                    // MontantRevenusConjoint
                    tiersModel.RevenuMensuel = tiersPP.MontantRevenus != null ? (double?)tiersPP.MontantRevenus.MontantRevenuMensuel.GetValueOrDefault(0) : (double?)0;
                    // A missing income block gives 0. For example, a 2000 monthly income whose
                    // month count is null gives 2000 and, below, 12 months.
                    tiersModel.RevenuConjoint = tiersPP.MontantRevenusConjoint != null ? (double?)tiersPP.MontantRevenusConjoint.MontantRevenuMensuel.GetValueOrDefault(0) : (double?)0;

                    // A missing income block or month count defaults to 12 months, for both the
                    // party and the spouse.
                    tiersModel.NbMoisRevenuMensuel = tiersPP.MontantRevenus != null ? (double?)tiersPP.MontantRevenus.NbMoisRevenuMensuel.GetValueOrDefault(12) : (double?)12;
                    tiersModel.NbMoisRevenuConjoint = tiersPP.MontantRevenusConjoint != null ? (double?)tiersPP.MontantRevenusConjoint.NbMoisRevenuMensuel.GetValueOrDefault(12) : (double?)12;

                    // Charges
                    tiersModel.ChargesImmo = tiersPP.MontantChargesImmobilieres != null ? (double?)tiersPP.MontantChargesImmobilieres.MontantChargeMensuel : (double?)0;
                    // A missing charge block gives 0. Otherwise the monthly amount is copied as
                    // stored.
                    tiersModel.ChargeAutre = tiersPP.MontantChargesAutresCharges != null ? (double?)tiersPP.MontantChargesAutresCharges.MontantChargeMensuel : (double?)0;
                    tiersModel.ChargeCredit = tiersPP.MontantChargesAutresCredits != null ? (double?)tiersPP.MontantChargesAutresCredits.MontantChargeMensuel : (double?)0;

                    tiersModel.EstPPNS = isPPNS;

                    // For non-salaried persons, APE is shown as "code-label" and SIREN as "code
                    // complement".
                    if (isPPNS)
                    {
                        ICodeAPE codeApe;
                        if (ReferentielRepository.CodesAPE.TryGet(((TiersPPNS)tiers.Tiers).CodeAPE, out codeApe))
                        {
                            tiersModel.APE = $"{codeApe.Code}-{codeApe.Libelle}";
                        }

                        var ppns = (TiersPPNS)tiersPP;
                        tiersModel.SIREN = $"{ppns.CodeSIREN} {ppns.ComplementSIREN}";
                        IPays paysResidencePPns;
                        // The registration country, when its ISO code is known, replaces the
                        // fiscal residence set earlier in this branch.
                        if (ReferentielRepository.Pays.TryGetPaysByCodeIso(ppns.CodePaysImmatriculation, out paysResidencePPns))
                        {
                            tiersModel.PaysResidenceFiscale = paysResidencePPns.Libelle;
                            tiersModel.CodePaysResidenceFiscale = ppns.CodePaysImmatriculation;
                        }
                    }
                }
                else if (isEntreprise)
                {
                    // Reached for every company party, since all others took the branch above.
                    var entreprise = tiers.Tiers as TiersEntreprise;
                    tiersModel.DateCreation = entreprise.DateCreationEntreprise;
                    tiersModel.RaisonSociale = entreprise.RaisonSociale;
                    tiersModel.SIREN = $"{entreprise.CodeSIREN} {entreprise.ComplementSIREN}";

                    IFormeJuridique formeJuridique;
                    if (ReferentielRepository.FormeJuridiques.TryGet(entreprise.FormeJuridique, out formeJuridique))
                    {
                        tiersModel.FormeJuridique = formeJuridique.Libelle;
                    }

                    ICodeAPE codeApe;
                    if (ReferentielRepository.CodesAPE.TryGet(entreprise.CodeAPE, out codeApe))
                    {
                        tiersModel.APE = $"{codeApe.Code}-{codeApe.Libelle}";
                    }

                    // Dirigeant is read without a null check, so company parties must have one.
                    var dirigeant = entreprise.Dirigeant;
                    if (dirigeant.AdresseTiers != null)
                    {
                        tiersModel.AdresseDirigeant = $"{dirigeant.AdresseTiers.NumeroRue} {dirigeant.AdresseTiers.Adresse1} {dirigeant.AdresseTiers.Adresse2}";
                        tiersModel.VilleDirigeant = $"{dirigeant.AdresseTiers.CodePostal} {dirigeant.AdresseTiers.LibelleCommune}";
                    }

                    tiersModel.DateNaissanceDirigeant = dirigeant.DateNaissance;

                    IPays paysNaissance;
                    if (ReferentielRepository.Pays.TryGetPaysByCodeIso(dirigeant.CodePaysNaissance, out paysNaissance))
                    {
                        if (paysNaissance.EstFrance())
                        {
                            tiersModel.LieuNaissanceDirigeant = $"{dirigeant.CommuneNaissance} ({dirigeant.CodePostalNaissance})";
                        }
                        else
                        {
                            tiersModel.LieuNaissanceDirigeant = paysNaissance.Libelle;
                        }
                    }

                    IPays paysResidence;
                    if (ReferentielRepository.Pays.TryGetPaysByCodeIso(entreprise.CodePaysImmatriculation, out paysResidence))
                    {
                        tiersModel.PaysResidenceFiscale = paysResidence.Libelle;
                        tiersModel.CodePaysResidenceFiscale = entreprise.CodePaysImmatriculation;
                    }

                    tiersModel.Telephone1Dirigeant = dirigeant.NumTelephoneFixe;
                    tiersModel.Telephone2Dirigeant = dirigeant.NumTelephonePortable;
                    tiersModel.EmailDirigeant = dirigeant.AdresseEmail;

                    // The civility is printed as the stored value, not resolved through the
                    // Civilites referential as it is for natural persons.
                    tiersModel.LibelleDirigeant = $"{dirigeant.Civilite} {dirigeant.Nom} {dirigeant.Prenom}";
                }
                return tiersModel;
            }

            // Null tells the caller to leave this party out of the list.
            return null;
        }

        #endregion

        #region Props

        /// <summary>
        /// Determine si le vendeur est un expert.
        /// </summary>
        public bool EstExpert
        {
            get
            {
                return _estExpert;
            }

            set
            {
                // The setter raises the notification every time, even when the value is unchanged.
                _estExpert = value;
                NotifyOfPropertyChange(() => EstExpert);
            }
        }

        #endregion
        /// <summary>
        /// This override is empty, so a change to a model property triggers no reaction in this
        /// view model.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
