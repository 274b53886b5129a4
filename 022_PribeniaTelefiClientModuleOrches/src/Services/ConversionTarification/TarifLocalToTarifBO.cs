/*
 * Turns a local pricing request (IDemande) into the back-office Tarif and returns it in a
 * TarifBOWrapper with the request's user and any buy-back quotation response. GetTarifBO is the
 * only public method. It copies header data, policy codes, channel, amounts and rates, then calls
 * private builders for the schedules, buy-back commitment, file fees, asset, sellers and each
 * party: contractant, co-contractant, guarantor and insured natural person. Reference lookups,
 * parameter flags and VAT codes come from the referentiel repository, and rounding and HT/TTC
 * conversion go through Arrondisseur and TaxeCalculateur. GetTarifBO sets the mutable field
 * DureeContext before any builder runs, and GetPrestationTelefiBO reads it for every service line.
 * When StartADPDUO is off, the party builders remove DUO insurance services in place from the
 * request's own service-state objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.ConversionTarification
{
	/// <summary>
	/// Apart from the read-only collaborators set in the constructor, the class holds one mutable
	/// field. That field carries the contract duration from the start of GetTarifBO to the service
	/// conversion done later in the same call.
	/// </summary>
	public class TarifLocalToTarifBO
	{
		private readonly IApplicationDateTime ApplicationDateTime;

		private readonly Calculs.Arrondisseur Arrondisseur;

		private readonly ConverterServices ConverterServices;

		private readonly OrchestrationTarificationLoggerMetier LoggerMetier;

		private readonly IReferentielRepository ReferentielRepository;

		private readonly Calculs.TaxeCalculateur TaxeCalculateur;

		/// <summary>
		/// Contract duration in periods for the request being converted. GetTarifBO writes it from
		/// Tarif.Duree, or from DureeSouhaitee when Duree has no value. GetPrestationTelefiBO
		/// copies it into each service line's EcheanceFin, so a request with Duree 48 yields
		/// services running from échéance 1 to 48.
		/// </summary>
		private int DureeContext;

		/// <summary>
		/// Every collaborator is required. A null argument throws ArgumentNullException naming that
		/// parameter before any field is assigned, so a constructed instance never holds a null
		/// collaborator.
		/// </summary>
		public TarifLocalToTarifBO(IReferentielRepository referentielRepository, ConverterServices converterServices, Calculs.TaxeCalculateur taxeCalculateur, Calculs.Arrondisseur arrondisseur, IApplicationDateTime applicationDateTime, OrchestrationTarificationLoggerMetier loggerMetier)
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
		if (applicationDateTime == null)
		{
			throw new ArgumentNullException("applicationDateTime");
		}
		if (loggerMetier == null)
		{
			throw new ArgumentNullException("loggerMetier");
		}
		ReferentielRepository = referentielRepository;
		ConverterServices = converterServices;
		TaxeCalculateur = taxeCalculateur;
		Arrondisseur = arrondisseur;
		ApplicationDateTime = applicationDateTime;
		LoggerMetier = loggerMetier;
	}

	/// <summary>
	/// Returns null, rather than throwing, when the request or its local tarif is missing.
	/// Otherwise it builds a fresh Tarif on each call, stamped with a new GUID as UniqueIdentifier.
	/// Many nested members of demande are then read without null checks, such as Marche, Devise,
	/// Bien and the metadata objects, so the request must be fully populated.
	/// </summary>
	public TarifBOWrapper GetTarifBO(IDemande demande)
	{
		if (demande == null || demande.Tarif == null)
		{
			return null;
		}
		// Tarif.Duree takes precedence over the requested duration: Duree 36 with DureeSouhaitee
		// 48 gives 36, and no Duree with DureeSouhaitee 48 gives 48. This must happen before
		// GetBienBO and the party builders run, because the service lines they produce read
		// DureeContext.
		if (demande.Tarif.Duree.HasValue)
		{
			DureeContext = 0;
		}
		if (demande.Tarif.Duree.HasValue)
		{
			DureeContext = demande.Tarif.Duree.Value;
		}
		else if (demande.DureeSouhaitee.HasValue)
		{
			DureeContext = demande.DureeSouhaitee.Value;
		}
		Tarif tarif = new Tarif();
		tarif.IdTarification = demande.Tarif.Identifiants.Id;
		// A project reference is attached only when the identifiers carry a project id. When notes
		// are present, one is still created further down with id 0.
		tarif.Projet = ((!demande.Tarif.Identifiants.AProjetId) ? null : new Projet
		{
			IdProjet = demande.Tarif.Identifiants.ProjetId.GetValueOrDefault()
		});
		tarif.NoAffaire = demande.Tarif.Identifiants.NumeroAffaire;
		tarif.UniqueIdentifier = Guid.NewGuid();
		ITarif tarifLocal = demande.Tarif;
		IMetaDonneesPolitiquePrix metaDonneesPolitiquePrix = demande.MetaDonneesPolitiquePrix;
		IMetaDonneesPolitiquePrestation metaDonneesPolitiquePrestation = demande.MetaDonneesPolitiquePrestation;
		IMetaDonneesSocieteGestion metaDonneesSocieteGestion = demande.MetaDonneesSocieteGestion;
		IMetaDonneesReseau metaDonneesReseau = demande.MetaDonneesReseau;
		IMetaDonneesMarqueCommerciale metaDonneesMarqueCommerciale = demande.MetaDonneesMarqueCommerciale;
		IMetaDonneesMoteurFinancier metaDonneesMoteurFinancier = demande.MetaDonneesMoteurFinancier;
		// The origin code on the local tarif wins. The request-level OrigineApport is only the
		// fallback when the tarif has no origin object.
		if (demande.Tarif.OrigineApport == null)
		{
			tarif.OrigineApport = demande.OrigineApport;
		}
		else
		{
			tarif.OrigineApport = demande.Tarif.OrigineApport.Code;
		}
		tarif.EstAffaireVrAsync = demande.Tarif.EstAffaireVrAsynchrone;
		// Here and in the lines below, optional reference codes are sent as empty strings rather
		// than null when their source object is absent.
		tarif.CodeCategorieAffaire = ((metaDonneesPolitiquePrestation.CategorieAffaire != null) ? metaDonneesPolitiquePrestation.CategorieAffaire.Value : string.Empty);
		tarif.CodeMarche = demande.Marche.Code;
		tarif.CodeJourPrelevement = ((tarifLocal.Quantieme != null) ? tarifLocal.Quantieme.Code : string.Empty);
		tarif.CodeNiveauPrixCourant = ((tarifLocal.NiveauPrix != null) ? tarifLocal.NiveauPrix.Code : string.Empty);
		// When no service policy is in force, both codes are empty strings. When one is, the
		// current policy is sent only if it differs from the normal one; otherwise the normal
		// policy is sent. When the normal policy is null, the current policy is sent instead.
		if (metaDonneesPolitiquePrestation.APolitiquePrestationEnCours)
		{
			if (metaDonneesPolitiquePrestation.PolitiquePrestationNormaleEnCours != null && metaDonneesPolitiquePrestation.PolitiquePrestationEnCours != null && !string.Equals(metaDonneesPolitiquePrestation.PolitiquePrestationNormaleEnCours.IdPolitiquePrestation, metaDonneesPolitiquePrestation.PolitiquePrestationEnCours.IdPolitiquePrestation))
			{
				tarif.CodePolitiquePrestation = metaDonneesPolitiquePrestation.PolitiquePrestationEnCours.IdPolitiquePrestation;
			}
			else
			{
				tarif.CodePolitiquePrestation = (metaDonneesPolitiquePrestation.PolitiquePrestationNormaleEnCours ?? metaDonneesPolitiquePrestation.PolitiquePrestationEnCours).IdPolitiquePrestation;
			}
			// The promotional service policy is read only when a policy is in force and the promo
			// flag is set. In every other case the promo code is an empty string.
			tarif.CodePolitiquePrestationPromo = (metaDonneesPolitiquePrestation.APolitiquePrestationPromoEnCours ? metaDonneesPolitiquePrestation.PolitiquePrestationPromoEnCours.IdPolitiquePrestation : string.Empty);
		}
		else
		{
			tarif.CodePolitiquePrestation = (tarif.CodePolitiquePrestationPromo = string.Empty);
		}
		tarif.CodePolitiquePrix = metaDonneesPolitiquePrix.PolitiquePrixCode;
		// Société de gestion, commercial brand and network follow one pattern: the code when the
		// metadata says one is present, an empty string otherwise. The forced flags are copied as
		// they are.
		tarif.CodeSocieteGestion = (metaDonneesSocieteGestion.ASocieteGestion ? metaDonneesSocieteGestion.SocieteGestion.Code : string.Empty);
		tarif.IsSocieteGestionForcee = metaDonneesSocieteGestion.EstSocieteGestionForcee;
		tarif.CodeMarqueCommerciale = (metaDonneesMarqueCommerciale.AMarqueCommerciale ? metaDonneesMarqueCommerciale.MarqueCommerciale.Code : string.Empty);
		tarif.CodeReseau = (metaDonneesReseau.AReseau ? metaDonneesReseau.Reseau.Code : string.Empty);
		tarif.IsReseauForce = metaDonneesReseau.EstReseauForce;
		// The campaign and the campaign description are looked up by the channel's codes, and
		// either lookup may return null. In that case only that sub-object is null; the channel
		// itself is still sent with its code and type. Without a channel, IdCanal is an empty
		// string and Canal is null.
		if (demande.Canal != null)
		{
			ICanal canal = demande.Canal;
			ICampagne campagne = ReferentielRepository.Campagnes.Get(canal.CampagneCode);
			IDescriptifCampagne descriptifCampagne = ReferentielRepository.DescriptifsCampagne.Get(canal.DescriptifCampagneCode);
			tarif.IdCanal = canal.Code;
			tarif.Canal = new Canal
			{
				Id = canal.Code,
				Campagne = ((campagne == null) ? null : new Campagne
				{
					Code = campagne.Code,
					Libelle = campagne.Libelle
				}),
				DescriptifCampagne = ((descriptifCampagne == null) ? null : new DescriptifCampagne
				{
					Code = descriptifCampagne.Code,
					Libelle = descriptifCampagne.Libelle
				}),
				Type = canal.Type
			};
		}
		else
		{
			tarif.IdCanal = string.Empty;
			tarif.Canal = null;
		}
		// The tarif's tax code is the rent VAT parameter. The asset built in GetBienBO carries the
		// asset VAT parameter instead.
		tarif.CodeTaxe = ReferentielRepository.ParametreContainer.TvaLoyer.Value;
		tarif.Commentaire = demande.Tarif.CommentairesVendeur;
		tarif.CommentaireDecision = demande.Tarif.CommentairesAgence;
		tarif.CodeDevise = demande.Devise.Code;
		tarif.IsScrivener = demande.EstUnDossierScrivener;
		tarif.LivraisonImmediate = demande.Bien.LivraisonImmediate;
		// A missing down payment becomes 0 rather than null.
		tarif.Apport = demande.Tarif.MontantApportTTC ?? 0.0;
		tarif.PalierCibleBudget = metaDonneesMoteurFinancier.PalierCibleMontant;
		tarif.PalierCibleDuree = metaDonneesMoteurFinancier.PalierCibleDuree;
		tarif.PalierCibleNumero = metaDonneesMoteurFinancier.PalierCibleIndex;
		// An unconfigured asset sends a single untaxed-fee amount. A configured asset sends a list
		// instead, with one entry per present amount in the fixed order AUTRE, CARBURANT,
		// CARTEGRISE. For example, only fuel 50 and registration 200 gives CARBURANT 50 then
		// CARTEGRISE 200, and no amounts at all gives an empty list.
		if (!demande.MetaDonneesConfigurationBien.EstConfigure)
		{
			tarif.FraisNonTaxes = demande.Bien.FraisNonTaxes;
		}
		else
		{
			tarif.ListFraisNonTaxes = new List<Pribenia.Telefi.Bo.Tarification.FraisNonTaxes>();
			if (demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres.HasValue)
			{
				tarif.ListFraisNonTaxes.Add(new Pribenia.Telefi.Bo.Tarification.FraisNonTaxes
				{
					CodeFrais = "AUTRE",
					MontantFrais = demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres.GetValueOrDefault()
				});
			}
			if (demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant.HasValue)
			{
				tarif.ListFraisNonTaxes.Add(new Pribenia.Telefi.Bo.Tarification.FraisNonTaxes
				{
					CodeFrais = "CARBURANT",
					MontantFrais = demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant.GetValueOrDefault()
				});
			}
			if (demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise.HasValue)
			{
				tarif.ListFraisNonTaxes.Add(new Pribenia.Telefi.Bo.Tarification.FraisNonTaxes
				{
					CodeFrais = "CARTEGRISE",
					MontantFrais = demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise.GetValueOrDefault()
				});
			}
		}
		// The HT amounts to finance and the HT purchase option go through Arrondisseur, while the
		// matching TTC amounts are copied unchanged.
		tarif.MontantAFinancerHT = Arrondisseur.ArrondisParDefaut(tarifLocal.MontantValeurPreteeHT);
		tarif.MontantAFinancerTTC = tarifLocal.MontantValeurPreteeTTC;
		tarif.MontantDepotDeGarantie = tarifLocal.MontantDepotDeGarantie ?? 0.0;
		tarif.MontantOptionAchat = tarifLocal.MontantOptionAchatTTC;
		tarif.MontantOptionAchatHT = Arrondisseur.ArrondisParDefaut(tarifLocal.MontantOptionAchatHT);
		// The market spread is looked up for the request's market. It falls back to 0 when the
		// lookup returns null.
		tarif.SpreadTauxMarche = (ReferentielRepository.TauxMarches.Get(demande.Marche)?.Value ?? 0.0);
		tarif.TauxTAEG = tarifLocal.TauxTAEG;
		tarif.TauxTAEGBareme = tarifLocal.TauxTAEGBareme;
		tarif.TauxTEG = tarifLocal.TauxTEG;
		tarif.TauxTEGBareme = tarifLocal.TauxTEGBareme;
		tarif.TauxTICA = tarifLocal.TauxTICA;
		tarif.TauxTICABareme = tarifLocal.TauxTICABareme;
		tarif.TauxTAEA = tarifLocal.TauxTAEA;
		tarif.TauxPeriodeBareme = tarifLocal.TauxPeriodeBareme;
		tarif.TauxMajorationER = tarifLocal.TauxMajorationER;
		tarif.MontantMensuelTAEA = metaDonneesPolitiquePrestation.AssuranceDePersonneMontantParPeriodeTTC;
		tarif.MontantTotalTAEA = metaDonneesPolitiquePrestation.AssuranceDePersonneMontantGlobalTTC;
		tarif.LibelleAssurances = metaDonneesPolitiquePrestation.AssuranceDePersonneLibelle;
		// The pricing date comes from the injected IApplicationDateTime, not directly from the
		// system clock.
		tarif.DateTarification = ApplicationDateTime.Now;
		tarif.Duree = tarifLocal.Duree;
		if (metaDonneesPolitiquePrix != null)
		{
			tarif.TypeTaux = metaDonneesPolitiquePrix.TypeTauxCourant.Value;
		}
		// The product type chooses the schedule builders: LOA or LLD use the leasing builders, and
		// credit uses the credit builders. A product matching none of the three leaves both
		// EcheancierApparent and EcheancierFinancier unset.
		if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier) || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
		{
			tarif.EcheancierApparent = GetEcheancierApparentLoaLldBO(demande);
			tarif.EcheancierFinancier = GetEcheancierFinancierLldOuLOABO(demande);
		}
		else if (ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
		{
			tarif.EcheancierApparent = GetEcheancierApparentCreditBO(demande);
			tarif.EcheancierFinancier = GetEcheancierFinancierCreditBO(demande);
		}
		// The buy-back commitment is built only when the request must capture buy-back details or
		// display the forecast mileage. Otherwise EngagementDeReprise stays unset.
		if (demande.MetaDonneesEngagementReprise.DoitSaisirInformationsReprise || demande.MetaDonneesEngagementReprise.DoitAfficherKilometragePrevisionnel)
		{
			tarif.EngagementDeReprise = GetEngagementDeRepriseBO(demande.Tarif.EngagementDeReprise, demande);
		}
		tarif.Frais = GetFraisDossierBO(demande);
		// Financial product, commercial product and financing type are read from the local tarif
		// without null checks, so all three must be set.
		tarif.ProduitFinancement = new ProduitFinancement
		{
			IdProduitFinancement = tarifLocal.ProduitFinancement.Code,
			ProduitCommercial = new ProduitCommercial
			{
				Code = tarifLocal.ProduitCommercial.Code
			},
			TypeFinancement = new Pribenia.Telefi.Bo.Tarification.TypeFinancement
			{
				IdTypeFinancement = tarifLocal.TypeFinancement.Code
			}
		};
		// The asset and party conversions come after DureeContext is set at the top of this
		// method, because the service lines they produce read it.
		tarif.Bien = GetBienBO(demande.Bien, demande, demande.MetaDonneesConfigurationBien);
		tarif.VendeurEKIP = GetVendeurBO(demande);
		tarif.VendeurEKIPFM = GetVendeurFMBO(demande);
		tarif.VendeurExterne = GetVendeurExterneBO(demande);
		tarif.IsContractantPartage = demande.EstContractantPartage;
		// Without an Apporteur, both SpreadTauxApporteur and the Apporteur wrapper keep their
		// defaults.
		if (demande.Apporteur != null)
		{
			tarif.SpreadTauxApporteur = demande.Apporteur.SpreadTaux;
			tarif.Apporteur = new TiersApporteur
			{
				Concession = demande.Apporteur
			};
		}
		tarif.IntermediaireVente = demande.IntermediaireVente;
		tarif.Gestionnaire = demande.Gestionnaire;
		// The supplier goes through Fournisseur.ToFournisseur, while the repreneur tiers is
		// wrapped as it is.
		if (demande.Fournisseur != null)
		{
			tarif.Fournisseur = new TiersFournisseur
			{
				Tiers = Fournisseur.ToFournisseur(demande.Fournisseur)
			};
		}
		if (demande.Repreneur != null)
		{
			tarif.Repreneur = new TiersRepreneur
			{
				Tiers = demande.Repreneur
			};
		}
		// GetContractantBO has no null guard on demande.Contractant, so every request must carry a
		// contractant.
		tarif.Contractant = GetContractantBO(demande);
		tarif.CoContractant = GetCoContractantBO(demande);
		// tarif.CoContractant is non-null only when demande.CoContractant is non-null, so the
		// second half of the test can safely read it. The relation type is copied only when the
		// local one is set.
		if (tarif.CoContractant != null && demande.CoContractant.TypeRelationTiers != null)
		{
			tarif.CoContractant.TypeRelationTiers = new TypeRelationTiers
			{
				Code = demande.CoContractant.TypeRelationTiers.Code
			};
		}
		// tarif.Caution is non-null only for an active local guarantor, so demande.Caution is set
		// whenever the relation type is read.
		tarif.Caution = GetCautionBO(demande);
		if (tarif.Caution != null && demande.Caution.TypeRelationTiers != null)
		{
			tarif.Caution.TypeRelationTiers = new TypeRelationTiers
			{
				Code = demande.Caution.TypeRelationTiers.Code
			};
		}
		// The insured natural person is built from the co-contractant acting as company director,
		// which is why its relation type comes from demande.CoContractant. This field and
		// tarif.CoContractant are never both set, because GetCoContractantBO returns null for a
		// director and GetPersonnePhysiqueAssureeBO returns null for anyone else.
		tarif.PersonnePhysiqueAssuree = GetPersonnePhysiqueAssureeBO(demande);
		if (tarif.PersonnePhysiqueAssuree != null && demande.CoContractant.TypeRelationTiers != null)
		{
			tarif.PersonnePhysiqueAssuree.TypeRelationTiers = new TypeRelationTiers
			{
				Code = demande.CoContractant.TypeRelationTiers.Code
			};
		}
		// A non-null parser result marks the rate as freely entered and copies its type and value.
		// Otherwise all three fields are set to null, not false or zero.
		Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.TauxParserResult tauxSaisi = GetTauxSaisi(demande);
		if (tauxSaisi != null)
		{
			tarif.TauxLibre = true;
			tarif.TypeTauxLibre = tauxSaisi.TypeTaux.Value;
			tarif.TauxCodeSaisi = tauxSaisi.Value;
		}
		else
		{
			tarif.TypeTauxLibre = null;
			tarif.TauxLibre = null;
			tarif.TauxCodeSaisi = null;
		}
		// The quotation response is not put on the Tarif itself; it is handed to the wrapper as a
		// separate argument.
		ReponseCotation reponseCotation = null;
		if (demande.Tarif.EngagementDeReprise != null)
		{
			reponseCotation = demande.Tarif.EngagementDeReprise.ReponseCotation;
		}
		// Notes are sent only when the list exists, is non-empty and its first entry is non-null.
		// A project with id 0 is created first when none was attached from the identifiers, so the
		// notes always come with a project object.
		if (demande.MetaDonneesNote != null && demande.MetaDonneesNote.ListeNotes != null && demande.MetaDonneesNote.ListeNotes.Count > 0 && demande.MetaDonneesNote.ListeNotes.First() != null)
		{
			if (tarif.Projet == null)
			{
				tarif.Projet = new Projet
				{
					IdProjet = 0L
				};
			}
			tarif.ListeNotes = demande.MetaDonneesNote.ListeNotes;
		}
		// A missing purchase-option percentage becomes 0.
		tarif.PourcentageOptionAchat = demande.Tarif.TauxOptionAchatTTC ?? 0.0;
		// Mandates use the same non-empty, first-entry-not-null test as notes, but need no
		// project.
		if (demande.MetaDonneesMandat != null && demande.MetaDonneesMandat.ListeMandats != null && demande.MetaDonneesMandat.ListeMandats.Count > 0 && demande.MetaDonneesMandat.ListeMandats.First() != null)
		{
			tarif.ListMandats = demande.MetaDonneesMandat.ListeMandats;
		}
		tarif.IsAffaireEnCoursDeModif = demande.IsAffaireEnCoursDeModif;
		// The pledge fee block is null when the pledge metadata reports no fee.
		tarif.TarificationFraisGage = GetTarificationFraisGage(demande);
		tarif.LoyersOffertsEffectifs = demande.MetaDonneesMoteurFinancier.LoyersOffertsEffectifs;
		tarif.LoyersOffertsMontant = demande.MetaDonneesMoteurFinancier.LoyersOffertsMontant;
		tarif.DateDemandeAffectationProduction = demande.MetaDonneesReseau.DateDemandeAffectationProduction;
		tarif.Conseiller = demande.Conseiller;
		// The user and the quotation response travel beside the Tarif in the wrapper rather than
		// inside it.
		return new TarifBOWrapper(tarif, demande.Utilisateur, reponseCotation);
	}

	/// <summary>
	/// Builds a plain Bien, or a BienVehiculeMotorise when the nature is a motorised vehicle, so
	/// that the vehicle-only fields can be set further down. EtatVehicule, TypeUsage and the
	/// configuration metadata are read without null checks.
	/// </summary>
	private Bien GetBienBO(IBien bienLocal, IDemande demande, IMetaDonneesConfigurationBien metaDonneesConfigurationBienLocal)
	{
		Bien bien = new Bien();
		if (bienLocal.Nature != null && bienLocal.Nature.EstNatureBienPourVehiculeMotorise())
		{
			bien = new BienVehiculeMotorise();
		}
		bien.CodeEtatBien = bienLocal.EtatVehicule.Code;
		bien.CodeTaxe = ReferentielRepository.ParametreContainer.TvaBien.Value;
		bien.CodeUsageBien = bienLocal.TypeUsage.Code;
		// A missing delivery date becomes DateTime's default value.
		bien.DateLivraison = demande.Bien.DateLivraison.GetValueOrDefault();
		bien.DateMiseEnCirculation = bienLocal.DateMiseEnCirculation;
		if (bienLocal.Gamme != null)
		{
			bien.Gamme = new Gamme
			{
				Code = bienLocal.Gamme.Code,
				CodePRIBENIA = bienLocal.Gamme.CodePRIBENIA,
				Libelle = bienLocal.Gamme.Libelle
			};
		}
		// The StopBaseCYSATIX flag decides further down which external model base is recorded. The
		// StopBienCYSATIX flag is read but its value is not used.
		bool stopBaseCysatix = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBaseCYSATIX);
		ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX);
		bien.GarantieConstructeur = bienLocal.GarantieConstructeur ?? 0;
		bien.Immatriculable = bienLocal.Immatriculable;
		// Asset services are the current service states whose application type is the asset, with
		// packages excluded. A null EtatEnCours counts as an empty list, and GetPrestationTelefiBO
		// turns that into a null ListPrestation.
		List<IPrestationEtat> prestationEtats = (demande.MetaDonneesPolitiquePrestation.EtatEnCours ?? new List<IPrestationEtat>()).Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.Bien && !prestationEtat.EstUnPackage).ToList();
		bien.ListPrestation = GetPrestationTelefiBO(prestationEtats);
		bien.ListPrestationPresente = demande.MetaDonneesConversionTarif.PrestaPresenteeBien;
		if (bienLocal.Marque != null)
		{
			bien.Marque = new Marque
			{
				Code = bienLocal.Marque.Code,
				Libelle = bienLocal.Marque.Libelle
			};
		}
		// The referential code and label are used only when the asset has a referential model that
		// the repository finds for its brand, range and model. Otherwise the code is -1 and the
		// label is the typed model name. For example, a model typed in by hand and absent from the
		// referential gives code -1 and label ModeleSaisi.
		bien.Modele = new Modele
		{
			Code = ((bienLocal.AModeleReferentiel && !ReferentielRepository.Modeles.EstModeleNonTrouver(bienLocal.Marque, bienLocal.Gamme, bienLocal.Modele)) ? bienLocal.Modele.Code : (-1)),
			Libelle = ((bienLocal.AModeleReferentiel && !ReferentielRepository.Modeles.EstModeleNonTrouver(bienLocal.Marque, bienLocal.Gamme, bienLocal.Modele)) ? bienLocal.Modele.Libelle : bienLocal.ModeleSaisi),
			LibellePribenia = ((bienLocal.ModeleComplet != null) ? bienLocal.ModeleComplet.LibellePRIBENIA : string.Empty)
		};
		// A non-empty PRIBENIA label on the full model then replaces the label chosen above,
		// whichever branch produced it.
		if (bienLocal.ModeleComplet != null && !string.IsNullOrEmpty(bienLocal.ModeleComplet.LibellePRIBENIA))
		{
			bien.Modele.Libelle = bienLocal.ModeleComplet.LibellePRIBENIA;
		}
		bien.LibelleComplementaireMarqueModele = bienLocal.LibelleComplementaireMarqueModele;
		bien.MontantArgus = bienLocal.ValeurArgus;
		bien.CleArgus = bienLocal.CleArgus;
		bien.UrlPhoto = bienLocal.UrlPhoto;
		bien.TvaApplicable = bienLocal.TvaApplicable;
		// The ecotax is stored negated when it is a bonus. For example, MontantEcotaxe 1000 gives
		// -1000 for a bonus and 1000 otherwise, and a missing amount gives 0 in both cases.
		if (bienLocal.EstEcotaxeBonus)
		{
			bien.MontantEcoTaxe = -(bienLocal.MontantEcotaxe ?? 0.0);
		}
		else
		{
			bien.MontantEcoTaxe = bienLocal.MontantEcotaxe ?? 0.0;
		}
		bien.MontantSuperMalus = bienLocal.MontantSuperMalus ?? 0.0;
		bien.MontantOptions = bienLocal.MontantOptionsTTC;
		bien.MontantAccessoires = demande.Bien.MontantAccessoireTTC;
		if (bienLocal.Nature != null)
		{
			bien.Nature = new Pribenia.Telefi.Bo.Biens.Nature
			{
				Code = bienLocal.Nature.Code
			};
		}
		bien.NumeroImmat = bienLocal.Immatriculation;
		bien.NumeroSerie = bienLocal.NumeroDeSerie;
		bien.Segment = bienLocal.Segment;
		bien.SegmentEurope = bienLocal.SegmentEurope;
		bien.SegmentReferentiel = bienLocal.SegmentReferentiel;
		bien.CodeSegment = bienLocal.CodeSegment;
		bien.CodeSegmentClasse1Mirerex = bienLocal.CodeSegmentClasse1Mirerex;
		bien.CodeSegmentClasse1Prs = bienLocal.CodeSegmentClasse1Prs;
		// The HT purchase price is rounded by Arrondisseur. The TTC price is taken as it is, with
		// null becoming 0.
		bien.PrixAchatHT = Arrondisseur.ArrondisParDefaut(bienLocal.MontantPrixAchatHT);
		bien.PrixAchatTTC = bienLocal.MontantPrixAchatTTC.GetValueOrDefault();
		bien.Ptac = bienLocal.Ptac;
		bien.PrixPublicTTC = metaDonneesConfigurationBienLocal.MontantPrixPublicTTC;
		// A missing public HT price becomes 0. Otherwise Math.Round with two decimals uses the
		// default to-even midpoint rule, so 10.125 gives 10.12.
		bien.PrixPublicHT = Math.Round(metaDonneesConfigurationBienLocal.MontantPrixPublicHT ?? 0.0, 2);
		bien.TauxRemise = metaDonneesConfigurationBienLocal.TauxRemise;
		bien.ListOption = bienLocal.Options;
		bien.ListAccessoire = bienLocal.Accessoires;
		bien.CouleurExterieure = bienLocal.CouleurExterieure;
		bien.CouleurInterieure = bienLocal.CouleurInterieure;
		// Like the test at the top, this test checks Nature for null first. The
		// cast holds because a vehicle nature always produced a BienVehiculeMotorise above.
		if (bienLocal.Nature != null && bienLocal.Nature.EstNatureBienPourVehiculeMotorise())
		{
			((BienVehiculeMotorise)bien).Cylindree = bienLocal.Cylindree;
			if (bienLocal.Energie != null)
			{
				((BienVehiculeMotorise)bien).Energie = new Pribenia.Telefi.Bo.Biens.Energie
				{
					Code = bienLocal.Energie.Code
				};
			}
			((BienVehiculeMotorise)bien).KilometrageCompteur = bienLocal.KilometrageCompteur;
			// The door count is copied only when a model object exists; otherwise NbPortes keeps
			// its default.
			if (bienLocal.Modele != null)
			{
				((BienVehiculeMotorise)bien).NbPortes = bienLocal.Modele.NombrePortes;
			}
			((BienVehiculeMotorise)bien).PuissanceFiscale = bienLocal.PuissanceFiscale;
			((BienVehiculeMotorise)bien).TxCO2 = bienLocal.TauxCO2;
		}
		// The Argus base is recorded only when StopBaseCYSATIX is on and the asset's external base is
		// Argus. In every other case the CYSATIX base code is used.
		if (stopBaseCysatix && ReferentielRepository.BaseModeleContainer.EstArgus(bienLocal.BaseExterne))
		{
			bien.CodeBaseExterne = ReferentielRepository.BaseModeleContainer.BaseModeleArgus.Code;
		}
		else
		{
			bien.CodeBaseExterne = ReferentielRepository.BaseModeleContainer.BaseModeleCYSATIX.Code;
		}
		// The external reference is the asset's vehicle reference, whichever external base code
		// was chosen just above.
		bien.CodeReferenceExterne = bienLocal.ReferenceVehicule;
		return bien;
	}

	/// <summary>
	/// Returns null when there is no guarantor or it is inactive. Otherwise it builds the tiers
	/// through the particulier or PPNS builder according to the tiers type, attaches the
	/// guarantor's services and age band, and marks it as payer when the tarif's payer role is the
	/// guarantor.
	/// </summary>
	private TiersTarification GetCautionBO(IDemande demande)
	{
		if (demande.Caution == null || !demande.Caution.EstActive)
		{
			return null;
		}
		ITiers caution = demande.Caution;
		TiersTarification cautionBO = new TiersTarification();
		string codeTypeTiers = caution.TypeContractant.CodeTypeTiers;
		bool estParticulier = ReferentielRepository.TypesTiers.EstParticulier(codeTypeTiers);
		bool estPersonnePhysiqueNonSalarie = ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(codeTypeTiers);
		// The StartADPDUO flag is read once here and governs the DUO filtering of every guarantor
		// état below.
		bool startAdpDuo = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StartADPDUO);
		if (estParticulier)
		{
			cautionBO.Tiers = GetTiersParticulierBO(caution);
			// QuestionnaireDeSanteRequis is a nullable bool compared with true, so null counts as
			// not required. When a health-questionnaire result exists, the refusal-rule labels of
			// the entry whose role is CAUT become the guarantor's motive labels.
			if (((TiersParticulier)cautionBO.Tiers).QuestionnaireDeSanteRequis == true && demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante != null)
			{
				TiersQuestionnaireSante tiersQuestionnaireSante = demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante.Dossier.Tiers.FirstOrDefault((TiersQuestionnaireSante t) => t.Role == "CAUT");
				cautionBO.LibelleMotifs = tiersQuestionnaireSante.DetailRegleKO.Select((DetailRegleKO r) => r.Libelle).ToList();
			}
		}
		// The PPNS test runs after the particulier test instead of in an else branch, so when both
		// tests match, the PPNS object replaces the particulier one.
		if (estPersonnePhysiqueNonSalarie)
		{
			cautionBO.Tiers = GetTiersPPNSBO(caution);
			if (((TiersParticulier)cautionBO.Tiers).QuestionnaireDeSanteRequis == true && demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante != null)
			{
				TiersQuestionnaireSante tiersQuestionnaireSantePPNS = demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante.Dossier.Tiers.FirstOrDefault((TiersQuestionnaireSante t) => t.Role == "CAUT");
				cautionBO.LibelleMotifs = tiersQuestionnaireSantePPNS.DetailRegleKO.Select((DetailRegleKO r) => r.Libelle).ToList();
			}
		}
		// Where and ToList copy only the outer list. The RemoveAll calls below therefore edit the
		// PrestationsApplicables lists of the état objects owned by
		// demande.MetaDonneesPolitiquePrestation, and the removal outlasts this call.
		List<IPrestationEtat> prestationEtats = (demande.MetaDonneesPolitiquePrestation.EtatEnCours ?? new List<IPrestationEtat>()).Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.Caution).ToList();
		foreach (IPrestationEtat etat in prestationEtats)
		{
			if (!startAdpDuo)
			{
				// With ADP DUO off, this drops top-level services whose insurance type starts with
				// DUO, then children of a DUO parent. A shorter insurance type is not DUO.
				etat.PrestationsApplicables.RemoveAll((IPrestationApplicableDetail p) => p.PrestationApplicable.TypeAssurance != null && p.PrestationApplicable.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal) && p.PrestationParente == null);
				etat.PrestationsApplicables.RemoveAll((IPrestationApplicableDetail x) => x.PrestationParente != null && x.PrestationParente.TypeAssurance != null && x.PrestationParente.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal));
			}
		}
		cautionBO.ListPrestation = GetPrestationTelefiBO(prestationEtats);
		// The band is the selected value of the first personal-insurance état, and no band is set
		// when that value is null. Missing bounds become 0: a band with Min 18 and no Max gives
		// TrancheAge(18, 0).
		ITrancheAgeMetadata trancheAgeMetadata = prestationEtats.Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.EstUneAssuranceDePersonne).Select((IPrestationEtat prestationEtat) => prestationEtat.TranchesAge.ValeurSelectionnee).FirstOrDefault();
		if (trancheAgeMetadata != null)
		{
			cautionBO.Tiers.TrancheAge = new TrancheAge(trancheAgeMetadata.Tranche.Min.GetValueOrDefault(), trancheAgeMetadata.Tranche.Max.GetValueOrDefault());
		}
		cautionBO.ListPrestationPresente = demande.MetaDonneesConversionTarif.PrestaPresenteeCaution;
		// The guarantor is payer when the tarif's payer role is the guarantor role. Its bank
		// details are sent only in that case, and only when they are present and not empty.
		cautionBO.IsPayeur = ReferentielRepository.RolesTiers.EstCaution(demande.Tarif.TiersPayeur);
		if (cautionBO.IsPayeur && caution.CoordonneesBancaires != null && !caution.CoordonneesBancaires.EstVide)
		{
			cautionBO.Tiers.RIB = caution.CoordonneesBancaires.ToCoordonneesBancairesBO();
		}
		// With Common.Logging the message callback runs only when debug output is enabled, so the
		// string is not formatted otherwise.
		LoggerMetier.Logger.Debug(delegate(global::Common.Logging.FormatMessageHandler m)
		{
			m("Caution isPayeur: {0}", cautionBO.IsPayeur);
		});
		return cautionBO;
	}

	/// <summary>
	/// A null monthly amount gives no charge object. Otherwise it returns a euro charge with id 0;
	/// for example, 350 gives MontantChargeMensuel 350 in the euro currency code.
	/// </summary>
	private Pribenia.Telefi.Bo.Tiers.Charges GetChargeBO(double? montant)
	{
		if (!montant.HasValue)
		{
			return null;
		}
		return new Pribenia.Telefi.Bo.Tiers.Charges
		{
			CodeDevise = ReferentielRepository.Devises.Euro.Code,
			IdCharge = 0,
			MontantChargeMensuel = montant.GetValueOrDefault()
		};
	}

	/// <summary>
	/// Returns null for a co-contractant who is a director, leaving that person to
	/// GetPersonnePhysiqueAssureeBO, and also for a missing or inactive one. The rest mirrors
	/// GetCautionBO, using role COEM for health reasons and the co-contractant application type,
	/// presented services and payer role.
	/// </summary>
	private TiersTarification GetCoContractantBO(IDemande demande)
	{
		bool startAdpDuo = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StartADPDUO);
		if (demande.CoContractant != null && demande.CoContractant.EstDirigeant)
		{
			return null;
		}
		if (demande.CoContractant == null || !demande.CoContractant.EstActive)
		{
			return null;
		}
		ITiers coContractant = demande.CoContractant;
		TiersTarification coContractantBO = new TiersTarification();
		if (ReferentielRepository.TypesTiers.EstParticulier(coContractant.TypeContractant.CodeTypeTiers))
		{
			coContractantBO.Tiers = GetTiersParticulierBO(coContractant);
			if (((TiersParticulier)coContractantBO.Tiers).QuestionnaireDeSanteRequis == true && demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante != null)
			{
				TiersQuestionnaireSante tiersQuestionnaireSante = demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante.Dossier.Tiers.FirstOrDefault((TiersQuestionnaireSante t) => t.Role == "COEM");
				coContractantBO.LibelleMotifs = tiersQuestionnaireSante.DetailRegleKO.Select((DetailRegleKO r) => r.Libelle).ToList();
			}
		}
		if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(coContractant.TypeContractant.CodeTypeTiers))
		{
			coContractantBO.Tiers = GetTiersPPNSBO(coContractant);
			if (((TiersParticulier)coContractantBO.Tiers).QuestionnaireDeSanteRequis == true && demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante != null)
			{
				TiersQuestionnaireSante tiersQuestionnaireSantePPNS = demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante.Dossier.Tiers.FirstOrDefault((TiersQuestionnaireSante t) => t.Role == "COEM");
				coContractantBO.LibelleMotifs = tiersQuestionnaireSantePPNS.DetailRegleKO.Select((DetailRegleKO r) => r.Libelle).ToList();
			}
		}
		List<IPrestationEtat> prestationEtats = (demande.MetaDonneesPolitiquePrestation.EtatEnCours ?? new List<IPrestationEtat>()).Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.CoContractant).ToList();
		foreach (IPrestationEtat etat in prestationEtats)
		{
			if (!startAdpDuo)
			{
				// This is the same two-step DUO removal as for the guarantor, applied in place to
				// the co-contractant's états.
				etat.PrestationsApplicables.RemoveAll((IPrestationApplicableDetail p) => p.PrestationApplicable.TypeAssurance != null && p.PrestationApplicable.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal) && p.PrestationParente == null);
				etat.PrestationsApplicables.RemoveAll((IPrestationApplicableDetail x) => x.PrestationParente != null && x.PrestationParente.TypeAssurance != null && x.PrestationParente.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal));
			}
		}
		coContractantBO.ListPrestation = GetPrestationTelefiBO(prestationEtats);
		ITrancheAgeMetadata trancheAgeMetadata = prestationEtats.Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.EstUneAssuranceDePersonne).Select((IPrestationEtat prestationEtat) => prestationEtat.TranchesAge.ValeurSelectionnee).FirstOrDefault();
		if (trancheAgeMetadata != null)
		{
			coContractantBO.Tiers.TrancheAge = new TrancheAge(trancheAgeMetadata.Tranche.Min.GetValueOrDefault(), trancheAgeMetadata.Tranche.Max.GetValueOrDefault());
		}
		coContractantBO.ListPrestationPresente = demande.MetaDonneesConversionTarif.PrestaPresenteeCoContractant;
		coContractantBO.IsPayeur = ReferentielRepository.RolesTiers.EstCoContractant(demande.Tarif.TiersPayeur);
		if (coContractantBO.IsPayeur && coContractant.CoordonneesBancaires != null && !coContractant.CoordonneesBancaires.EstVide)
		{
			// As for the guarantor, bank details are sent only when the co-contractant is the
			// payer and the details are not empty.
			coContractantBO.Tiers.RIB = coContractant.CoordonneesBancaires.ToCoordonneesBancairesBO();
		}
		LoggerMetier.Logger.Debug(delegate(global::Common.Logging.FormatMessageHandler m)
		{
			m("CoContractant isPayeur: {0}", coContractantBO.IsPayeur);
		});
		return coContractantBO;
	}

	/// <summary>
	/// Unlike the co-contractant and the guarantor, the contractant has no null or active check.
	/// The particulier, entreprise and PPNS tests run one after another, and each match replaces
	/// Tiers. A company receives the request's co-contractant as its director.
	/// </summary>
	private TiersTarification GetContractantBO(IDemande demande)
	{
		IContractant contractant = demande.Contractant;
		TiersTarification contractantBO = new TiersTarification();
		ReferentielRepository.MotifsQS.GetAll();
		bool startAdpDuo = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StartADPDUO);
		if (ReferentielRepository.TypesTiers.EstParticulier(contractant.TypeContractant.CodeTypeTiers))
		{
			contractantBO.Tiers = GetTiersParticulierBO(contractant);
			if (((TiersParticulier)contractantBO.Tiers).QuestionnaireDeSanteRequis == true && demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante != null)
			{
				TiersQuestionnaireSante tiersQuestionnaireSante = demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante.Dossier.Tiers.FirstOrDefault((TiersQuestionnaireSante t) => t.Role == "CLIE");
				contractantBO.LibelleMotifs = tiersQuestionnaireSante.DetailRegleKO.Select((DetailRegleKO r) => r.Libelle).ToList();
			}
		}
		if (ReferentielRepository.TypesTiers.EstEntreprise(contractant.TypeContractant.CodeTypeTiers))
		{
			// A null Utilisateur passes a null login, which only ends up on any beneficial-owner
			// block.
			contractantBO.Tiers = GetTiersEntrepriseBO(contractant, demande.CoContractant, demande.Statut, demande.Utilisateur?.Login);
		}
		if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(contractant.TypeContractant.CodeTypeTiers))
		{
			contractantBO.Tiers = GetTiersPPNSBO(contractant);
			// Like the other branches, this checks that
			// ResultatNecessiteQuestionnaireSante is non-null before reading the CLIE entry.
			if (((TiersParticulier)contractantBO.Tiers).QuestionnaireDeSanteRequis.GetValueOrDefault() && demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante != null)
			{
				TiersQuestionnaireSante tiersQuestionnaireSantePPNS = demande.MetaDonneesQuestionnaireSante.ResultatNecessiteQuestionnaireSante.Dossier.Tiers.FirstOrDefault((TiersQuestionnaireSante t) => t.Role == "CLIE");
				contractantBO.LibelleMotifs = tiersQuestionnaireSantePPNS.DetailRegleKO.Select((DetailRegleKO r) => r.Libelle).ToList();
			}
		}
		// Services, age band and presented services are attached only when the contractant type is
		// not a company. For a company contractant, co-contractant services go through
		// GetPersonnePhysiqueAssureeBO.
		if (!ReferentielRepository.TypesContractant.EstEntreprise(contractant.TypeContractant))
		{
			List<IPrestationEtat> prestationEtats = (demande.MetaDonneesPolitiquePrestation.EtatEnCours ?? new List<IPrestationEtat>()).Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.Contractant).ToList();
			foreach (IPrestationEtat etat in prestationEtats)
			{
				if (!startAdpDuo)
				{
					etat.PrestationsApplicables.RemoveAll((IPrestationApplicableDetail p) => p.PrestationApplicable.TypeAssurance != null && p.PrestationApplicable.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal) && p.PrestationParente == null);
					etat.PrestationsApplicables.RemoveAll((IPrestationApplicableDetail x) => x.PrestationParente != null && x.PrestationParente.TypeAssurance != null && x.PrestationParente.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal));
				}
			}
			contractantBO.ListPrestation = GetPrestationTelefiBO(prestationEtats);
			ITrancheAgeMetadata trancheAgeMetadata = prestationEtats.Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.EstUneAssuranceDePersonne).Select((IPrestationEtat prestationEtat) => prestationEtat.TranchesAge.ValeurSelectionnee).FirstOrDefault();
			if (trancheAgeMetadata != null)
			{
				contractantBO.Tiers.TrancheAge = new TrancheAge(trancheAgeMetadata.Tranche.Min.GetValueOrDefault(), trancheAgeMetadata.Tranche.Max.GetValueOrDefault());
			}
			contractantBO.ListPrestationPresente = demande.MetaDonneesConversionTarif.PrestaPresenteeContractant;
		}
		// Bank details are attached whenever they are present and not empty, without the payer
		// condition applied to the co-contractant and the guarantor.
		if (contractant.CoordonneesBancaires != null && !contractant.CoordonneesBancaires.EstVide)
		{
			contractantBO.Tiers.RIB = contractant.CoordonneesBancaires.ToCoordonneesBancairesBO();
		}
		// The payer flag is set after the bank details, so it does not influence them here.
		contractantBO.IsPayeur = ReferentielRepository.RolesTiers.EstContractant(demande.Tarif.TiersPayeur);
		LoggerMetier.Logger.Debug(delegate(global::Common.Logging.FormatMessageHandler m)
		{
			m("Contractant isPayeur: {0}", contractantBO.IsPayeur);
		});
		return contractantBO;
	}

	/// <summary>
	/// Returns null when there are no displayed paliers. Each local palier becomes one BO palier,
	/// with order numbers from 1 and échéance ranges chained end to end: durations 12 and 24 give
	/// échéances 1 to 12 and 13 to 36, with order numbers 1 and 2.
	/// </summary>
	private Pribenia.Telefi.Bo.Tarification.Echeancier GetEcheancierApparentCreditBO(IDemande demande)
	{
		List<Pribenia.Telefi.Bo.Tarification.Palier> paliersBO = new List<Pribenia.Telefi.Bo.Tarification.Palier>();
		if (demande.Tarif.Paliers == null || demande.Tarif.Paliers.Count == 0)
		{
			return null;
		}
		int numeroEcheanceDebut = 1;
		int numeroEcheanceFin = 1;
		int numeroOrdre = 1;
		for (int i = 0; i < demande.Tarif.Paliers.Count; i++)
		{
			IPalier palier = demande.Tarif.Paliers[i];
			numeroEcheanceFin = numeroEcheanceDebut + palier.Duree - 1;
			// In the credit schedule MontantSansPrestation is treated as TTC, and its HT value is
			// derived with the rent VAT rate.
			Pribenia.Telefi.Bo.Tarification.Palier palierBO = new Pribenia.Telefi.Bo.Tarification.Palier
			{
				CrdFinal = palier.CrdFinal,
				CrdInitial = palier.CrdInitial,
				NombreMois = palier.Duree,
				NumeroEcheanceDebut = numeroEcheanceDebut,
				NumeroEcheanceFin = numeroEcheanceFin,
				NumeroOrdre = numeroOrdre,
				Periodicite = palier.Periodicite,
				TauxPeriode = palier.Taux,
				ValeurMensuelAvecPrestation = palier.Montant,
				ValeurMensuelAvecPrestationHT = palier.MontantHT,
				ValeurMensuelHorsPrestation = palier.MontantSansPrestation,
				ValeurMensuelHorsPrestationHT = TaxeCalculateur.GetMontantHTWithTvaLoyer(palier.MontantSansPrestation)
			};
			numeroEcheanceDebut = numeroEcheanceFin + 1;
			numeroOrdre++;
			paliersBO.Add(palierBO);
		}
		return new Pribenia.Telefi.Bo.Tarification.Echeancier
		{
			GetNombrePalier = paliersBO.Count,
			Paliers = paliersBO
		};
	}

	/// <summary>
	/// Returns null when there are no displayed paliers. Otherwise it puts a first-rent palier
	/// ahead of the local paliers. That palier covers one échéance, takes the rounded HT purchase
	/// price as CrdInitial and ends at the first local palier's CrdInitial, so it links into the
	/// regular schedule.
	/// </summary>
	private Pribenia.Telefi.Bo.Tarification.Echeancier GetEcheancierApparentLoaLldBO(IDemande demande)
	{
		List<Pribenia.Telefi.Bo.Tarification.Palier> paliersBO = new List<Pribenia.Telefi.Bo.Tarification.Palier>();
		if (demande.Tarif.Paliers == null || demande.Tarif.Paliers.Count == 0)
		{
			return null;
		}
		// The periodicity code comes from the price policy, so MetaDonneesPolitiquePrix and its
		// Periodicite must be set.
		int codePeriodicite = demande.MetaDonneesPolitiquePrix.Periodicite.Code;
		int numeroEcheanceDebut = 1;
		int numeroEcheanceFin = 1;
		int numeroOrdre = 1;
		double? crdFinal = null;
		if (!ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
		{
			if (demande.Tarif.Paliers != null && demande.Tarif.Paliers.Count > 0)
			{
				crdFinal = demande.Tarif.Paliers[0].CrdInitial;
			}
			// The first-rent amounts are derived from the tarif's first-rent fields. The
			// with-services HT value adds the per-period service HT to the rent HT, and the
			// without-services TTC value subtracts the service TTC from the rent TTC and then
			// rounds: a 1200 rent with a 30 service gives the rounded value of 1170.
			Pribenia.Telefi.Bo.Tarification.Palier premierPalierBO = new Pribenia.Telefi.Bo.Tarification.Palier
			{
				CrdFinal = crdFinal,
				CrdInitial = Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatHT),
				NombreMois = 1,
				NumeroEcheanceDebut = 1,
				NumeroEcheanceFin = 1,
				NumeroOrdre = 1,
				Periodicite = codePeriodicite,
				TauxPeriode = demande.Tarif.TauxPremierLoyerTTC,
				ValeurMensuelAvecPrestation = demande.Tarif.MontantPremierLoyerTTC,
				ValeurMensuelAvecPrestationHT = demande.Tarif.MontantPremierLoyerHT + demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeHT,
				ValeurMensuelHorsPrestation = Arrondisseur.ArrondisParDefaut(demande.Tarif.MontantPremierLoyerTTC - demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC),
				ValeurMensuelHorsPrestationHT = demande.Tarif.MontantPremierLoyerHT
			};
			// The first-rent palier takes order number 1, so the local paliers in the loop are
			// numbered from 2.
			numeroOrdre++;
			paliersBO.Add(premierPalierBO);
		}
		for (int i = 0; i < demande.Tarif.Paliers.Count; i++)
		{
			IPalier palier = demande.Tarif.Paliers[i];
			numeroEcheanceFin = numeroEcheanceDebut + palier.Duree - 1;
			// Here MontantSansPrestation is treated as HT and its TTC value is derived with the
			// rent VAT rate, the reverse of the credit schedule.
			Pribenia.Telefi.Bo.Tarification.Palier palierBO = new Pribenia.Telefi.Bo.Tarification.Palier
			{
				CrdFinal = palier.CrdFinal,
				CrdInitial = palier.CrdInitial,
				NombreMois = palier.Duree,
				NumeroEcheanceDebut = numeroEcheanceDebut,
				NumeroEcheanceFin = numeroEcheanceFin,
				NumeroOrdre = numeroOrdre,
				Periodicite = palier.Periodicite,
				TauxPeriode = palier.Taux,
				ValeurMensuelAvecPrestation = palier.Montant,
				ValeurMensuelAvecPrestationHT = palier.MontantHT,
				ValeurMensuelHorsPrestation = TaxeCalculateur.GetMontantTTCWithTvaLoyer(palier.MontantSansPrestation),
				ValeurMensuelHorsPrestationHT = palier.MontantSansPrestation
			};
			numeroEcheanceDebut = numeroEcheanceFin + 1;
			numeroOrdre++;
			paliersBO.Add(palierBO);
		}
		return new Pribenia.Telefi.Bo.Tarification.Echeancier
		{
			GetNombrePalier = paliersBO.Count,
			Paliers = paliersBO
		};
	}

	/// <summary>
	/// Built from PaliersFinancierPourBO rather than the displayed paliers, and null when that list
	/// is missing or empty. Order numbers are i + 1, every palier takes the price policy's
	/// periodicity code, and ValeurMensuelAvecPrestationHT is fixed at 0. As in the credit display
	/// schedule, the amount without services is taken as TTC and its HT value is derived.
	/// </summary>
	private Pribenia.Telefi.Bo.Tarification.Echeancier GetEcheancierFinancierCreditBO(IDemande demande)
	{
		if (demande.Tarif.PaliersFinancierPourBO == null || demande.Tarif.PaliersFinancierPourBO.Count == 0)
		{
			return null;
		}
		int code = demande.MetaDonneesPolitiquePrix.Periodicite.Code;
		int numeroEcheanceDebut = 1;
		int numeroEcheanceFin = 1;
		List<Pribenia.Telefi.Bo.Tarification.Palier> paliersBO = new List<Pribenia.Telefi.Bo.Tarification.Palier>();
		for (int i = 0; i < demande.Tarif.PaliersFinancierPourBO.Count; i++)
		{
			IPalier palier = demande.Tarif.PaliersFinancierPourBO[i];
			numeroEcheanceFin = numeroEcheanceDebut + palier.Duree - 1;
			Pribenia.Telefi.Bo.Tarification.Palier palierBO = new Pribenia.Telefi.Bo.Tarification.Palier
			{
				CrdFinal = palier.CrdFinal,
				CrdInitial = palier.CrdInitial,
				NombreMois = palier.Duree,
				NumeroEcheanceDebut = numeroEcheanceDebut,
				NumeroEcheanceFin = numeroEcheanceFin,
				NumeroOrdre = i + 1,
				Periodicite = code,
				TauxPeriode = palier.Taux,
				ValeurMensuelAvecPrestation = palier.Montant,
				ValeurMensuelAvecPrestationHT = 0.0,
				ValeurMensuelHorsPrestation = palier.MontantSansPrestation,
				ValeurMensuelHorsPrestationHT = TaxeCalculateur.GetMontantHTWithTvaLoyer(palier.MontantSansPrestation)
			};
			numeroEcheanceDebut = numeroEcheanceFin + 1;
			paliersBO.Add(palierBO);
		}
		return new Pribenia.Telefi.Bo.Tarification.Echeancier
		{
			GetNombrePalier = paliersBO.Count(),
			Paliers = paliersBO
		};
	}

	/// <summary>
	/// Follows the same structure as the credit financial schedule, except that the amount without
	/// services is taken as HT and its TTC value is derived with the rent VAT rate.
	/// </summary>
	private Pribenia.Telefi.Bo.Tarification.Echeancier GetEcheancierFinancierLldOuLOABO(IDemande demande)
	{
		if (demande.Tarif.PaliersFinancierPourBO == null || demande.Tarif.PaliersFinancierPourBO.Count == 0)
		{
			return null;
		}
		int code = demande.MetaDonneesPolitiquePrix.Periodicite.Code;
		int numeroEcheanceDebut = 1;
		int numeroEcheanceFin = 1;
		List<Pribenia.Telefi.Bo.Tarification.Palier> paliersBO = new List<Pribenia.Telefi.Bo.Tarification.Palier>();
		for (int i = 0; i < demande.Tarif.PaliersFinancierPourBO.Count; i++)
		{
			IPalier palier = demande.Tarif.PaliersFinancierPourBO[i];
			numeroEcheanceFin = numeroEcheanceDebut + palier.Duree - 1;
			Pribenia.Telefi.Bo.Tarification.Palier palierBO = new Pribenia.Telefi.Bo.Tarification.Palier
			{
				CrdFinal = palier.CrdFinal,
				CrdInitial = palier.CrdInitial,
				NombreMois = palier.Duree,
				NumeroEcheanceDebut = numeroEcheanceDebut,
				NumeroEcheanceFin = numeroEcheanceFin,
				NumeroOrdre = i + 1,
				Periodicite = code,
				TauxPeriode = palier.Taux,
				ValeurMensuelAvecPrestation = palier.Montant,
				ValeurMensuelAvecPrestationHT = 0.0,
				ValeurMensuelHorsPrestation = TaxeCalculateur.GetMontantTTCWithTvaLoyer(palier.MontantSansPrestation),
				ValeurMensuelHorsPrestationHT = palier.MontantSansPrestation
			};
			numeroEcheanceDebut = numeroEcheanceFin + 1;
			paliersBO.Add(palierBO);
		}
		return new Pribenia.Telefi.Bo.Tarification.Echeancier
		{
			GetNombrePalier = paliersBO.Count(),
			Paliers = paliersBO
		};
	}

	/// <summary>
	/// No employer object is built when the employment information is empty. With a professional
	/// address, a referential town supplies the INSEE code, post office, commune and postal code,
	/// and the typed town and postal code are the fallback. Without an address, the address fields
	/// become empty strings.
	/// </summary>
	private Pribenia.Telefi.Bo.Tiers.Employeur GetEmployeurBO(ITiers tiers)
	{
		if (tiers.AInformationEmploiVide)
		{
			return null;
		}
		Pribenia.Telefi.Bo.Tiers.Employeur employeur = new Pribenia.Telefi.Bo.Tiers.Employeur();
		employeur.CodeContrat = ((tiers.ContratTravail != null) ? tiers.ContratTravail.Code : string.Empty);
		if (tiers.AdresseProfessionnelle != null)
		{
			employeur.NumeroRue = tiers.AdresseProfessionnelle.NumeroRue;
			employeur.CodeInseeCommune = ((tiers.AdresseProfessionnelle.Ville != null) ? tiers.AdresseProfessionnelle.Ville.CodeInsee : string.Empty);
			employeur.LibelleBureauDistributeur = ((tiers.AdresseProfessionnelle.Ville != null) ? tiers.AdresseProfessionnelle.Ville.LibelleBureauDistributeur : tiers.AdresseProfessionnelle.VilleSaisie);
			employeur.LibelleCommune = ((tiers.AdresseProfessionnelle.Ville != null) ? tiers.AdresseProfessionnelle.Ville.LibelleCommune : tiers.AdresseProfessionnelle.VilleSaisie);
			employeur.CodePostal = ((tiers.AdresseProfessionnelle.Ville != null) ? tiers.AdresseProfessionnelle.Ville.CodePostal : tiers.AdresseProfessionnelle.CodePostalSaisi);
			employeur.CodePays = ((tiers.AdresseProfessionnelle.Pays != null) ? tiers.AdresseProfessionnelle.Pays.CodeIso : string.Empty);
			employeur.Adresse1 = tiers.AdresseProfessionnelle.Adresse1;
			employeur.Adresse2 = tiers.AdresseProfessionnelle.ComplementAdresse;
		}
		else
		{
			employeur.NumeroRue = string.Empty;
			employeur.LibelleBureauDistributeur = string.Empty;
			employeur.LibelleCommune = string.Empty;
			employeur.CodePostal = string.Empty;
			employeur.CodePays = string.Empty;
			employeur.Adresse1 = string.Empty;
			employeur.Adresse2 = string.Empty;
		}
		employeur.CodeProfession = ((tiers.Profession != null) ? tiers.Profession.Code : string.Empty);
		employeur.CodeSecteur = ((tiers.SecteurActivite != null) ? tiers.SecteurActivite.Code : string.Empty);
		employeur.DateDebutEmploi = tiers.DateDebutSituationPro;
		// The employer id is always 0 in the converted object.
		employeur.IdEmployeur = 0;
		employeur.NumeroTelephone = tiers.TelephoneProfessionnel;
		employeur.RaisonSociale = tiers.RaisonSocialeEmployeur;
		return employeur;
	}

	/// <summary>
	/// Which advised amount is filled in depends on which quotation is valid. A valid CYSATIX quotation
	/// gives the TTC amount straight from the partner value. A valid Prevar quotation gives an HT
	/// amount from the management-company or partner value, and a TTC amount derived from it with
	/// rent VAT and then rounded. With neither, only the mileage is copied. Both quotation branches
	/// require ReponseCotation to be non-null.
	/// </summary>
	private EngagementDeReprise GetEngagementDeRepriseBO(IEngagementReprise engagementReprise, IDemande demande)
	{
		EngagementDeReprise engagementDeReprise = new EngagementDeReprise();
		if (demande.EstCotationCYSATIXValide == true)
		{
			engagementDeReprise.IdCotation = engagementReprise.ReponseCotation.IdCotation;
			engagementDeReprise.KilometrageReprise = engagementReprise.KilometrageReprise;
			engagementDeReprise.MontantConseille = Arrondisseur.ArrondisParDefaut(engagementReprise.ReponseCotation.ValeurFuturePersoPartenaireHT);
		}
		else if (demande.EstCotationPrevarValide == true)
		{
			engagementDeReprise.IdCotation = engagementReprise.ReponseCotation.IdCotation;
			engagementDeReprise.KilometrageReprise = engagementReprise.KilometrageReprise;
			if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
			{
				engagementDeReprise.MontantConseilleHT = Arrondisseur.ArrondisParDefaut(engagementReprise.ReponseCotation.ValeurFuturePersoSocieteGestionHT);
				if (engagementDeReprise.MontantConseilleHT.HasValue)
				{
					double montantTTC = TaxeCalculateur.GetMontantTTCWithTvaLoyer(engagementDeReprise.MontantConseilleHT.Value);
					engagementDeReprise.MontantConseille = Arrondisseur.ArrondisParDefaut(montantTTC);
				}
			}
			else
			{
				engagementDeReprise.MontantConseilleHT = Arrondisseur.ArrondisParDefaut(engagementReprise.ReponseCotation.ValeurFuturePersoPartenaireHT);
				if (engagementDeReprise.MontantConseilleHT.HasValue)
				{
					double montantTTC = TaxeCalculateur.GetMontantTTCWithTvaLoyer(engagementDeReprise.MontantConseilleHT.Value);
					engagementDeReprise.MontantConseille = Arrondisseur.ArrondisParDefaut(montantTTC);
				}
			}
		}
		else
		{
			engagementDeReprise.KilometrageReprise = engagementReprise.KilometrageReprise;
		}
		// The forecast mileage and the mileage-overrun adjustments are copied whichever quotation
		// branch ran. A null overrun list leaves ListAjustementDepreciation unset, while an empty
		// one gives an empty list.
		engagementDeReprise.KilometragePrevisionnel = engagementReprise.KilometragePrevisionnel;
		if (engagementReprise.ListDepassementKilometrage != null)
		{
			engagementDeReprise.ListAjustementDepreciation = new List<Pribenia.Telefi.Bo.Tarification.Ajustement>();
			foreach (IDepassementKilometrage depassementKilometrage in engagementReprise.ListDepassementKilometrage)
			{
				engagementDeReprise.ListAjustementDepreciation.Add(new Pribenia.Telefi.Bo.Tarification.Ajustement
				{
					DepassementKmMax = depassementKilometrage.DepassementKmMax,
					DepassementKmMin = depassementKilometrage.DepassementKmMin,
					ValeurDepassementHt = depassementKilometrage.ValeurDepassementHt
				});
			}
		}
		// The committed amounts come from the tarif, not from the quotation: the TTC amount as it
		// is and the HT amount rounded. The advice date comes from the application clock.
		engagementDeReprise.MontantEngagement = demande.Tarif.MontantRepriseTTC;
		engagementDeReprise.MontantEngagementHT = Arrondisseur.ArrondisParDefaut(demande.Tarif.MontantRepriseHT);
		engagementDeReprise.DateConseille = ApplicationDateTime.Now;
		return engagementDeReprise;
	}

	/// <summary>
	/// Copies the price policy's file-fee contract and periodicity together with the engine's fee
	/// schedule, total and flags. The entered minimum, maximum, rate and flat amount are sent only
	/// when the engine marks the fees as modified; otherwise they keep their defaults.
	/// </summary>
	private Pribenia.Telefi.Bo.Tarification.Frais GetFraisDossierBO(IDemande demande)
	{
		FraisDossier fraisDossier = demande.MetaDonneesPolitiquePrix.FraisDossier;
		Pribenia.Telefi.Bo.Tarification.Frais frais = new Pribenia.Telefi.Bo.Tarification.Frais
		{
			ContratFraisDossier = fraisDossier,
			EcheanceDebut = demande.MetaDonneesMoteurFinancier.FraisDossierDebutPeriode,
			EcheanceFin = demande.MetaDonneesMoteurFinancier.FraisDossierFinPeriode,
			EtalementFrais = demande.MetaDonneesMoteurFinancier.FraisDossierEtalementEnCours,
			MontantFraisDossiers = demande.MetaDonneesMoteurFinancier.FraisDossierMontantTotalTTC,
			Periodicite = demande.MetaDonneesPolitiquePrix.Periodicite.Value,
			IsFraisModifie = demande.MetaDonneesMoteurFinancier.FraisDossierModifie,
			IsEcretementFraisDossier = demande.MetaDonneesMoteurFinancier.FraisDossierEcretement
		};
		if (frais.IsFraisModifie)
		{
			frais.MontantMiniFraisSaisie = demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC;
			frais.MontantMaxiFraisSaisie = demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC;
			frais.TauxFraisSaisie = demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC;
			frais.MontantForfaitaireSaisie = demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC;
		}
		return frais;
	}

	/// <summary>
	/// Returns a tiers only when the contractant is a company, the co-contractant exists, is active
	/// and is a director both by flag and by relation type, and at least one co-contractant service
	/// état is selected. The person is converted with the particulier builder whatever its tiers
	/// type.
	/// </summary>
	private TiersTarification GetPersonnePhysiqueAssureeBO(IDemande demande)
	{
		bool startAdpDuo = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StartADPDUO);
		if (!ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
		{
			return null;
		}
		if (demande.CoContractant == null || !demande.CoContractant.EstDirigeant || !demande.CoContractant.EstActive || !ReferentielRepository.TypesRelationTiers.EstDirigeant(demande.CoContractant.TypeRelationTiers))
		{
			return null;
		}
		if ((demande.MetaDonneesPolitiquePrestation.EtatEnCours ?? new List<IPrestationEtat>()).Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.CoContractant && prestationEtat.EstSelectionnee).Count() == 0)
		{
			return null;
		}
		ITiers coContractant = demande.CoContractant;
		TiersTarification tiersTarification = new TiersTarification();
		tiersTarification.Tiers = GetTiersParticulierBO(coContractant);
		// When the contractant's type code is ENT and the tiers carries a code, that code is reset
		// to 0, so the insured director is sent without the co-contractant's id.
		if (tiersTarification.Tiers != null && demande != null && demande.Contractant != null && demande.Contractant.TypeContractant.CodeTypeTiers == "ENT" && tiersTarification.Tiers.CodeTiers != 0)
		{
			tiersTarification.Tiers.CodeTiers = 0;
		}
		// All co-contractant états are taken here, selected or not. GetPrestationTelefiBO later
		// skips those that are not selected or not applicable.
		List<IPrestationEtat> prestationEtats = (demande.MetaDonneesPolitiquePrestation.EtatEnCours ?? new List<IPrestationEtat>()).Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.TypeApplicationPrestation == ReferentielRepository.TypesApplicationPrestation.CoContractant).ToList();
		if (ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StartADPDUO))
		{
			foreach (IPrestationEtat etat in prestationEtats)
			{
				if (!startAdpDuo)
				{
					etat.PrestationsApplicables.RemoveAll((IPrestationApplicableDetail p) => p.PrestationApplicable.TypeAssurance != null && !p.PrestationApplicable.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal));
					etat.PrestationsApplicables.RemoveAll((IPrestationApplicableDetail x) => x.PrestationParente != null && x.PrestationParente.TypeAssurance != null && !x.PrestationParente.TypeAssurance.StartsWith("DUO", StringComparison.Ordinal));
				}
			}
		}
		tiersTarification.ListPrestation = GetPrestationTelefiBO(prestationEtats);
		ITrancheAgeMetadata trancheAgeMetadata = prestationEtats.Where((IPrestationEtat prestationEtat) => prestationEtat.Metadata.EstUneAssuranceDePersonne).Select((IPrestationEtat prestationEtat) => prestationEtat.TranchesAge.ValeurSelectionnee).FirstOrDefault();
		if (trancheAgeMetadata != null)
		{
			tiersTarification.Tiers.TrancheAge = new TrancheAge(trancheAgeMetadata.Tranche.Min.GetValueOrDefault(), trancheAgeMetadata.Tranche.Max.GetValueOrDefault());
		}
		tiersTarification.ListPrestationPresente = demande.MetaDonneesConversionTarif.PrestaPresenteeCoContractant;
		return tiersTarification;
	}

	/// <summary>
	/// Returns null for a null or empty list, but an empty list when every état is skipped. Each
	/// selected and applicable état adds one line per applicable detail, followed by the lines of
	/// its selected and applicable optional états. Optional états of an unselected parent are never
	/// reached.
	/// </summary>
	private IList<PrestaTelefi> GetPrestationTelefiBO(List<IPrestationEtat> prestationEtats)
	{
		if (prestationEtats == null || prestationEtats.Count == 0)
		{
			return null;
		}
		// Every line runs from échéance 1 to DureeContext, read at the moment the delegate runs,
		// and carries the rent VAT code and a quotité of 100. The parent service code is an empty
		// string for a detail with no parent.
		Func<IPrestationEtat, IPrestationApplicableDetail, PrestaTelefi> creePrestaTelefi = (IPrestationEtat prestationEtat, IPrestationApplicableDetail prestationApplicableDetail) => new PrestaTelefi
		{
			CodePrestationPrincipale = (prestationApplicableDetail.APrestationParente ? prestationApplicableDetail.PrestationParente.CodePrestation : string.Empty),
			CodeTaxe = ReferentielRepository.ParametreContainer.TvaLoyer.Value,
			EcheanceDebut = 1,
			EcheanceFin = DureeContext,
			isObligatoire = prestationApplicableDetail.EstPrestationObligatoire,
			isOption = prestationApplicableDetail.PrestationApplicable.EstUnePrestationDeHierarchieOptionnelle(),
			MontantCalculeHT = prestationApplicableDetail.MontantPrestationHT,
			MontantCalculeTTC = prestationApplicableDetail.MontantPrestationTTC,
			Prestation = new PrestationLight
			{
				CodePrestation = prestationApplicableDetail.PrestationApplicable.CodePrestation,
				CodeNiveauPrix = prestationApplicableDetail.PrestationApplicable.CodeNiveauPrix,
				LibelleCommercial = prestationApplicableDetail.PrestationApplicable.LibelleCommercial,
				LibelleCourtCommercial = prestationApplicableDetail.PrestationApplicable.LibelleCourtCommercial,
				LibelleGarantie = prestationApplicableDetail.PrestationApplicable.LibelleGarantie,
				TypeAssurance = prestationApplicableDetail.PrestationApplicable.TypeAssurance,
				ReferenceDipa = prestationApplicableDetail.PrestationApplicable.ReferenceDipa
			},
			Quotite = 100.0
		};
		List<PrestaTelefi> prestasTelefi = new List<PrestaTelefi>();
		foreach (IPrestationEtat etat in prestationEtats)
		{
			if (!etat.EstSelectionnee || !etat.EstApplicable)
			{
				continue;
			}
			foreach (IPrestationApplicableDetail detail in etat.PrestationsApplicables)
			{
				PrestaTelefi prestaTelefi = creePrestaTelefi(etat, detail);
				prestasTelefi.Add(prestaTelefi);
			}
			if (!etat.APrestationOptionnelleEtat)
			{
				continue;
			}
			foreach (IPrestationEtat etatOptionnel in etat.PrestationsOptionnellesEtats)
			{
				if (!etatOptionnel.EstSelectionnee || !etatOptionnel.EstApplicable)
				{
					continue;
				}
				foreach (IPrestationApplicableDetail detailOptionnel in etatOptionnel.PrestationsApplicables)
				{
					PrestaTelefi prestaTelefiOptionnelle = creePrestaTelefi(etat, detailOptionnel);
					prestasTelefi.Add(prestaTelefiOptionnelle);
				}
			}
		}
		return prestasTelefi;
	}

	/// <summary>
	/// Returns null when there is no income object or no monthly amount. A missing month count
	/// falls back to the number of months in the annual periodicity, and the currency is always the
	/// euro code.
	/// </summary>
	private Pribenia.Telefi.Bo.Tiers.Revenus GetRevenuBO(IRevenus revenuLocal)
	{
		if (revenuLocal == null)
		{
			return null;
		}
		if (!revenuLocal.MontantMensuel.HasValue)
		{
			return null;
		}
		return new Pribenia.Telefi.Bo.Tiers.Revenus
		{
			IdRevenus = 0,
			CodeDevise = ReferentielRepository.Devises.Euro.Code,
			MontantRevenuMensuel = revenuLocal.MontantMensuel.GetValueOrDefault(),
			NbMoisRevenuMensuel = revenuLocal.NombreMoisPourRevenuAnnuel.GetValueOrDefault(ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode)
		};
	}

	/// <summary>
	/// Missing amounts, échéance numbers and spreading fall back to their types' default values,
	/// while TauxFrais is copied as it is. FraisGage must be set whenever AFraisGage is true.
	/// </summary>
	private TarificationFraisGage GetTarificationFraisGage(IDemande demande)
	{
		if (!demande.MetaDonneesGage.AFraisGage)
		{
			return null;
		}
		return new TarificationFraisGage
		{
			FraisGage = new FraisGage
			{
				IdFraisGage = demande.MetaDonneesGage.FraisGage.Code
			},
			MontantFraisGage = demande.MetaDonneesGage.MontantGlobalTTC.GetValueOrDefault(),
			EcheanceNumeroDebut = demande.MetaDonneesGage.EcheanceNumeroDebut.GetValueOrDefault(),
			EcheanceNumeroFin = demande.MetaDonneesGage.EcheanceNumeroFin.GetValueOrDefault(),
			MontantParPeriode = demande.MetaDonneesGage.MontantParPeriodeTTC.GetValueOrDefault(),
			EtalementFrais = demande.MetaDonneesGage.Etalement.GetValueOrDefault(),
			TauxFrais = demande.MetaDonneesGage.TauxFrais
		};
	}

	/// <summary>
	/// A new TauxParser is built on each call. Only the out value is used, and GetTarifBO treats a
	/// null result as no rate entered.
	/// </summary>
	private Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.TauxParserResult GetTauxSaisi(IDemande demande)
	{
		TauxParser tauxParser = new TauxParser(ReferentielRepository, ConverterServices);
		TauxParserResult result = null;
		tauxParser.TryGetTauxSaisi(demande, out result);
		return result;
	}

	/// <summary>
	/// The director is converted with GetTiersParticulierBO, which returns null for a null
	/// co-contractant. PaysImmatriculation is read without a null check, so it must be set for a
	/// company contractant.
	/// </summary>
	private TiersEntreprise GetTiersEntrepriseBO(IContractant tiers, ITiers dirigeant, IStatut stautDemande, string login)
	{
		TiersEntreprise tiersEntreprise = new TiersEntreprise();
		tiersEntreprise.CodeTiers = tiers.Id;
		tiersEntreprise.CodeAPE = ((tiers.CodeApe != null) ? tiers.CodeApe.Code : string.Empty);
		tiersEntreprise.CodeSIREN = tiers.SIRENCode;
		tiersEntreprise.ComplementSIREN = tiers.SIRENComplement;
		tiersEntreprise.DateCreationEntreprise = tiers.DateCreationEntreprise;
		tiersEntreprise.Dirigeant = GetTiersParticulierBO(dirigeant);
		tiersEntreprise.FormeJuridique = ((tiers.FormeJuridique != null) ? tiers.FormeJuridique.Code : string.Empty);
		tiersEntreprise.MontantCapital = tiers.MontantCapital;
		tiersEntreprise.NbEmploye = tiers.NbEmploye;
		tiersEntreprise.RaisonSociale = tiers.RaisonSociale;
		tiersEntreprise.VilleRCS = ((tiers.VilleRCS != null) ? tiers.VilleRCS.Code : string.Empty);
		// Beneficial owners are sent only for a private company whose request status is not yet
		// transferred to the agency or a later status. In every other case the field is null.
		tiersEntreprise.BeneficiaireEffectif = (ReferentielRepository.TypesContractant.EstEntreprisePrivee(tiers.TypeContractant) && !ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(stautDemande) ? GetBeneficiaireEffectifBO(tiers.BeneficiairesEffectifs, login) : null);
		tiersEntreprise.CodePaysImmatriculation = tiers.PaysImmatriculation.CodeIso;
		// The address is converted only when it is present and not empty; the inner null test
		// repeats the outer one.
		if (tiers.Adresse != null && !tiers.Adresse.EstVide)
		{
			tiersEntreprise.AdresseTiers = ((tiers.Adresse != null) ? tiers.Adresse.ToAdresseTiersBO() : null);
		}
		if (tiers.TypeContractant != null)
		{
			tiersEntreprise.CodeSousTypeTiers = tiers.TypeContractant.CodeTypeSousTiers;
			tiersEntreprise.LibelleTypeContractant = tiers.TypeContractant.Libelle;
			tiersEntreprise.CodeTypeTiers = tiers.TypeContractant.CodeTypeTiers;
		}
		tiersEntreprise.NumTelephoneFixe = tiers.TelFixe;
		tiersEntreprise.AdresseEmail = tiers.AdresseEmail;
		tiersEntreprise.NumTelephonePortable = tiers.TelPortable;
		return tiersEntreprise;
	}

	/// <summary>
	/// No beneficial-owner block is built when the type is unset. Only the part matching the type
	/// is filled: the legal entity for PersonneMorale, the natural persons for PersonnePhysique,
	/// and neither for the other types. The block starts unvalidated and is stamped with
	/// DateTime.Now and the given login.
	/// </summary>
	private BeneficiaireEffectif GetBeneficiaireEffectifBO(IBeneficiairesEffectifs beneficiairesEffectifs, string login)
	{
		if (!beneficiairesEffectifs.Type.HasValue)
		{
			return null;
		}
		return new BeneficiaireEffectif
		{
			Type = GetTypeBeneficiaireEffectifBO(beneficiairesEffectifs.Type),
			BeneficiaireEffectifPersonneMorale = ((beneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.PersonneMorale) ? GetBeneficiaireEffectifPersonneMoraleBO(beneficiairesEffectifs.BeneficiaireEffectifPersonneMorale) : null),
			BeneficiaireEffectifPersonnePhysiques = ((beneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.PersonnePhysique) ? GetBeneficiaireEffectifPersonnesPhysiquesBO(beneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques) : null),
			EstValide = false,
			DateSaisie = DateTime.Now,
			LoginSaisie = login,
			DateValidation = null,
			LoginValidation = null
		};
	}

	/// <summary>
	/// Maps each local type to the back-office value of the same name. A null input, or any value
	/// outside the four cases, gives null.
	/// </summary>
	private BeneficiaireEffectifTypeEnum? GetTypeBeneficiaireEffectifBO(TypeBeneficiairesEffectifs? type)
	{
		if (!type.HasValue)
		{
			return null;
		}
		if (type.HasValue)
		{
			switch (type.GetValueOrDefault())
			{
			case TypeBeneficiairesEffectifs.PersonnePhysique:
				return BeneficiaireEffectifTypeEnum.PersonnePhysique;
			case TypeBeneficiairesEffectifs.Aucun:
				return BeneficiaireEffectifTypeEnum.Aucun;
			case TypeBeneficiairesEffectifs.NAppartiensPas:
				return BeneficiaireEffectifTypeEnum.NAppartiensPas;
			case TypeBeneficiairesEffectifs.PersonneMorale:
				return BeneficiaireEffectifTypeEnum.PersonneMorale;
			}
		}
		return null;
	}

	private BeneficiaireEffectifPersonneMorale GetBeneficiaireEffectifPersonneMoraleBO(IBeneficiaireEffectifPersonneMorale beneficiaireEffectifPersonneMorale)
	{
		if (beneficiaireEffectifPersonneMorale == null)
		{
			return null;
		}
		return new BeneficiaireEffectifPersonneMorale
		{
			RaisonSociale = beneficiaireEffectifPersonneMorale.RaisonSociale,
			Siren = beneficiaireEffectifPersonneMorale.Siren,
			Nic = beneficiaireEffectifPersonneMorale.ComplementSiret
		};
	}

	/// <summary>
	/// A null input gives an empty list rather than null. Null entries are kept as null elements,
	/// because the per-item converter returns null for them.
	/// </summary>
	private IList<BeneficiaireEffectifPersonnePhysique> GetBeneficiaireEffectifPersonnesPhysiquesBO(List<IBeneficiaireEffectifPersonnePhysique> beneficiairesEffectifsPersonnesPhysiques)
	{
		if (beneficiairesEffectifsPersonnesPhysiques == null)
		{
			return new List<BeneficiaireEffectifPersonnePhysique>();
		}
		IList<BeneficiaireEffectifPersonnePhysique> beneficiairesEffectifsBO = new List<BeneficiaireEffectifPersonnePhysique>();
		foreach (IBeneficiaireEffectifPersonnePhysique beneficiaireEffectifPersonnePhysique in beneficiairesEffectifsPersonnesPhysiques)
		{
			beneficiairesEffectifsBO.Add(GetBeneficiaireEffectifPersonnePhysiqueBO(beneficiaireEffectifPersonnePhysique));
		}
		return beneficiairesEffectifsBO;
	}

	private BeneficiaireEffectifPersonnePhysique GetBeneficiaireEffectifPersonnePhysiqueBO(IBeneficiaireEffectifPersonnePhysique beneficiaireEffectif)
	{
		if (beneficiaireEffectif == null)
		{
			return null;
		}
		// The referential birth town is used only when the repository sees the birth country as
		// France. For any other country, the postal and INSEE codes are null and the commune falls
		// back to the typed town. LieuNaissance itself must be non-null.
		IVille ville = (ReferentielRepository.Pays.EstFrance(beneficiaireEffectif.LieuNaissance.Pays) ? beneficiaireEffectif.LieuNaissance.Ville : null);
		IdentificationBeneficiaireEffectifPersonnePhysique identification = new IdentificationBeneficiaireEffectifPersonnePhysique
		{
			EstDirigeant = beneficiaireEffectif.EstDirigeant,
			Civilite = beneficiaireEffectif.Civilite?.Code,
			Nom = beneficiaireEffectif.Nom,
			NomJeuneFille = beneficiaireEffectif.NomJeuneFille,
			Prenom = beneficiaireEffectif.Prenom,
			DateNaissance = beneficiaireEffectif.DateNaissance,
			CodePostalNaissance = ville?.CodePostal,
			VilleNaissance = (ville?.LibelleCommune ?? beneficiaireEffectif.LieuNaissance.VilleSaisie),
			CodeVilleNaissance = ville?.CodeInsee,
			LibellePaysNaissance = beneficiaireEffectif.LieuNaissance.Pays?.Libelle,
			CodePaysNaissance = beneficiaireEffectif.LieuNaissance.Pays?.CodeIso
		};
		// A missing detention percentage becomes 0, and the double is converted to decimal, so
		// 25.5 gives 25.5m. The source is always DdExtranet and the status null.
		return new BeneficiaireEffectifPersonnePhysique
		{
			Identification = identification,
			PourcentageDetention = (decimal)beneficiaireEffectif.PourcentageDetention.GetValueOrDefault(0.0),
			Source = BeneficiaireEffectifSourceEnum.DdExtranet,
			Statut = null
		};
	}

	/// <summary>
	/// Returns null for a null tiers. Otherwise it builds the particulier, with empty strings for
	/// absent reference codes. LieuNaissance and Adresse are read before any null check on them, so
	/// both must be set.
	/// </summary>
	private TiersParticulier GetTiersParticulierBO(ITiers tiers)
	{
		if (tiers == null)
		{
			return null;
		}
		TiersParticulier tiersParticulier = new TiersParticulier();
		tiersParticulier.CodeTiers = tiers.Id;
		tiersParticulier.Civilite = ((tiers.Civilite != null) ? tiers.Civilite.Code : string.Empty);
		tiersParticulier.CodeNationalite = ((tiers.PaysNationalite != null) ? tiers.PaysNationalite.CodeIso : string.Empty);
		tiersParticulier.CodePaysNaissance = ((tiers.LieuNaissance.Pays != null) ? tiers.LieuNaissance.Pays.CodeIso : string.Empty);
		tiersParticulier.CodePostalInseeNaissance = ((tiers.LieuNaissance.Ville != null) ? tiers.LieuNaissance.Ville.CodeInsee : string.Empty);
		tiersParticulier.CodePostalNaissance = ((tiers.LieuNaissance.Ville != null) ? tiers.LieuNaissance.Ville.CodePostal : tiers.LieuNaissance.CodePostalSaisi);
		tiersParticulier.CodeSituationFamiliale = ((tiers.SituationFamiliale != null) ? tiers.SituationFamiliale.Code : string.Empty);
		tiersParticulier.CommuneNaissance = ((tiers.LieuNaissance.Ville != null) ? tiers.LieuNaissance.Ville.LibelleCommune : tiers.LieuNaissance.VilleSaisie);
		tiersParticulier.CodePaysResidenceFiscale = ((tiers.Adresse.PaysResidenceFiscale != null) ? tiers.Adresse.PaysResidenceFiscale.CodeIso : string.Empty);
		tiersParticulier.Employeur = GetEmployeurBO(tiers);
		tiersParticulier.MontantChargesAutresCharges = GetChargeBO(tiers.MontantMensuelChargeAutre);
		tiersParticulier.MontantChargesAutresCredits = GetChargeBO(tiers.MontantMensuelChargeCredit);
		tiersParticulier.MontantChargesImmobilieres = GetChargeBO(tiers.MontantMensuelChargeImmobiliere);
		tiersParticulier.MontantRevenus = GetRevenuBO(tiers.Revenus);
		tiersParticulier.MontantRevenusAutre = GetRevenuBO(tiers.RevenusAutre);
		tiersParticulier.MontantRevenusConjoint = GetRevenuBO(tiers.RevenusConjoint);
		tiersParticulier.NbEnfant = tiers.NbEnfantACharge;
		tiersParticulier.Nom = tiers.Nom;
		tiersParticulier.NomJeuneFille = tiers.NomJeuneFille;
		tiersParticulier.Prenom = tiers.Prenom;
		tiersParticulier.DeclarationEtatSanteNonCertifiee = tiers.DeclarationEtatSanteNonCertifiee;
		tiersParticulier.QuestionnaireDeSanteRequis = tiers.QuestionnaireDeSanteRequis;
		tiersParticulier.EstConsentementCertifie = tiers.EstConsentementCertifie;
		tiersParticulier.AdresseEmail = tiers.AdresseEmail;
		if (tiers.Adresse != null && !tiers.Adresse.EstVide)
		{
			tiersParticulier.AdresseTiers = ((tiers.Adresse != null) ? tiers.Adresse.ToAdresseTiersBO() : null);
			if (tiersParticulier.AdresseTiers != null)
			{
				tiersParticulier.AdresseTiers.DateEntreeLogement = tiers.DateSituationImmobiliere;
				// An owner whose monthly property charge is above 0 is sent as accession to
				// ownership; for example, an owner paying 800 gets the AccessionPropriete code. An
				// owner with a null or zero charge fails the comparison and keeps its own
				// situation code.
				if (tiers.SituationImmobiliere != null && ReferentielRepository.SituationImmobilieres.EstProprietaire(tiers.SituationImmobiliere) && tiers.MontantMensuelChargeImmobiliere > 0.0)
				{
					tiersParticulier.AdresseTiers.CodeProprietaire = ReferentielRepository.SituationImmobilieres.AccessionPropriete.Code;
				}
				else
				{
					tiersParticulier.AdresseTiers.CodeProprietaire = ((tiers.SituationImmobiliere != null) ? tiers.SituationImmobiliere.Code : string.Empty);
				}
			}
		}
		if (tiers.TypeContractant != null)
		{
			tiersParticulier.CodeSousTypeTiers = tiers.TypeContractant.CodeTypeSousTiers;
			tiersParticulier.LibelleTypeContractant = tiers.TypeContractant.Libelle;
			tiersParticulier.CodeTypeTiers = tiers.TypeContractant.CodeTypeTiers;
		}
		tiersParticulier.DateNaissance = tiers.DateNaissance;
		tiersParticulier.NumTelephoneFixe = tiers.TelFixe;
		tiersParticulier.NumTelephonePortable = tiers.TelPortable;
		return tiersParticulier;
	}

	/// <summary>
	/// Produces the same mapping as GetTiersParticulierBO, plus APE, registration country,
	/// profession, sector and SIREN fields. There is no null guard, so tiers must be non-null.
	/// </summary>
	private TiersPPNS GetTiersPPNSBO(ITiers tiers)
	{
		TiersPPNS tiersPPNS = new TiersPPNS();
		tiersPPNS.CodeTiers = tiers.Id;
		tiersPPNS.Civilite = ((tiers.Civilite != null) ? tiers.Civilite.Code : string.Empty);
		tiersPPNS.CodeAPE = ((tiers.CodeApe != null) ? tiers.CodeApe.Code : string.Empty);
		tiersPPNS.CodeNationalite = ((tiers.PaysNationalite != null) ? tiers.PaysNationalite.CodeIso : string.Empty);
		tiersPPNS.CodePaysNaissance = ((tiers.LieuNaissance.Pays != null) ? tiers.LieuNaissance.Pays.CodeIso : string.Empty);
		tiersPPNS.CodePaysImmatriculation = ((tiers.PaysImmatriculation != null) ? tiers.PaysImmatriculation.CodeIso : string.Empty);
		tiersPPNS.CodePostalInseeNaissance = ((tiers.LieuNaissance.Ville != null) ? tiers.LieuNaissance.Ville.CodeInsee : string.Empty);
		tiersPPNS.CodePostalNaissance = ((tiers.LieuNaissance.Ville != null) ? tiers.LieuNaissance.Ville.CodePostal : tiers.LieuNaissance.CodePostalSaisi);
		tiersPPNS.CommuneNaissance = ((tiers.LieuNaissance.Ville != null) ? tiers.LieuNaissance.Ville.LibelleCommune : tiers.LieuNaissance.VilleSaisie);
		tiersPPNS.CodeProfession = ((tiers.Profession != null) ? tiers.Profession.Code : string.Empty);
		tiersPPNS.CodeSecteur = ((tiers.SecteurActivite != null) ? tiers.SecteurActivite.Code : string.Empty);
		tiersPPNS.CodeSIREN = tiers.SIRENCode;
		tiersPPNS.CodeSituationFamiliale = ((tiers.SituationFamiliale != null) ? tiers.SituationFamiliale.Code : string.Empty);
		tiersPPNS.ComplementSIREN = tiers.SIRENComplement;
		tiersPPNS.Employeur = GetEmployeurBO(tiers);
		tiersPPNS.MontantChargesAutresCharges = GetChargeBO(tiers.MontantMensuelChargeAutre);
		tiersPPNS.MontantChargesAutresCredits = GetChargeBO(tiers.MontantMensuelChargeCredit);
		tiersPPNS.MontantChargesImmobilieres = GetChargeBO(tiers.MontantMensuelChargeImmobiliere);
		tiersPPNS.MontantRevenus = GetRevenuBO(tiers.Revenus);
		tiersPPNS.MontantRevenusAutre = GetRevenuBO(tiers.RevenusAutre);
		tiersPPNS.MontantRevenusConjoint = GetRevenuBO(tiers.RevenusConjoint);
		tiersPPNS.NbEnfant = tiers.NbEnfantACharge;
		tiersPPNS.Nom = tiers.Nom;
		tiersPPNS.NomJeuneFille = tiers.NomJeuneFille;
		tiersPPNS.Prenom = tiers.Prenom;
		tiersPPNS.DeclarationEtatSanteNonCertifiee = tiers.DeclarationEtatSanteNonCertifiee;
		tiersPPNS.QuestionnaireDeSanteRequis = tiers.QuestionnaireDeSanteRequis;
		tiersPPNS.EstConsentementCertifie = tiers.EstConsentementCertifie;
		tiersPPNS.AdresseEmail = tiers.AdresseEmail;
		if (tiers.Adresse != null && !tiers.Adresse.EstVide)
		{
			tiersPPNS.AdresseTiers = ((tiers.Adresse != null) ? tiers.Adresse.ToAdresseTiersBO() : null);
			if (tiersPPNS.AdresseTiers != null)
			{
				tiersPPNS.AdresseTiers.DateEntreeLogement = tiers.DateSituationImmobiliere;
				if (tiers.SituationImmobiliere != null && ReferentielRepository.SituationImmobilieres.EstProprietaire(tiers.SituationImmobiliere) && tiers.MontantMensuelChargeImmobiliere > 0.0)
				{
					tiersPPNS.AdresseTiers.CodeProprietaire = ReferentielRepository.SituationImmobilieres.AccessionPropriete.Code;
				}
				else
				{
					tiersPPNS.AdresseTiers.CodeProprietaire = ((tiers.SituationImmobiliere != null) ? tiers.SituationImmobiliere.Code : string.Empty);
				}
			}
		}
		if (tiers.TypeContractant != null)
		{
			tiersPPNS.CodeSousTypeTiers = tiers.TypeContractant.CodeTypeSousTiers;
			tiersPPNS.LibelleTypeContractant = tiers.TypeContractant.Libelle;
			tiersPPNS.CodeTypeTiers = tiers.TypeContractant.CodeTypeTiers;
		}
		tiersPPNS.DateNaissance = tiers.DateNaissance;
		tiersPPNS.NumTelephoneFixe = tiers.TelFixe;
		tiersPPNS.NumTelephonePortable = tiers.TelPortable;
		return tiersPPNS;
	}

	/// <summary>
	/// Returns no seller object when the seller is missing or empty. A seller flagged as not yet
	/// created gives an empty TiersVendeurEKIP without a VendeurEKIP; otherwise its tiers code
	/// becomes the seller code.
	/// </summary>
	private TiersVendeurEKIP GetVendeurBO(IDemande demande)
	{
		if (demande.Vendeur != null && !demande.Vendeur.EstVide)
		{
			TiersVendeurEKIP tiersVendeurEKIP = new TiersVendeurEKIP();
			if (!demande.Vendeur.IsVendeurNonCree)
			{
				tiersVendeurEKIP.VendeurEKIP = new VendeurEKIP();
				tiersVendeurEKIP.VendeurEKIP.CodeVendeur = demande.Vendeur.CodeTiers;
			}
			return tiersVendeurEKIP;
		}
		return null;
	}

	/// <summary>
	/// Follows the same rules as GetVendeurBO, applied to the FM seller and its own wrapper type.
	/// </summary>
	private TiersVendeurEKIPFM GetVendeurFMBO(IDemande demande)
	{
		if (demande.VendeurFM != null && !demande.VendeurFM.EstVide)
		{
			TiersVendeurEKIPFM tiersVendeurEKIPFM = new TiersVendeurEKIPFM();
			if (!demande.VendeurFM.IsVendeurNonCree)
			{
				tiersVendeurEKIPFM.VendeurEKIP = new VendeurEKIP();
				tiersVendeurEKIPFM.VendeurEKIP.CodeVendeur = demande.VendeurFM.CodeTiers;
			}
			return tiersVendeurEKIPFM;
		}
		return null;
	}

	/// <summary>
	/// An external seller is sent only when present and not empty, and only its email is carried
	/// over.
	/// </summary>
	private TiersVendeurExterne GetVendeurExterneBO(IDemande demande)
	{
		if (demande.VendeurExterne != null && !demande.VendeurExterne.EstVide)
		{
			return new TiersVendeurExterne
			{
				AdresseMail = demande.VendeurExterne.Email
			};
		}
		return null;
	}
	}
}
