using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Reflection;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.ConversionTarification;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBeneficiairesEffectifs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageEngagementReprise;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageGage;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMandat;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMarqueCommerciale;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageNote;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageQuestionnaireSante;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReferentielDemande;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReseau;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageServiceGestionnaire;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageSocieteGestion;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageTiersPayeur;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    /// <summary>
    /// Classe représentant l'orchestrateur de la tarification.
    /// Elle a pour but d'évaluer les différents aspects (financier,
    /// métier...) d'une demande de tarification afin de produire
    /// un résultat tarifaire complet.
    /// </summary>
    [InversionOfControlComponentAttribute(ComponentLifeCycle.Transient, ComponentServiceType.AllInterfaces)]
    public class OrchestrateurTarification : IOrchestrateurTarification
    {
      /// <summary>
      /// Logger.
      /// </summary>
      private static readonly ILog Logger =
          LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

      #region membres
      /// <summary>
      /// checkAndChange
      /// </summary>
      private readonly PropertyChangerCommonCheckAndChange CommonCheckAndChange;

      /// <summary>
      /// Fabrique du moteur financier contextProvider
      /// </summary>
      private readonly IMoteurFinancierContextProviderFactory _moteurFinancierContextProviderFactory;

      /// <summary>
      /// Service palier
      /// </summary>
      private readonly IPalierService _palierService;

      /// <summary>
      /// Convertisseur de données de et vers la demande de tarification.
      /// </summary>
      private readonly ConvertisseurTarification ConvertisseurTarification;

      /// <summary>
      /// Pilote du configurateur modèle.
      /// </summary>
      private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

      /// <summary>
      /// Pilote Engagement Reprise.
      /// </summary>
      private readonly PiloteEngagementReprise PiloteEngagementReprise;

      /// <summary>
      /// PiloteGage.
      /// </summary>
      private readonly PiloteGage PiloteGage;

      /// <summary>
      /// PiloteMandat
      /// </summary>
      private readonly PiloteMandat PiloteMandat;

      /// <summary>
      /// PiloteMarqueCommerciale.
      /// </summary>
      private readonly PiloteMarqueCommerciale PiloteMarqueCommerciale;

      /// <summary>
      /// PiloteMontantOptionAchat.
      /// </summary>
      private readonly PiloteMontantOptionAchat PiloteMontantOptionAchat;

      /// <summary>
      /// PiloteMoteurFinancier.
      /// </summary>
      private readonly PiloteMoteurFinancier PiloteMoteurFinancier;

      /// <summary>
      /// Pilote des notes.
      /// </summary>
      private readonly PiloteNote PiloteNote;

      /// <summary>
      /// Pilote des prestations.
      /// </summary>
      private readonly PilotePolitiquePrestation PilotePolitiquePrestation;

      /// <summary>
      /// Pilote des prix.
      /// </summary>
      private readonly PilotePolitiquePrix PilotePolitiquePrix;

      /// <summary>
      /// Classe pour notifier les changements de propriétés.
      /// </summary>
      private readonly PilotePropertiesChanged PilotePropertiesChanged;

      /// <summary>
      /// Pilote Questionnaire Sante.
      /// </summary>
      private readonly PiloteQuestionnaireSante PiloteQuestionnaireSante;

      /// <summary>
      /// Pilote Beneficiaires Effectifs.
      /// </summary>
      private readonly PiloteBeneficiairesEffectifs PiloteBeneficiairesEffectifs;

      /// <summary>
      /// PiloteReferentielDemande.
      /// </summary>
      private readonly PiloteReferentielDemande PiloteReferentielDemande;

      /// <summary>
      /// PiloteReglesMetiers.
      /// </summary>
      private readonly PiloteReglesMetiers PiloteReglesMetiers;

      /// <summary>
      /// PiloteReseau.
      /// </summary>
      private readonly PiloteReseau PiloteReseau;

      /// <summary>
      /// Pilote Societe Gestion.
      /// </summary>
      private readonly PiloteSocieteGestion PiloteSocieteGestion;

      /// <summary>
      /// Pilote Service Gestionnaire.
      /// </summary>
      private readonly PiloteServiceGestionnaire PiloteServiceGestionnaire;

      /// <summary>
      /// Pilote Tiers paeyur.
      /// </summary>
      private readonly PiloteTiersPayeur PiloteTiersPayeur;

      /// <summary>
      /// Pilote Ventilation Apport.
      /// </summary>
      private readonly PiloteVentilationApport PiloteVentilationApport;

      /// <summary>
      /// Référentiel des données.
      /// </summary>
      private readonly IReferentielRepository _referentielRepository;

      /// <summary>
      /// Service de calcul de la taxe.
      /// </summary>
      private readonly TaxeCalculateur TaxeCalculateur;
      #endregion membres

      #region propriétes

      /// <summary>
      /// Accesseur à la demande encapsulée.
      /// </summary>
      protected IDemande Demande { get; private set; }


      #endregion propriétes

      #region constructeurs

      /// <summary>
      /// Constructeur.
      /// </summary>
      /// <param name="convertisseurTarification">Le convertisseur de tarification.</param>
      /// <param name="piloteVentilationApport">Le <see cref="PiloteVentilationApport"/>.</param>
      /// <param name="piloteMoteurFinancier">Le pilote du moteur financier.</param>
      /// <param name="piloteMontantOptionAchat">Le pilote de montant d'option d'achat.</param>
      /// <param name="piloteNote">Le pilote des notes.</param>
      /// <param name="pilotePolitiquePrestation">Le pilote des politiques de prestations.</param>
      /// <param name="pilotePolitiquePrix">Le pilote des politiques de prix.</param>
      /// <param name="pilotePropertiesChanged">Le pilote de notifications de changement de propriétés.</param>
      /// <param name="piloteReferentielDemande">Le pilote du référentiel au sein de la demande.</param>
      /// <param name="piloteReglesMetiers">Le pilote des règles métiers.</param>
      /// <param name="piloteSocieteGestion">Le pilote des sociétés de gestions.</param>
      /// <param name="piloteServiceGestionnaire">Le pilote de gestion des services gestionnaires.</param>
      /// <param name="piloteReseau">Le pilote du réseau commercial.</param>
      /// <param name="piloteMarqueCommerciale">Le pilote des marques commerciales.</param>
      /// <param name="piloteTiersPayeur">Le pilote de gestion des tiers payeurs.</param>
      /// <param name="piloteEngagementReprise">Le pilote d'engagement de reprise.</param>
      /// <param name="piloteBienConfigurateurModele">Le pilote de la configuration du modèle.</param>
      /// <param name="piloteMandat">Le pilote des mandats.</param>
      /// <param name="piloteGage">Le pilote de gage.</param>
      /// <param name="piloteQuestionnaireSante">Le pilote de questionnaire de santé.</param>
      /// <param name="piloteBeneficiairesEffectifs">Le pilote de bénéficiaires effectifs.</param>
      /// <param name="referentielRepository">Le référentiel des données.</param>
      /// <param name="taxeCalculateur">Le service de calcul de la taxe.</param>
      /// <param name="commonCheckAndChange">Le service <see cref="PropertyChangerCommonCheckAndChange"/> encapsulant des opérations fréquemment utilisées.</param>
      /// <param name="moteurFinancierContextProviderFactory">Le service <see cref="IMoteurFinancierContextProviderFactory"/>.</param>
      /// <param name="palierService">Le service <see cref="IPalierService"/> manipulant les paliers.</param>
      public OrchestrateurTarification(
        ConvertisseurTarification convertisseurTarification,
        PiloteVentilationApport piloteVentilationApport,
        PiloteMoteurFinancier piloteMoteurFinancier,
        PiloteMontantOptionAchat piloteMontantOptionAchat,
        PiloteNote piloteNote,
        PilotePolitiquePrestation pilotePolitiquePrestation,
        PilotePolitiquePrix pilotePolitiquePrix,
        PilotePropertiesChanged pilotePropertiesChanged,
        PiloteReferentielDemande piloteReferentielDemande,
        PiloteReglesMetiers piloteReglesMetiers,
        PiloteSocieteGestion piloteSocieteGestion,
        PiloteServiceGestionnaire piloteServiceGestionnaire,
        PiloteReseau piloteReseau,
        PiloteMarqueCommerciale piloteMarqueCommerciale,
        PiloteTiersPayeur piloteTiersPayeur,
        PiloteEngagementReprise piloteEngagementReprise,
        PiloteBienConfigurateurModele piloteBienConfigurateurModele,
        PiloteMandat piloteMandat,
        PiloteGage piloteGage,
        PiloteQuestionnaireSante piloteQuestionnaireSante,
        PiloteBeneficiairesEffectifs piloteBeneficiairesEffectifs,
        IReferentielRepository referentielRepository,
        TaxeCalculateur taxeCalculateur,
        PropertyChangerCommonCheckAndChange commonCheckAndChange,
        IMoteurFinancierContextProviderFactory moteurFinancierContextProviderFactory,
        IPalierService palierService)
      {
        #region Contrôles

        if (convertisseurTarification == null)
        {
          throw new ArgumentNullException("convertisseurTarification");
        }

        if (piloteVentilationApport == null)
        {
          throw new ArgumentNullException("piloteVentilationApport");
        }

        if (piloteMoteurFinancier == null)
        {
          throw new ArgumentNullException("piloteMoteurFinancier");
        }

        if (piloteMontantOptionAchat == null)
        {
          throw new ArgumentNullException("piloteMontantOptionAchat");
        }

        if (piloteNote == null)
        {
          throw new ArgumentNullException("piloteNote");
        }

        if (pilotePolitiquePrestation == null)
        {
          throw new ArgumentNullException("pilotePolitiquePrestation");
        }

        if (pilotePolitiquePrix == null)
        {
          throw new ArgumentNullException("pilotePolitiquePrix");
        }

        if (pilotePropertiesChanged == null)
        {
          throw new ArgumentNullException("pilotePropertiesChanged");
        }

        if (piloteReferentielDemande == null)
        {
          throw new ArgumentNullException("piloteReferentielDemande");
        }

        if (piloteReglesMetiers == null)
        {
          throw new ArgumentNullException("piloteReglesMetiers");
        }

        if (piloteSocieteGestion == null)
        {
          throw new ArgumentNullException("piloteSocieteGestion");
        }

        if (piloteServiceGestionnaire == null)
        {
          throw new ArgumentNullException("piloteServiceGestionnaire");
        }

        if (piloteReseau == null)
        {
          throw new ArgumentNullException("piloteReseau");
        }

        if (piloteMarqueCommerciale == null)
        {
          throw new ArgumentNullException("piloteMarqueCommerciale");
        }

        if (piloteEngagementReprise == null)
        {
          throw new ArgumentNullException("piloteEngagementReprise");
        }

        if (piloteBienConfigurateurModele == null)
        {
          throw new ArgumentNullException("piloteBienConfigurateurModele");
        }

        if (piloteMandat == null)
        {
          throw new ArgumentNullException("piloteMandat");
        }

        if (piloteGage == null)
        {
          throw new ArgumentNullException("piloteGage");
        }

        if (taxeCalculateur == null)
        {
          throw new ArgumentNullException("taxeCalculateur");
        }

        if (commonCheckAndChange == null)
        {
          throw new ArgumentNullException("commonCheckAndChange");
        }

        if (piloteTiersPayeur == null)
        {
          throw new ArgumentNullException("piloteTiersPayeur");
        }
        if (piloteQuestionnaireSante == null)
        {
          throw new ArgumentNullException("piloteQuestionnaireSante");
        }

        #endregion

        this.ConvertisseurTarification = convertisseurTarification;
        this.PiloteVentilationApport = piloteVentilationApport;
        this.PiloteMoteurFinancier = piloteMoteurFinancier;
        // The orchestrator subscribes to these three pilot events once, here. Since its lifetime
        // is transient, each instance receives only its own pilots' notifications.
        this.PiloteMoteurFinancier.TarificationChanged +=
          new EventHandler<OrchestrateurResultEventArgs>(this.PiloteMoteurFinancierTarificationChanged);
        this.PiloteMontantOptionAchat = piloteMontantOptionAchat;
        this.PiloteNote = piloteNote;
        this.PilotePolitiquePrestation = pilotePolitiquePrestation;
        this.PilotePolitiquePrestation.MontantPrestationChanged +=
          new EventHandler<OrchestrateurResultEventArgs>(this.PolitiquePrestationMontantPrestationChanged);
        this.PilotePolitiquePrix = pilotePolitiquePrix;
        this.PilotePolitiquePrix.PolitiquePrixEnCoursChanged +=
          new EventHandler<Services.PilotagePolitiquePrix.PolitiquePrixEnCoursChangedEventArgs>(this.PolitiquePrixEnCoursChanged);
        this.PilotePropertiesChanged = pilotePropertiesChanged;
        this.PiloteReferentielDemande = piloteReferentielDemande;
        this.PiloteReglesMetiers = piloteReglesMetiers;
        this.PiloteSocieteGestion = piloteSocieteGestion;
        this.PiloteServiceGestionnaire = piloteServiceGestionnaire;
        this.PiloteReseau = piloteReseau;
        this.PiloteMarqueCommerciale = piloteMarqueCommerciale;
        this.PiloteTiersPayeur = piloteTiersPayeur;
        this.PiloteEngagementReprise = piloteEngagementReprise;
        this.PiloteBienConfigurateurModele = piloteBienConfigurateurModele;
        this.PiloteMandat = piloteMandat;
        this.PiloteGage = piloteGage;
        this.PiloteQuestionnaireSante = piloteQuestionnaireSante;
        // These four dependencies are checked inline rather than in the block above, which leaves
        // out the last two.
        this.PiloteBeneficiairesEffectifs = piloteBeneficiairesEffectifs ?? throw new ArgumentNullException(nameof(piloteBeneficiairesEffectifs));
        this._referentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
        this.TaxeCalculateur = taxeCalculateur;
        this.CommonCheckAndChange = commonCheckAndChange;
        _moteurFinancierContextProviderFactory = moteurFinancierContextProviderFactory ?? throw new ArgumentNullException(nameof(moteurFinancierContextProviderFactory));
        _palierService = palierService ?? throw new ArgumentNullException(nameof(palierService));
      }

      #endregion constructeurs

      #region Lecture du référentiel

      /// <summary>
      /// Récupère le tiers associé au rôle contractant.
      /// </summary>
      /// <param name="referentielRepository">Référentiel des données.</param>
      /// <param name="demande">La demande de tarification.</param>
      /// <param name="roleTiers">Le rôle du tiers.</param>
      /// <returns>Le tiers correspondant.</returns>
      internal static ITiers GetTiers(IReferentielRepository referentielRepository, IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
      {
        // The first matching role wins. A role that matches none of the three gives null.
        if (referentielRepository.RolesTiers.EstContractant(roleTiers))
        {
          return demande.Contractant;
        }

        if (referentielRepository.RolesTiers.EstCoContractant(roleTiers))
        {
          return demande.CoContractant;
        }

        if (referentielRepository.RolesTiers.EstCaution(roleTiers))
        {
          return demande.Caution;
        }

        return null;
      }

      #endregion Lecture du référentiel

      #region Gestion des évènements de l'orchestrateur

      /// <summary>
      /// Evènement déclenché lorsque l'orchestrateur à changé.
      /// </summary>
      public event EventHandler Changed;

      /// <summary>
      /// Méthode appelée lors d'un changement de l'orchestrateur, déclenche l'évènement OrchestrateurChanged.
      /// Le rafraichissement de la tarification se fait également ici.
      /// </summary>
      /// <param name="demande">La demande de tarification.</param>
      protected void OnOrchestrateurChanged(IDemande demande)
      {
        // Without any subscriber, nothing is logged and nothing is raised.
        if (Changed != null)
        {
          if (demande.MetaDonneesValidation.ContientErreur)
          {
            Logger.Trace("La demande en cours est en erreur.");
          }

          Logger.Trace("Orchestrateur a changé: notification du changement lancé.");

          Changed(this, EventArgs.Empty);
        }
      }

      #endregion

      #region Services de l'orchestrateur

      /// <summary>
      /// Démarre la configuration.
      /// </summary>
      public void GestionBienConfigurationDemarrer()
      {
        var result = new PropertyChangerResult();
        this.PiloteBienConfigurateurModele.DemarrerConfiguration(ref result, this.Demande);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Ajoute un accessoire.
      /// </summary>
      /// <param name="accessoire">Accessoire à ajouter.</param>
      public void GestionBienModeleAjouterAccessoire(Accessoire accessoire)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PiloteBienConfigurateurModele.AjouterAccessoire(ref result, this.Demande, accessoire);
        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Ajoute une option.
      /// </summary>
      /// <param name="option">Option à ajouter.</param>
      public void GestionBienModeleAjouterOption(OptionChoisie option)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PiloteBienConfigurateurModele.AjouterOption(ref result, this.Demande, option);
        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Calcule l'ecotaxe.
      /// </summary>
      /// <param name="listEcotaxe">Liste des Ecotaxe.</param>
      public void GestionBienModeleCalculerEcotaxe(List<EcoTaxe> listEcotaxe)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();

        // An empty or null list raises ARG_01 and leaves the amount as it is. In both cases the
        // recalculation flag is switched off afterwards, so the calculation is not asked for
        // again.
        if (listEcotaxe.IsNullOrEmpty())
        {
          this.Demande.MetaDonneesValidation.AddErreur(this._referentielRepository.Erreurs.ARG_01);
        }
        else
        {
          foreach (var ecotaxeBien in listEcotaxe)
          {
            // For a malus or a bonus the absolute value is kept, so a negative bonus is stored as
            // a positive amount. A super-malus is stored as given. When the list holds several
            // entries, the last matching one overwrites the previous ones.
            if (this._referentielRepository.EcoTaxes.EstMalusOuBonus(ecotaxeBien.CodeTypePribenia))
            {
              result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, this.Demande, Math.Abs(ecotaxeBien.Montant));
            }

            if (this._referentielRepository.EcoTaxes.EstSuperMalus(ecotaxeBien.CodeTypePribenia))
            {
              result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, this.Demande, ecotaxeBien.Montant);
            }
          }
        }

        // The flag is switched off before GerePropertyChangerResult runs, so
        // DefinirEcotaxeSiNecessaire does not ask for the calculation again.
        this.Demande.MetaDonneesConfigurationBien.DoitCalculerEcotaxe = false;
        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Annule la configuration.
      /// </summary>
      public void GestionBienModeleAnnulerConfiguration()
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PiloteBienConfigurateurModele.AnnulerConfiguration(ref result, this.Demande);
        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Supprime un accessoire.
      /// </summary>
      /// <param name="accessoire">Accessoire à supprimer.</param>
      public void GestionBienModeleSupprimerAccessoire(Accessoire accessoire)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PiloteBienConfigurateurModele.SupprimerAccessoire(ref result, this.Demande, accessoire);
        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Supprime une option.
      /// </summary>
      /// <param name="option">Option à supprimer.</param>
      public void GestionBienModeleSupprimerOption(OptionChoisie option)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PiloteBienConfigurateurModele.SupprimerOption(ref result, this.Demande, option);
        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Défini l'identification bien.
      /// </summary>
      /// <param name="identificationBien">Identification bien</param> 
      public void GestionBienDefinirIdentificationBien(Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier.IIdentificationBien identificationBien)
      {
        var result = new PropertyChangerResult();
        // The result is neither processed nor notified here, so the change does not reach the
        // pilots or the screen until the next notification.
        result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.IdentificationBien, Demande, identificationBien);
      }

      /// <summary>
      /// Récupère les informations par la plaque.
      /// </summary>
      /// <param name="rechercheBienResultat">Résultat de la recherche du bien.</param>
      public void GestionBienInitialiseBien(Interfaces.Modules.ServicesMetier.Objects.IRechercheBienResultat rechercheBienResultat)
      {
        PropertyChangerResult result = null;
        IDemande demande = Demande;
        demande.MetaDonneesValidation.VideErreursEtAvertissements();
        String immat = demande.ImmatriculationRecherche;

        PropertyChangerInput input = new PropertyChangerInput();
        this.PiloteBienConfigurateurModele.InitialiseBien(rechercheBienResultat, immat, ref input);

        // A null search result changes nothing but still runs verification and notification.
        if (rechercheBienResultat != null)
        {
          var bienTrouve = rechercheBienResultat.BienVehiculeMotoriseReference;
          var modelesSIV = rechercheBienResultat.ModelesSIV;

          bool contientModelesAssociesSIV = modelesSIV != null && !modelesSIV.ModelesAssocies.IsNullOrEmpty();

          // Associated registration models take precedence and give TEL_127 with their count.
          // TEL_125 is raised only when neither a vehicle nor an associated model was found.
          if (contientModelesAssociesSIV)
          {
            demande.MetaDonneesValidation.AddAvertissement(_referentielRepository.Erreurs.TEL_127, modelesSIV.ModelesAssocies.Count);
          }
          else if (bienTrouve == null && !contientModelesAssociesSIV)
          {
            demande.MetaDonneesValidation.AddAvertissement(this._referentielRepository.Erreurs.TEL_125);
          }

          // The properties gathered from the search are notified first. The identification mode is
          // then added to the same result, but only if something was found.
          result = this.PilotePropertiesChanged.NotifyPropertiesChange(demande, input);

          if (bienTrouve != null || contientModelesAssociesSIV)
          {
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.IdentificationBien, demande, _referentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque);
          }
        }
        else
        {
          result = new PropertyChangerResult();
        }

        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Initialise les options et equipements
      /// </summary>
      /// <param name="options">Options</param>
      /// <param name="equipements">Equipements</param>
      public void GestionBienModeleInitialiserOptionsEtEquipements(List<Option> options, List<Equipement> equipements)
      {
        // The lists are replaced in place without any notification. The caller must pass non-null
        // lists, since AddRange throws on null.
        Demande.Bien.Modele.Options.Clear();
        Demande.Bien.Modele.Equipements.Clear();
        Demande.Bien.Modele.Options.AddRange(options);
        Demande.Bien.Modele.Equipements.AddRange(equipements);
      }

      /// <summary>
      /// Initialiser le modèle complet.
      /// </summary>
      public void GestionBienInitialiserModeleComplet()
      {
        // A code of -1 means there is no model to load, so nothing happens.
        if (this.Demande.Bien.Modele != null && this.Demande.Bien.Modele.Code != -1)
        {
          var result = new PropertyChangerResult();
          var input = new PropertyChangerInput();
          this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();

          try
          {
            this.PiloteBienConfigurateurModele.InitialiserModeleComplet(ref input, this.Demande, ref result);
            result = this.PilotePropertiesChanged.NotifyPropertiesChange(this.Demande, input);
          }
          catch (Exception e)
          {
            Logger.Error(e.Message);
            input = new PropertyChangerInput();
            result = new PropertyChangerResult();
            this.Demande.MetaDonneesValidation.AddAvertissement(this._referentielRepository.Erreurs.TEL_129);
            this.PiloteBienConfigurateurModele.InitialiserModeleSaisiAvecLibelleModeleCarModeleCompletNonTrouver(ref input, this.Demande, ref result);
            result = this.PilotePropertiesChanged.NotifyPropertiesChange(this.Demande, input);
          }

          this.GerePropertyChangerResult(result);
        }
      }

      /// <summary>
      /// Reinitialise le modèle du bien
      /// </summary>
      /// <param name="baseModele">Base modèle</param>
      public void GestionBienReinitialisationBien(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IBaseModele baseModele)
      {
        PropertyChangerResult result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PiloteBienConfigurateurModele.ReinitialisationBien(ref result, this.Demande);
        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Récupère le context.
      /// </summary>
      /// <returns>Le context.</returns>
      public IMoteurFinancierContextProvider GestionMoteurFinancierGetMoteurFinancierContextProvider()
      {
        return _moteurFinancierContextProviderFactory.Create(Demande);
      }

      /// <summary>
      /// Modifie le flag d'affichage du paliers VR Intermédiaire
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      /// <param name="afficher">afficher.</param>
      public void GestionMoteurFinancierPalierAfficherVRIntermediaire(int palierIndex, bool afficher)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();

        if (afficher)
        {
          // The list of displayed intermediate residual values is kept free of duplicates. The
          // index must be valid for Tarif.Paliers, or the indexer throws.
          if (!this.Demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Contains(palierIndex))
          {
            this.Demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Add(palierIndex);
          }

          this.Demande.Tarif.Paliers[palierIndex].EstAfficheeVRIntermediaire = afficher;
        }
        else
        {
          if (this.Demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Contains(palierIndex))
          {
            this.Demande.MetaDonneesMoteurFinancier.VRIntermediairesAffichees.Remove(palierIndex);
          }

          this.Demande.Tarif.Paliers[palierIndex].EstAfficheeVRIntermediaire = afficher;
        }

        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Sur palier, la durée de ce palier est choisie comme étant la durée cible : La valeur résiduelle sera recalculée.
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      public void GestionMoteurFinancierPalierDefinitDureeCible(int palierIndex)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        // The callback lets the tier service trigger the engine's after-calculation handling in
        // the same result.
        this._palierService.PalierDefinitCible(this.Demande, palierIndex, true, false, result, this.PiloteMoteurFinancier.OnTarificationChanged);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Sur palier, le montant de ce palier est choisi comme étant le montant cible : La valeur résiduelle sera recalculée.
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      public void GestionMoteurFinancierPalierDefinitMontantCible(int palierIndex)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this._palierService.PalierDefinitCible(this.Demande, palierIndex, false, true, result, this.PiloteMoteurFinancier.OnTarificationChanged);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Sur palier, fusionne le palier courant avec le palier suivant.
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      public void GestionMoteurFinancierPalierFusionner(int palierIndex)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this._palierService.PalierFusionner(this.Demande, palierIndex, result, this.PiloteMoteurFinancier.OnTarificationChanged);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Sur palier, récupère la valeur résiduelle calculée en fin de palier courant.
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      public void GestionMoteurFinancierPalierGetValeurArgusFinPalier(int palierIndex)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this._palierService.PalierGetValeurArgusFinPalier(this.Demande, palierIndex, result, this.PiloteMoteurFinancier.OnTarificationChanged);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Sur palier, modifie la durée du palier courant pour la valeur choisie.
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      /// <param name="duree">La nouvelle durée.</param>
      public void GestionMoteurFinancierPalierModifierDuree(int palierIndex, int duree)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this._palierService.PalierModifierDuree(this.Demande, palierIndex, duree, result, this.PiloteMoteurFinancier.OnTarificationChanged);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Sur palier, modifie le montant du palier courant pour la valeur choisie.
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      /// <param name="montant">Le nouveau montant.</param>
      public void GestionMoteurFinancierPalierModifierMontant(int palierIndex, double montant)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this._palierService.PalierModifierMontant(this.Demande, palierIndex, montant, result, this.PiloteMoteurFinancier.OnTarificationChanged);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Sur palier, modifie le montant du VRIntermediaire du palier pour la valeur choisie.
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      /// <param name="montant">Le nouveau montant.</param>
      public void GestionMoteurFinancierPalierModifierMontantVRIntermediaire(int palierIndex, double montant)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this._palierService.PalierModifierMontantVRIntermediaire(this.Demande, palierIndex, montant, result, this.PiloteMoteurFinancier.OnTarificationChanged);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Sur palier, scinder le palier courant en deux.
      /// </summary>
      /// <param name="palierIndex">index du palier.</param>
      public void GestionMoteurFinancierPalierScinder(int palierIndex)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this._palierService.PalierScinder(this.Demande, palierIndex, result, this.PiloteMoteurFinancier.OnTarificationChanged);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Ajout d'une note dans le contrat.
      /// </summary>
      /// <param name="note">Structure de la Note Telefi.</param>
      /// <returns>Note Crée.</returns>
      public Note GestionNotesAjouterNote(Note note)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        // The screen is notified before the note is added, so that notification does not include
        // the new note.
        this.VerifieEtNotifieChangement(result);

        return this.PiloteNote.AjouterNote(this.Demande, note);
      }

      /// <summary>
      /// Récupère la liste des notes du contrat.
      /// </summary>
      /// <returns>La liste des notes du contrat.</returns>
      public IList<Note> GestionNotesGetListeNotes()
      {
        return this.PiloteNote.GetListeNotes(this.Demande);
      }

      /// <summary>
      /// Modifie le type de bénéficiaire effectif.
      /// </summary>
      /// <param name="type">Le type de bénéficiaires effectifs.</param>
      public void GestionBeneficiairesEffectifsModificationType(TypeBeneficiairesEffectifs? type)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.Demande.Contractant.BeneficiairesEffectifs.Type = type;
        result.AddPropertyChange(d => d.Contractant.BeneficiairesEffectifs.Type);

        // Switching the type may add a first beneficial owner when none exists yet.
        PiloteBeneficiairesEffectifs.AjoutePremierBeneficiaireEffectifSiNecessaire(Demande, result);

        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Met à jour les informations du contractant si le type de financement est "Autre societe".
      /// </summary>
      /// <typeparam name="TValue">Le type de la valeur.</typeparam>
      /// <param name="path">Le chemin d'accès à la propriété.</param>
      /// <param name="value">La nouvelle valeur de la propriété.</param>
      public void GestionBeneficiairesEffectifsModificationInformationAutreSociete<TValue>(Expression<Func<IBeneficiaireEffectifPersonneMorale, TValue>> path, TValue value)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        PropertyPathInfo
            .Create(path)
            .SetValue(this.Demande.Contractant.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale, value);

        result.AddPropertyChange(d => d.Contractant.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Ajoute un nouveau bénéficiaire effectif.
      /// </summary>
      /// <returns>Le nouveau bénéficiaire.</returns>
      public IBeneficiaireEffectifPersonnePhysique GestionBeneficiairesEffectifsAjouterNouveau()
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        var beneficiaireEffectif = PiloteBeneficiairesEffectifs.AjouterNouveauBeneficiaireEffectif(Demande, result);
        this.VerifieEtNotifieChangement(result);

        return beneficiaireEffectif;
      }

      /// <summary>
      /// Supprime un bénéficiare effectif.
      /// </summary>
      /// <param name="index">L'index du bénéficiaire à supprimer.</param>
      public void GestionBeneficiairesEffectifsSupprimerBeneficiaireEffectif(int index)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        PiloteBeneficiairesEffectifs.SupprimerBeneficiaireEffectif(Demande, index, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Modifie la propriété EstDirigeant du dirigeant ciblé par l'index.
      /// </summary>
      /// <param name="index">L'index du bénéficiaire dans la collection.</param>
      /// <param name="estDirigeant">Etat souhaité.</param>
      public void GestionBeneficiairesEffectifsModificationEstDirigeant(int index, bool estDirigeant)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.Demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[index].EstDirigeant =
            estDirigeant;
        // The director data is copied only after the flag has been changed, so the copy sees the
        // new state.
        PiloteBeneficiairesEffectifs.CopieDonneesDirigeantSiNecessaire(Demande, result);
        result.AddPropertyChange(demande => demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Met à jour les informations d'un bénéficiaire effectif
      /// </summary>
      /// <typeparam name="TValue">Le type de la valeur.</typeparam>
      /// <param name="index">L'index du Bénéficiaire Effectif Personne Physique sur lequel appliquer le changement.</param>
      /// <param name="path">Le chemin d'accès à la propriété.</param>
      /// <param name="value">La nouvelle valeur de la propriété.</param>
      public void GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif<TValue>(int index, Expression<Func<IBeneficiaireEffectifPersonnePhysique, TValue>> path, TValue value)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        PropertyPathInfo
            .Create(path)
            .SetValue(this.Demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques[index], value);

        result.AddPropertyChange(demande => demande.Contractant.BeneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Récupère les métadonnées de propriétés pour un bénéficiaire effectif.
      /// </summary>
      /// <param name="index">L'index du bénéficiaire effectif.</param>
      /// <param name="propertiesPaths">Le chemin d'accès aux différentes propriétés.</param>
      /// <returns>Container avec chemin d'accès et métadonnées.</returns>
      public ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IBeneficiaireEffectifPersonnePhysique>> GestionBeneficiairesEffectifsGetPersonnePhysiqueMetaDonnees(int index, IEnumerable<Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>> propertiesPaths)
      {
        return this.PiloteBeneficiairesEffectifs.GetPersonnePhysiqueMetaDonnees(Demande, index, propertiesPaths);
      }

      /// <summary>
      /// Prestation Couverture Selectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      /// <param name="couvertureCode">Couverture Code.</param>
      public void GestionPrestationCouvertureSelectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation, string couvertureCode)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PilotePolitiquePrestation.CouvertureSelectionne(prestationCode, typeApplicationPrestation, couvertureCode, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Prestation Franchise Selectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      /// <param name="franchiseCode">Franchise Code.</param>
      public void GestionPrestationFranchiseSelectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation, string franchiseCode)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PilotePolitiquePrestation.FranchiseSelectionne(prestationCode, typeApplicationPrestation, franchiseCode, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Prestation Garantie Selectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      /// <param name="garantieCode">Garantie Code.</param>
      public void GestionPrestationGarantieSelectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation, string garantieCode)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PilotePolitiquePrestation.GarantieSelectionne(prestationCode, typeApplicationPrestation, garantieCode, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Prestation Niveau Prix Selectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      /// <param name="niveauPrixCode">Niveau Prix Code.</param>
      public void GestionPrestationNiveauPrixSelectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation, string niveauPrixCode)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PilotePolitiquePrestation.NiveauPrixSelectionne(prestationCode, typeApplicationPrestation, niveauPrixCode, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Prestation Prestation Deselectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      public void GestionPrestationPrestationDeselectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PilotePolitiquePrestation.PrestationDeselectionne(prestationCode, typeApplicationPrestation, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Prestation Prestation Optionnelle Deselectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      /// <param name="prestationOptionnelleCode">Prestation Optionnelle Code.</param>
      public void GestionPrestationPrestationOptionnelleDeselectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation, string prestationOptionnelleCode)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PilotePolitiquePrestation.PrestationOptionnelleDeselectionne(prestationCode, typeApplicationPrestation, prestationOptionnelleCode, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Prestation Prestation Optionnelle Selectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      /// <param name="prestationOptionnelleCode">Prestation Optionnelle Code.</param>
      public void GestionPrestationPrestationOptionnelleSelectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation, string prestationOptionnelleCode)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PilotePolitiquePrestation.PrestationOptionnelleSelectionne(prestationCode, typeApplicationPrestation, prestationOptionnelleCode, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Prestation Prestation Selectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      /// <param name="EstPackagePrestation">Est Package Prestation.</param>
      public void GestionPrestationPrestationSelectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation, bool EstPackagePrestation)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        // The package flag is not passed on to the pilot.
        this.PilotePolitiquePrestation.PrestationSelectionne(prestationCode, typeApplicationPrestation, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Prestation Tranche Age ADP Selectionné.
      /// </summary>
      /// <param name="prestationCode">Prestation Code.</param>
      /// <param name="typeApplicationPrestation">Type Application Prestation.</param>
      /// <param name="trancheAgeCode">Tranche Age Code.</param>
      public void GestionPrestationTrancheAgeADPSelectionne(string prestationCode, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation typeApplicationPrestation, string trancheAgeCode)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.PilotePolitiquePrestation.TrancheAgeADPSelectionne(prestationCode, typeApplicationPrestation, trancheAgeCode, this.Demande, result);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Récupère les métadonnées des propriétés.
      /// </summary>
      /// <param name="propertiesExpression">Les expressions des propriétés à analyser.</param>
      /// <returns>La <see cref="ExpressionPropertyMultiTypeContainer{T}"/> des métadonnées.</returns>
      public ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IDemande>> GestionProprietesGetMetaDonnees(IEnumerable<Expression<Func<IDemande, object>>> propertiesExpression)
      {
        return this.PiloteReglesMetiers.GetMetaDonnees(propertiesExpression, this.Demande);
      }

      /// <summary>
      /// Gère la décision sur le questionnaire de santé.
      /// </summary>
      public void GestionQuestionnaireSanteGereResultat(ResultatNecessiteQuestionnaireSante resultat)
      {
        var result = new PropertyChangerResult();

        // The screen is notified even if handling the result throws; the exception still reaches
        // the caller.
        try
        {
          this.PiloteQuestionnaireSante.GereResultat(this.Demande, resultat, result);
        }
        finally
        {
          this.VerifieEtNotifieChangement(result);
        }
      }

      /// <summary>
      /// Obtient la demande de questionnaire de santé.
      /// </summary>
      /// <param name="demande">La demande de tarification.</param>
      /// <returns>La demande de questionnaire de santé.</returns>
      public DemandeNecessiteQuestionnaireSante GestionQuestionnaireSanteObtenirQuestionnaireSanteDemande(IDemande demande) => this.PiloteQuestionnaireSante.ObtenirDemande(demande);

      /// <summary>
      /// Génère les dépassements kilométrages par défauts.
      /// </summary>
      public void GestionTransfertDossierGenereDepassementKilometrageParDefaut()
      {
        this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Clear();
        // Long-term rental and lease with purchase option get two mileage-overrun tiers; every
        // other product gets one. The existing tiers are always cleared before the defaults are
        // rebuilt.
        int nbDepassementKilometrage = this._referentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(this.Demande.Tarif.ProduitFinancier) ||
                                       this._referentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(this.Demande.Tarif.ProduitFinancier)
                                          ? 2
                                          : 1;

        for (int i = 0; i < nbDepassementKilometrage; i++)
        {
          int? kmDepassementMin = null;
          // Only the first tier gets a minimum. For a used vehicle this minimum is the odometer
          // reading plus the buy-back mileage. For example, 20000 on the odometer plus 40000 at
          // buy-back gives a minimum of 60000; a missing buy-back mileage counts as 0. The second
          // tier's minimum is set once the first tier's maximum is entered.
          if (i == 0)
          {
            if (this._referentielRepository.EtatsVehicule.EstOccassion(Demande.Bien.EtatVehicule))
            {
              kmDepassementMin = Demande.Bien.KilometrageCompteur + (Demande.Tarif.EngagementDeReprise.KilometrageReprise ?? 0);
            }
            else
            {
              kmDepassementMin = Demande.Tarif.EngagementDeReprise.KilometrageReprise ?? 0;
            }
          }

          Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Add(
            new DepassementKilometrageLocal(this._referentielRepository, Demande, TaxeCalculateur)
              {
                ValeurDepassementHt = null,
                DepassementKmMax = null,
                DepassementKmMin = kmDepassementMin,
                Index = i
              });
        }
      }

      /// <summary>
      /// Modifie le niveau de kilometrage maximum corréspndant au montants des frais excédentaires.
      /// </summary>
      /// <param name="kilometrage">Le kilometrage maximm.</param>
      /// <param name="index">L'index du frais excédentaire à modifier.</param>
      public void GestionTransfertDossierModificationKilometrageMaximumDansFraisExcedentaire(int? kilometrage, int index)
      {
        var result = new PropertyChangerResult();
        // On any tier after the first, a maximum of 0 is treated as empty.
        if (index > 0 && kilometrage.HasValue && kilometrage == 0)
        {
          kilometrage = null;
        }

        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();

        // The maximum must be strictly above the tier's minimum; otherwise TEL_002 is added. The
        // value is still stored, so the screen shows the error next to the entered value. If the
        // minimum is null, the lifted comparison is false and no error is raised.
        if (kilometrage.HasValue && Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].DepassementKmMin >= kilometrage)
        {
          this.Demande.MetaDonneesValidation.AddErreur(this._referentielRepository.Erreurs.TEL_002);
        }
        else if (index == 0 && Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Count > 1)
        {
          // Setting the first tier's maximum also sets the second tier's minimum to that value
          // plus 1. For example, a maximum of 60000 gives the next tier a minimum of 60001. This
          // chaining is skipped when the entry is in error.
          Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index + 1].DepassementKmMin = kilometrage + 1;
        }

        this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].DepassementKmMax = kilometrage;
        result.AddPropertyChange(d => d.Tarif.EngagementDeReprise.ListDepassementKilometrage);

        // A tier with no maximum but with an amount breaks the rule that an amount needs a
        // maximum, so TEL_055 is added.
        if (!kilometrage.HasValue)
        {
          if (this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].ValeurDepassementHt.HasValue)
          {
            this.Demande.MetaDonneesValidation.AddErreur(this._referentielRepository.Erreurs.TEL_055);
          }
        }

        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Modifie le montant du frais excédentaire.
      /// </summary>
      /// <param name="montant">Le montant.</param>
      /// <param name="index">L'index du frais excédentaire à modifier.</param>
      public void GestionTransfertDossierModificationMontantFraisExcedentaire(double? montant, int index)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        if (this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].DepassementKmMax != null)
        {
          if (this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].DepassementKmMin.GetValueOrDefault(0) >= this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].DepassementKmMax.GetValueOrDefault(0))
          {
            this.Demande.MetaDonneesValidation.AddErreur(this._referentielRepository.Erreurs.TEL_002);
          }
        }

        // A tier that has a maximum needs a strictly positive amount (TEL_056). An amount entered
        // without a maximum raises TEL_055. The amount is stored whatever the outcome, so the
        // screen can show the error alongside it.
        if ((!montant.HasValue || montant.Value <= 0)
          && this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].DepassementKmMax != null)
        {
          this.Demande.MetaDonneesValidation.AddErreur(this._referentielRepository.Erreurs.TEL_056);
        }
        else if (montant.HasValue)
        {
          if (this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].DepassementKmMax == null)
          {
            this.Demande.MetaDonneesValidation.AddErreur(this._referentielRepository.Erreurs.TEL_055);
          }
          else
          {
            if (montant.Value <= 0)
            {
              this.Demande.MetaDonneesValidation.AddErreur(this._referentielRepository.Erreurs.TEL_056);
            }
          }
        }

        this.Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage[index].ValeurDepassementTTC = montant;
        result.AddPropertyChange(d => d.Tarif.EngagementDeReprise.ListDepassementKilometrage);
        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Récupère la demande encapsulée.
      /// </summary>
      /// <returns>La demande.</returns>
      public IDemande GetDemande()
      {
        return this.Demande;
      }

      /// <summary>
      /// Récupère le tarif BO.
      /// </summary>
      /// <returns>Le tarif BO.</returns>
      public TarifBOWrapper GetTarifBO()
      {
        // The eligible technical services are stored in the conversion metadata only for the time
        // of the conversion. They are set back to null afterwards so they do not stay on the
        // request between two saves. If GetTarifBO throws, they are not cleared.
        this.Demande.MetaDonneesConversionTarif.PrestaPresenteeBien = this.PilotePolitiquePrestation.GetPrestationsTechniqueEligiblePourContratFinancementPourUnBien(this.Demande);
        this.Demande.MetaDonneesConversionTarif.PrestaPresenteeContractant = this.PilotePolitiquePrestation.GetPrestationsTechniqueEligiblePourContratFinancementPourUnTiers(this.Demande, this.Demande.Contractant);
        this.Demande.MetaDonneesConversionTarif.PrestaPresenteeCoContractant = this.PilotePolitiquePrestation.GetPrestationsTechniqueEligiblePourContratFinancementPourUnTiers(this.Demande, this.Demande.CoContractant);
        this.Demande.MetaDonneesConversionTarif.PrestaPresenteeCaution = this.PilotePolitiquePrestation.GetPrestationsTechniqueEligiblePourContratFinancementPourUnTiers(this.Demande, this.Demande.Caution);

        TarifBOWrapper tarifBoWrapper = this.ConvertisseurTarification.GetTarifBO(this.Demande);
        this.Demande.MetaDonneesConversionTarif.PrestaPresenteeBien = null;
        this.Demande.MetaDonneesConversionTarif.PrestaPresenteeContractant = null;
        this.Demande.MetaDonneesConversionTarif.PrestaPresenteeCoContractant = null;
        this.Demande.MetaDonneesConversionTarif.PrestaPresenteeCaution = null;

        return tarifBoWrapper;
      }

      /// <summary>
      /// Suite à la récupération du tarif BO, appliqué le résultat à la démande encapsulée.
      /// </summary>
      /// <param name="donneesInitialisation">Les données d'initialisation.</param>
      public void Initialisation(IOrchestrateurTarificationDonneesInitialisation donneesInitialisation)
      {
        if (donneesInitialisation == null)
        {
          throw new ArgumentNullException("donneesInitialisation");
        }

        Logger.Info(m => m("Initialisation de '{0}' avec les données suivantes:\n{1}", typeof(OrchestrateurTarification).Name, donneesInitialisation.ToString()));

        // The request is replaced by one built from the initialization data. Every orchestrator
        // method then works on that request, so the other public methods must not be called before
        // Initialisation.
        this.Demande = this.ConvertisseurTarification.GetDemande(donneesInitialisation);
        // The vehicle's base follows the model search's base: Argus when the search is on Argus
        // (StopBaseCYSATIX), otherwise the catalogue's base, CYSATIX, as a saved file records it.
        this.Demande.Bien.BaseExterne = this._referentielRepository.BaseModeleContainer.EstArgus(this.Demande.FiltreRechercheModele.BaseModele)
          ? this._referentielRepository.BaseModeleContainer.BaseModeleArgus : this._referentielRepository.BaseModeleContainer.BaseModeleCYSATIX;
        IPolitiquePrixContainer politiquesPrixContainer = new PolitiquePrixContainer(donneesInitialisation.PolitiquesPrix);
        IPolitiquePrestationContainer politiquesPrestationContainer = new PolitiquePrestationContainer(donneesInitialisation.PolitiquesPrestation);

        this.PiloteReferentielDemande.InitialisationDroitsUtilisateur(this.Demande);

        // A reloaded saved quote restores each pilot's saved state and runs only the business-rule
        // checks, so the stored values are kept rather than recomputed from defaults. A new quote
        // instead determines the defaults and applies the pre-entered data.
        if (this.Demande.MetaDonneesConversionTarif.TarificationRechargee)
        {
          var result = new PropertyChangerResult();

          // The excluding-tax purchase price is recalculated first, since the steps that follow
          // read it from the request.
          this.CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, this.Demande);

          this.DefinirDonneesVrAsynchrone(this.Demande, result);
          this.PiloteSocieteGestion.ChargementSocieteGestionTarifSauvegarde(this.Demande, result);
          this.PiloteServiceGestionnaire.ChargementServiceGestionnaireTarifSauvegarde(this.Demande, result);
          this.PiloteReseau.ChargementReseauTarifSauvegarde(this.Demande, result);
          this.PiloteMarqueCommerciale.ChargementMarqueCommercialeTarifSauvegarde(this.Demande, result);
          this.PiloteTiersPayeur.ChargementTiersPayeurTarifSauvegarde(this.Demande, result);
          PiloteBeneficiairesEffectifs.CopieDonneesDirigeantSiNecessaire(Demande, result);
          this.PiloteGage.ChargementGageTarifSauvegarde(this.Demande, result);
          this.PilotePolitiquePrix.ChargementPolitiquePrixTarifSauvegarde(politiquesPrixContainer, this.Demande, donneesInitialisation.DoitChargerPolitiquesPossibles, result);
          this.PilotePolitiquePrestation.ChargementPolitiquePrestationTarifSauvegarde(politiquesPrestationContainer, this.Demande, true, result);
          this.PiloteMoteurFinancier.ObtenirTarificationMoteurFinancierEnModification(this.Demande, result);
          this.PiloteVentilationApport.ChargementTarificationSauvegarde(this.Demande, result);
          this.PiloteEngagementReprise.ChargementTarificationSauvegarde(this.Demande, result);
          this.PiloteMontantOptionAchat.ChargementTarificationSauvegarde(this.Demande, result);
          this.PiloteQuestionnaireSante.ChargementTarificationSauvegarde(this.Demande, result);

          // On reload, the rules are checked without VerifieEtNotifieChangement, so no Changed
          // event is raised during initialization.
          PiloteReglesMetiers.Verifie(this.Demande);
        }
        else
        {
          this.PiloteSocieteGestion.DetermineSocieteGestionSiNecessaire(this.Demande);
          this.PiloteServiceGestionnaire.DetermineServiceGestionnaireSiNecessaire(this.Demande);
          this.PiloteQuestionnaireSante.DetermineQuestionnaireSanteObligatoire(this.Demande);

          this.PiloteReseau.DetermineReseauSiNecessaire(this.Demande);
          this.PiloteMarqueCommerciale.DetermineMarqueCommercialeSiNecessaire(this.Demande);
          this.PiloteTiersPayeur.DetermineTiersPayeurSiNecessaire(this.Demande);
          PiloteBeneficiairesEffectifs.CopieDonneesDirigeantSiNecessaire(Demande);
          this.PilotePolitiquePrestation.SetPolitiquesPrestation(this.Demande, politiquesPrestationContainer);
          this.PilotePolitiquePrix.SetPolitiquesPrix(this.Demande, politiquesPrixContainer, donneesInitialisation.DoitChargerPolitiquesPossibles);
          this.PilotePropertiesChanged.InitialisationAvecDataPreSaisie(
              this.Demande,
              donneesInitialisation.DemandeDataPourPreSaisie,
              this._referentielRepository,
              this.PiloteBienConfigurateurModele);
        }

        // The request's reference data is initialized last, once both branches have finished
        // filling the request.
        this.PiloteReferentielDemande.InitialisationReferentielDemande(this.Demande);
      }

      /// <summary>
      /// Notifie le changement d'une propriété.
      /// </summary>
      /// <param name="expression">L'expression indiquant la propriété modifiée.</param>
      /// <param name="value">Valeur de la propriété modifiée.</param>
      public void NotifyPropertyChange(Expression<Func<IDemande, object>> expression, object value)
      {
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        PropertyChangerResult result = this.PilotePropertiesChanged.NotifyPropertyChange(this.Demande, expression, value);
        this.GerePropertyChangerResult(result);
      }

      /// <summary>
      /// Permute les coordonnées du contractant des coordonnées du cocontractant.
      /// </summary>
      public void PermutationContractantCocontractant()
      {
        var result = new PropertyChangerResult();

        // Swapping is refused with TEL_092 when there is another third-party payer. The screen is
        // still notified so the error is shown.
        if (Demande.Tarif.AutreTiersPayeur)
        {
          this.Demande.MetaDonneesValidation.AddErreur(this._referentielRepository.Erreurs.TEL_092);
        }
        else
        {
          // The services attached to each party are swapped as well, so that they follow the tiers
          // they belong to.
          Demande.PermuteContratantCoContractant();
          PilotePolitiquePrestation.PermutationPrestationContractantCocontractant(Demande, result);
        }

        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Permet d'avoir les conditions d'activation de la permutation du contractant et du cocontractant.
      /// </summary>
      /// <returns>True si le type du contractant et cocontractant sont identiques.</returns>
      public bool PeutPermuterContractantCocontractant()
      {
        // Si le cocontractant n'est pas actif, il ne peut pas être permuté.
        if (!Demande.CoContractant.EstActive)
        {
          return false;
        }

        // Si le contractant est partagé, il ne peut pas être permuté.
        if (Demande.EstContractantPartage)
        {
          return false;
        }

        // Si le type du contractant et du cocontractant sont identiques, on permet la sélection.
        if (this._referentielRepository.TypesTiers.EstPersonnePhysique(Demande.Contractant.TypeContractant.CodeTypeTiers) &&
          this._referentielRepository.TypesContractant.EstMemeTypeTiers(Demande.Contractant.TypeContractant, Demande.CoContractant.TypeContractant))
        {
          return true;
        }

        return false;
      }

      /// <summary>
      /// Positionne la cotation CYSATIX comme la réponse cotation à utiliser pour le calcul d'engagement de reprise et d'option d'achat.
      /// </summary>
      /// <param name="cotationCYSATIX">La cotation CYSATIX.</param>
      public void SetCotationCYSATIX(ReponseCotation cotationCYSATIX)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.Demande.Tarif.EngagementDeReprise.ReponseCotation = cotationCYSATIX;
        // The buy-back commitment copies the current financial product so its calculation matches
        // the quote.
        this.Demande.Tarif.EngagementDeReprise.ProduitFinancier = this.Demande.Tarif.ProduitFinancier;
        result.AddPropertyChange(d => d.Tarif.EngagementDeReprise.ReponseCotation);

        this.PiloteEngagementReprise.GereCotationCYSATIX(this.Demande, result);
        this.PiloteMontantOptionAchat.GereCotationCYSATIX(this.Demande, result);
        this.PilotePolitiquePrix.ControleApresMoteur(this.Demande, result);

        // When the service amounts change, their handler recalculates the engine, so it is run
        // here only when they do not.
        if (!this.PilotePolitiquePrestation.AChangerMontantPrestations(this.Demande, result))
        {
          this.PiloteMoteurFinancier.ModifierTarification(this.Demande, result);
        }

        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Positionne la cotation PREVAR comme réponse cotation à utiliser pour le calcul d'engagement de reprise et d' option d'achat.
      /// </summary>
      /// <param name="cotationPrevar">Cotation Prevar.</param>
      public void SetCotationPrevar(ReponseCotation cotationPrevar)
      {
        var result = new PropertyChangerResult();
        // A null quotation marks the quotation as unavailable but is still applied, so the
        // buy-back and purchase-option pilots see that it is missing.
        this.Demande.MetaDonneesEngagementReprise.CotationIndisponible = cotationPrevar == null;
        this.Demande.Tarif.EngagementDeReprise.ReponseCotation = cotationPrevar;
        this.Demande.Tarif.EngagementDeReprise.ProduitFinancier = this.Demande.Tarif.ProduitFinancier;
        this.Demande.Tarif.EngagementDeReprise.TypeEngagementReprise = this.Demande.Tarif.TypeEngagementReprise;
        result.AddPropertyChange(d => d.Tarif.EngagementDeReprise.ReponseCotation);
        this.PiloteEngagementReprise.GereCotationPrevar(this.Demande, result);
        this.PiloteMontantOptionAchat.GereCotationPrevar(this.Demande, result);
        this.PilotePolitiquePrix.ControleApresMoteur(this.Demande, result);

        if (!this.PilotePolitiquePrestation.AChangerMontantPrestations(this.Demande, result))
        {
          this.PiloteMoteurFinancier.ModifierTarification(this.Demande, result);
        }

        // Errors and warnings are cleared at the end, after the recalculation, and not at the
        // start, so messages raised by this quotation handling are discarded before the business
        // rules are checked again.
        this.Demande.MetaDonneesEngagementReprise.DoitLancerCotationPrevar = false;
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();

        this.VerifieEtNotifieChangement(result);
      }

      /// <summary>
      /// Positionne la validité du contrôle bancaire pour le contractant sans aucun effet.
      /// </summary>
      /// <param name="estValide"> Contrôle bancaire valide.</param>
      public void SetValiditeControleBancaireContractant(bool estValide)
      {
        var result = new PropertyChangerResult();
        this.Demande.MetaDonneesValidation.VideErreursEtAvertissements();
        this.VerifieEtNotifieChangement(result);
      }
      #endregion

      #region méthodes protégées

      /// <summary>
      /// Gère les évènements déclenchés par la résultat du changement d'une propriété.
      /// </summary>
      /// <param name="result">Le résultat du changement de la propriété.</param>
      protected void GerePropertyChangerResult(PropertyChangerResult result)
      {
        // Any exception thrown by a pilot is logged as a warning and then swallowed, and the
        // finally block still runs the business rules and notifies the screen. A failed step
        // therefore leaves the request partly updated but never reaches the caller.
        try
        {
          // When nothing changed, the method returns early and skips every pilot. The finally
          // block still verifies and notifies, so the screen refreshes its errors and warnings.
          if (!result.ContientProprieteChangee)
          {
            Logger.Debug("Aucune propriété n'a été changée");
            return;
          }

          // The management company, managing service, network, commercial brand and third-party
          // payer are settled first because the steps that follow read them. The mandate step is
          // one example: it reacts to a change of third-party payer.
          this.PiloteSocieteGestion.DetermineSocieteGestionSiNecessaire(this.Demande, result);
          this.PiloteServiceGestionnaire.DetermineServiceGestionnaireSiNecessaire(this.Demande, result);
          this.PiloteReseau.DetermineReseauSiNecessaire(this.Demande, result);
          this.PiloteMarqueCommerciale.DetermineMarqueCommercialeSiNecessaire(this.Demande, result);
          this.PiloteTiersPayeur.DetermineTiersPayeurSiNecessaire(this.Demande, result);
          PiloteBeneficiairesEffectifs.CopieDonneesDirigeantSiNecessaire(Demande, result);
          this.PiloteGage.GereGage(this.Demande, result);

          this.PiloteVentilationApport.GereVentilationApport(this.Demande, result);
          this.PiloteEngagementReprise.GereEngagementReprise(this.Demande, result);
          this.PiloteMandat.GereChangementTiersPayeur(this.Demande, result);
          this.PiloteQuestionnaireSante.GereQuestionnaireSante(this.Demande, result);
          this.PiloteBienConfigurateurModele.DefinirEcotaxeSiNecessaire(this.Demande, result);
          this.DefinirDonneesVrAsynchrone(this.Demande, result);

          // The purchase-option amount is handled after the buy-back commitment and the
          // asynchronous residual-value data, since it depends on both.
          this.PiloteMontantOptionAchat.GereMontantOptionAchat(this.Demande, result);

          // Si on doit modifier la politique prix en cours ou la montant des prestations, on ne doit pas calculer le moteur financier,
          // car ces autres calculs vont s'en charger.
          if (!this.PilotePolitiquePrix.AChangerPolitiquePrixEnCours(this.Demande, result)
            && !this.PilotePolitiquePrestation.AChangerMontantPrestations(this.Demande, result))
          {
            this.PiloteMoteurFinancier.ModifierTarification(this.Demande, result);
          }
        }
        catch (Exception ex)
        {
          Logger.Warn("Erreur survenue lors de la notification d'un changement de propriété aux différents pilotes", ex);
        }
        finally
        {
          this.VerifieEtNotifieChangement(result);
        }
      }

      /// <summary>
      /// Méthode appelée lors du changement de la tarification du moteur financier.
      /// </summary>
      /// <param name="sender">Le sender.</param>
      /// <param name="e">Les arguments.</param>
      protected void PiloteMoteurFinancierTarificationChanged(object sender, OrchestrateurResultEventArgs e)
      {
        Logger.Trace(m => m("Notification de changement de la tarification de la part du '{0}'.", typeof(PiloteMoteurFinancier).FullName));

        // The engine has already filled e.Result. Every after-engine step adds its changes to that
        // same object, so the caller that triggered the engine sees them all in one notification.
        PropertyChangerResult result = e.Result;
        this.CommonCheckAndChange.GereFlagDossierScrivener(ref result, this.Demande);
        this.PiloteVentilationApport.GereVentilationApportApresMoteur(this.Demande, result);

        this.PiloteMontantOptionAchat.GereMontantOptionAchatApresMoteur(this.Demande, result);
        this.PilotePolitiquePrix.ControleApresMoteur(this.Demande, result);
        // The boolean return value is ignored here. If the service amounts change, the
        // MontantPrestationChanged handler runs the engine again, and that leads back to this
        // handler.
        this.PilotePolitiquePrestation.AChangerMontantPrestations(this.Demande, result);
        this.PiloteEngagementReprise.GereEngagementReprise(this.Demande, result);
      }

      /// <summary>
      /// Méthode appelée lors du changement des prestations sur le montant.
      /// </summary>
      /// <param name="sender">Le sender.</param>
      /// <param name="e">Les arguments.</param>
      protected void PolitiquePrestationMontantPrestationChanged(object sender, OrchestrateurResultEventArgs e)
      {
        Logger.Trace(m => m("Notification de changement du montant des prestations de la part du '{0}'.", typeof(PilotePolitiquePrestation).FullName));

        this.PiloteEngagementReprise.GereChangemenentMontantPrestation(this.Demande, e.Result);
        this.PiloteVentilationApport.GereVentilationApport(this.Demande, e.Result);
        this.PiloteMontantOptionAchat.GereMontantOptionAchat(this.Demande, e.Result);
        this.PiloteQuestionnaireSante.GereQuestionnaireSante(this.Demande, e.Result);
        // The engine is recalculated last, after the buy-back, deposit split, purchase-option and
        // health-questionnaire pilots have taken the new service amounts into account.
        this.PiloteMoteurFinancier.ModifierTarification(this.Demande, e.Result);
      }

      /// <summary>
      /// Méthode appelée lors du changement de la politique prix en cours.
      /// </summary>
      /// <param name="sender">Le sender.</param>
      /// <param name="e">Les arguments.</param>
      protected void PolitiquePrixEnCoursChanged(object sender, Services.PilotagePolitiquePrix.PolitiquePrixEnCoursChangedEventArgs e)
      {
        Logger.Trace(m => m("Notification de changement de la politique prix en cours de la part du '{0}'.", typeof(PilotePolitiquePrix).FullName));

        // NotifieNouvellePolitiquePrix returns true when the service pilot will itself trigger the
        // engine. The engine is run here only when it returned false, so a price-policy change
        // leads to a single calculation.
        if (!this.PilotePolitiquePrestation.NotifieNouvellePolitiquePrix(e.PolitiquePrixEnCours, this.Demande, e.Result))
        {
          this.PiloteMoteurFinancier.ModifierTarification(this.Demande, e.Result);
        }
      }

      /// <summary>
      /// Vérifie la règles métiers et notifie si le noeud racine à changé.
      /// </summary>
      /// <param name="result">Résultat du changement de propriété de la demande.</param>
      protected void VerifieEtNotifieChangement(PropertyChangerResult result)
      {
        // Contrôle les règles métiers.
        this.PiloteReglesMetiers.Verifie(this.Demande);

        // Mettre à jour le référentiel utilisé pour la demande
        this.PiloteReferentielDemande.MiseAJourReferentielDemande(this.Demande, result);

        // Notifie le changement de l'orchestrateur.
        this.OnOrchestrateurChanged(this.Demande);
      }
      #endregion

      #region Méthodes privées

      /// <summary>
      /// Définir les données sur le VR Asynchrone
      /// </summary>
      /// <param name="demande">La demande</param>
      /// <param name="result">Résultat du changement de propriété</param>
      private void DefinirDonneesVrAsynchrone(IDemande demande, PropertyChangerResult result)
      {
        double majorationEr;
        _referentielRepository.ParametreContainer.TauxMajorationER.TryGetValue(out majorationEr);
        var estAffaireAsynchrone = false;

        // stopVrAsynchrone à false sinon c'est le controleur qui gère
        var stopVrAsynchrone = _referentielRepository.ParametreContainer.GetParametreValueAsBoolean(
          _referentielRepository.ParametreContainer.StopVrAsynchrone, false);

        var vrAsynchroneNonStoppe = !stopVrAsynchrone;

        var isLocOaEr = this._referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement) ||
                 this._referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(demande.Tarif.TypeFinancement) ||
                 this._referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement) ||
                 this._referentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement);

        // The feature also has to be enabled on the user's profile.
        var vrAsynchroneActifPourProfil = demande.Utilisateur.IsActif_VrAsynchroneParProfil;

        // The quote is flagged as an asynchronous residual-value deal only when four conditions
        // all hold: the stop parameter is off, the user's profile allows it, the financing type is
        // one of the four lease-with-purchase-option buy-back types, and the buy-back surcharge
        // rate is strictly positive. If the rate parameter has no value, TryGetValue leaves it at
        // 0, so the flag stays false.
        estAffaireAsynchrone = vrAsynchroneNonStoppe && vrAsynchroneActifPourProfil && isLocOaEr && majorationEr > 0;
        result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.EstAffaireVrAsynchrone, demande, estAffaireAsynchrone);

        // When the quote is not asynchronous, the surcharge rate and the four scale rates are
        // cleared so that no stale rates from an earlier asynchronous state reach the save or the
        // financial engine. Each reset goes through ChangePropertyWithNotificationIfNecessary, so
        // a field that is already null raises no change.
        if (!estAffaireAsynchrone)
        {
          result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxMajorationER, demande, null);
          result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTICABareme, demande, null);
          result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEGBareme, demande, null);
          result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEGBareme, demande, null);
          result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPeriodeBareme, demande, null);
        }
      }

      #endregion
    }
}
