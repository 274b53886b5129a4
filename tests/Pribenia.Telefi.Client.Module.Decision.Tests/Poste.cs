using System;
using System.Collections.Generic;
using System.Linq;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Portefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.Tests
{
    /// <summary>
    /// Un poste du module de décision : le conteneur monté comme au démarrage (découverte des composants des assemblys
    /// du répertoire), avec en doublures les services des autres parties, enregistrés d'abord. Le serveur métier est une
    /// doublure qui garde ce que le poste lui envoie sur le dossier (décisions, enquêtes, commentaire agence,
    /// bénéficiaires effectifs) et le rend tel qu'il l'a gardé : le serveur de remplacement (stubs/ServeurTelefi) ne
    /// sert pas encore la préconisation de la synthèse (PrecoComplete), que chaque écran du module lit.
    /// </summary>
    internal sealed class Poste : IDisposable
    {
        public const long IdDossier = 100000;

        private readonly WindsorContainer Conteneur = new WindsorContainer();

        public readonly Utilisateur Utilisateur = new Utilisateur { Login = "jdupont", Nom = "Dupont", Prenom = "Jean" };
        public readonly List<Enquete> EnquetesServeur = new List<Enquete>();
        public readonly List<BoDecision> DecisionsServeur = new List<BoDecision>();
        public BeneficiaireEffectif BeneficiairesServeur;
        public string CommentaireServeur = "Dossier complet";
        public string RefusServeur;

        public Poste()
        {
            Locateur = new AdapterWindsorContainerToServiceLocator(Conteneur);
            ServiceLocator.SetLocatorProvider(() => Locateur);
            Shell = Faux.De<IShellViewModel>();
            Serveur = Faux.De<IServiceMetierTelefi>(
                ("DecisionGetSyntheseDecision", a => new SyntheseDecision { Tarif = TarifServeur(), PrecoComplete = Preco(), Contractant = new List<ModeCreation>(), CoContractant = new List<ModeCreation>(), Caution = new List<ModeCreation>(), TarifDeLaJournee = new List<TarifListTiers>() }),
                ("DecisionGetListDecision", a => DecisionsServeur.Where(d => d.IdAffaire == (string)a[1]).ToList()),
                ("DecisionAjouterDecision", a => { DecisionsServeur.Add((BoDecision)a[1]); return null; }),
                ("MontageDossierGetChargementTarifBO", a => new TarifBOWrapper(TarifServeur(), Utilisateur)),
                ("PorteFeuilleGetActionsPossibles", a => new ActionsPossibles()),
                ("ConsoliderBeneficiaireEffectifDecision", a => new BeneficiaireEffectifRetourConsolidation { BeneficiaireEffectif = BeneficiairesServeur ?? BeneficiairesProposes() }),
                ("DecisionValiderBeneficiairesEffectifs", a => { BeneficiairesServeur = (BeneficiaireEffectif)a[1]; BeneficiairesServeur.EstValide = true; BeneficiairesServeur.TiersEntreprise = BeneficiairesServeur.TiersEntreprise ?? new TiersEntreprise(); return null; }),
                ("DecisionGetListEnquete", a => EnquetesServeur.Where(e => e.IdAffaire == (string)a[1]).ToList()),
                ("DecisionAjouterEnquete", a => { var e = (Enquete)a[1]; e.EnqueteAffaire = EnquetesServeur.Count + 1; EnquetesServeur.Add(e); return null; }),
                ("DecisionModifierCommentaireAgence", a =>
                {
                    if (RefusServeur != null) throw new BusinessException("ServiceTelefi", "ModifierCommentaireAgence", RefusServeur);
                    Verifie((long)a[1] == IdDossier);
                    CommentaireServeur = (string)a[2];
                    return null;
                }));
            var typeEnquete = Faux.De<ITypeEnquete>(Faux.R("Code", "TEL"), Faux.R("Libelle", "Enquête téléphonique"));
            var roles = Faux.De<IRoleTiersContainer>(Faux.R("Contractant", Faux.De<IRoleTiers>(Faux.R("Libelle", "Contractant"))));
            var typesDecision = Faux.De<ITypeDecisionContainer>(
                ("Get", a => (string)a[0] == Refus.Valeur ? Refus : null),
                ("EstRefusee", a => CodeDecision(a[0]) == Refus.Valeur));
            var referentiel = Faux.De<IReferentielRepository>(
                Faux.R("RolesTiers", roles),
                Faux.R("TypesDecision", typesDecision),
                Faux.R("TypesRefus", Faux.De<ITypeRefusContainer>(("Get", a => (string)a[0] == MotifRefus.Valeur ? MotifRefus : null), Faux.R("GetAll", new List<ITypeRefus> { MotifRefus }))),
                Faux.R("TypesEnquete", Faux.De<ITypeEnqueteContainer>(("Get", a => (string)a[0] == "TEL" ? typeEnquete : null), Faux.R("GetAll", new List<ITypeEnquete> { typeEnquete }))));
            var global = Faux.De<ITelefiGlobalContext>(Faux.R("AUtilisateurEnCours", true), Faux.R("UtilisateurEnCours", Utilisateur));

            Conteneur.Register(
                Component.For<IServiceLocator>().Instance(Locateur),
                Component.For<IServiceMetierTelefi>().Instance(Serveur),
                Component.For<IReferentielRepository>().Instance(referentiel),
                Component.For<ITelefiGlobalContext>().Instance(global),
                Component.For<IShellViewModel>().Instance(Shell),
                Component.For<IApplicationDateTime>().Instance(Faux.De<IApplicationDateTime>(Faux.R("Now", new DateTime(2026, 3, 10, 14, 0, 0)))),
                Component.For<ITelefiGeneralRescueProvider>().Instance(Faux.De<ITelefiGeneralRescueProvider>()),
                Component.For<IGestionAccordContext>().Instance(Faux.De<IGestionAccordContext>()),
                Component.For<IGestionDocContext>().Instance(Faux.De<IGestionDocContext>()),
                Component.For<IPortefeuilleContext>().Instance(Faux.De<IPortefeuilleContext>()),
                Component.For<IMontageDossierContext>().Instance(Faux.De<IMontageDossierContext>()));
            Conteneur.AddFacility<AutoDiscoverAndRegisterComponentsFacility>();
        }

        public readonly ITypeDecision Refus = Faux.De<ITypeDecision>(Faux.R("Valeur", "T3R"), Faux.R("Libelle", "Refus"));
        public readonly ITypeRefus MotifRefus = Faux.De<ITypeRefus>(Faux.R("Valeur", "R01"), Faux.R("Libelle", "Revenus insuffisants"));

        private static string CodeDecision(object type) => type is ITypeDecision t ? t.Valeur : type as string;

        public IServiceLocator Locateur { get; }

        public IShellViewModel Shell { get; }

        public IServiceMetierTelefi Serveur { get; }

        public DecisionService Decision => Conteneur.Resolve<DecisionService>();

        /// <summary>Le dossier tel que le serveur le garde.</summary>
        private Tarif TarifServeur()
        {
            var tarif = new Tarif
            {
                IdTarification = IdDossier,
                CommentaireDecision = CommentaireServeur,
                MontantAFinancerTTC = 15000,
                ListeAlertes = new List<TarificationAlerte>(),
                AffectationAffaire = new AffectationAffaire { CodeServiceGestion = "SRC" },
                ProduitFinancement = new ProduitFinancement { TypeFinancement = new TypeFinancement { ProduitFinancier = "CRED" } }
            };
            tarif.Contractant.Tiers = new TiersParticulier { Nom = "MARTIN", Prenom = "Claire" };
            tarif.Bien = new BienVehiculeMotorise
            {
                CodeEtatBien = "N",
                PrixAchatTTC = 20000,
                PrixAchatHT = 16666.67,
                Marque = new Marque { Code = "REN", Libelle = "Renault" },
                Modele = new Modele { Libelle = "Clio" }
            };
            tarif.Duree = 48;
            tarif.EcheancierApparent = new Echeancier { Paliers = new List<Palier> { new Palier { NumeroOrdre = 1, NombreMois = 48, ValeurMensuelAvecPrestation = 352.40 } } };
            return tarif;
        }

        /// <summary>Les bénéficiaires effectifs que la consolidation propose pour le client : un associé à valider.</summary>
        private static BeneficiaireEffectif BeneficiairesProposes()
        {
            return new BeneficiaireEffectif
            {
                Type = BeneficiaireEffectifTypeEnum.PersonnePhysiques,
                TiersEntreprise = new TiersEntreprise(),
                BeneficiaireEffectifPersonnePhysiques = new List<BeneficiaireEffectifPersonnePhysique>
                {
                    new BeneficiaireEffectifPersonnePhysique
                    {
                        Identification = new IdentificationBeneficiaireEffectifPersonnePhysique { Nom = "DURAND", Prenom = "Paul", DateNaissance = new DateTime(1970, 5, 2) },
                        PourcentageDetention = 60,
                        Source = BeneficiaireEffectifSourceEnum.Ellisphere,
                        Statut = BeneficiaireEffectifStatutEnum.Avalider
                    }
                }
            };
        }

        private static LecturePrecoComplete Preco()
        {
            return new LecturePrecoComplete
            {
                LibelleAgen = "Accord",
                ComplementPreconisation = new ComplementPreco { ResultatScore = "A" },
                TiersContractant = new TiersCote { TauxEndettement = "25" }
            };
        }

        /// <summary>Ouvre le dossier en décision, comme le portefeuille avant d'ouvrir un écran du module.</summary>
        public void OuvreDossier()
        {
            Decision.DemarreDecision(TarifServeur().GetTarifIdentifiant(Utilisateur));
        }

        /// <summary>L'écran tel que le shell l'ouvre : résolu, initialisé, activé.</summary>
        public T Ecran<T>() where T : class, IViewModel
        {
            var vm = Conteneur.Resolve<T>();
            vm.Initialize();
            vm.Activate();
            return vm;
        }

        public IEnumerable<string[]> ErreursAffichees()
        {
            return Faux.De(Shell).AppelsDe("GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations").Select(a => ((IEnumerable<string>)a[0])?.ToArray());
        }

        private static void Verifie(bool condition)
        {
            if (!condition) throw new InvalidOperationException("Appel inattendu du serveur");
        }

        public void Dispose() => Conteneur.Dispose();
    }
}
