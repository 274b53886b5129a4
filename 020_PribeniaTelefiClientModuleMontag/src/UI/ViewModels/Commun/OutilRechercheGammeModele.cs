/*
 * Fills a vehicle range and model search view model from a request. It first resets the
 * selected-model tooltip, then, unless the global context reports offline mode, builds the range
 * list and the model list from one of three sources: the reference repository, the vehicle's own
 * range and model, or the request's SIV associated models. Each model becomes a Pair keyed by its
 * code with a RechercheGammeModele of display fields, where a missing value shows
 * ValeurNonDisponible. The tooltip is then set from the vehicle's model and overwritten by
 * ModeleComplet when that is present. Any exception ends the call, leaving the view model as far
 * as it was filled.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Pribenia.Telefi.Client.Infrastructure.Collections;
	using Pribenia.Telefi.Client.Infrastructure.Extensions;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
	using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
	using Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.Commun;
	using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;
	using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
	using global::Common.Logging;
	#endregion // Using Directives

	/// <summary>
	/// Holds only the injected repository and global context. Each call writes its results into the
	/// given view model and may change the request's search filter.
	/// </summary>
	[InversionOfControlComponent]
	public class OutilRechercheGammeModele
	{
		#region Private Fields

		/// <summary>
		///   Garde le nom complet de la classe.
		/// </summary>
		private static readonly string ClassName = typeof(OutilRechercheGammeModele).FullName;

		/// <summary>
		///   Référentiel des gammes / modèles de véhicules.
		/// </summary>
		private readonly IReferentielRepository ReferentielRepository;

		/// <summary>
		///   Context Global
		/// </summary>
		private readonly ITelefiGlobalContext TelefiGlobalContext;

		/// <summary>
		///   Logger
		/// </summary>
		private readonly ILog Logger;

		#endregion

		#region Constructeurs
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="referentielRepository"></param>
		/// <param name="telefiGlobalContext"></param>
		public OutilRechercheGammeModele(IReferentielRepository referentielRepository, ITelefiGlobalContext telefiGlobalContext)
		{
			this.ReferentielRepository = referentielRepository;
			this.TelefiGlobalContext = telefiGlobalContext;
		}
		#endregion
		/// <summary>
		/// Expects viewModel, demande and demande.Bien to be non-null. Otherwise the exception is
		/// caught and the call returns, with the tooltip reset only if viewModel was usable.
		/// </summary>
		public void RechercheGammesModeles(IRechercheGammeModeleViewModel viewModel, IDemande demande)
		{
			try
			{
				// A code of 0 with a null model marks "no selection". Resetting it first means
				// that no early return leaves the previous vehicle's tooltip showing.
				viewModel.InfoToolTipModeleSelected = new Pair<int, RechercheGammeModele>(0, null);		
				// In offline mode the existing lists are not cleared, so the view keeps whatever
				// it showed before.
				if (this.TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
				{
					return;
				}

				// chargement des modèles
				IList<IModele> modeles = new List<IModele>();

				// chargement des gammes.
				IList<IGamme> gammes = new List<IGamme>();

				// Without a brand, gammes and modeles stay empty lists, but the SIV block below
				// can still fill them.
				if (demande.Bien.Marque != null)
				{
					// Models are loaded from reference data unless both of these hold: a
					// registration-lookup (SIV) or full Argus load was requested, and the
					// StopBaseCYSATIX parameter is on.
					if ((!demande.DoitChargerModeleSiv && !demande.DoitChargerModeleArgusComplet)
							|| !this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopBaseCYSATIX, false))
					{
						//init a vide pour recherche modele et gammes
						if (viewModel.ListGammes != null)
						{
							// The bound collection is emptied in place, so the view shows nothing
							// if the repository then returns null and no new collection is
							// assigned.
							viewModel.ListGammes.Clear();
						}

						gammes = new List<IGamme>();
						// When StopBaseCYSATIX is on and the current model comes from the
						// CYSATIX base, only the vehicle's own range is offered and the
						// repository is not queried.
						if (demande.Bien.Modele != null
							&& demande.Bien.BaseExterne == this.ReferentielRepository.BaseModeleContainer.BaseModeleCYSATIX
							&& this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopBaseCYSATIX, false))
						{
							gammes = new List<IGamme>();
							gammes.Add(demande.Bien.Gamme);
						}
						else
						{
							// Uses the same request filter as the model query. Because of that, a
							// PlageEnMois value written below is still set when a later call
							// queries ranges.
							gammes = this.ReferentielRepository.Gammes.GetAllActive(demande.FiltreRechercheModele);
						}

						if (gammes != null)
						{
							viewModel.ListGammes = gammes.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));
						}

						//init a vide pour recherche modele et gammes
						if (viewModel.ListModeles != null)
						{
							viewModel.ListModeles.Clear();
						}

						// Models are searched only when the vehicle has a range and the range list
						// is non-empty. Otherwise ListModeles stays cleared.
						if (demande.Bien.Gamme != null && gammes != null && gammes.Count > 0)
						{
							// Stays false unless a non-empty model list is built further down.
							viewModel.ModeleTrouver = false;
							modeles = new List<IModele>();
							// This follows the same rule as the range list: with StopBaseCYSATIX
							// on and a CYSATIX model, the vehicle's own model is the only choice.
							if (demande.Bien.Modele != null
								&& demande.Bien.BaseExterne == this.ReferentielRepository.BaseModeleContainer.BaseModeleCYSATIX
								&& this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopBaseCYSATIX, false))
							{
								modeles = new List<IModele>();
								modeles.Add(demande.Bien.Modele);
							}
							else if (!demande.Bien.EstModeleSaisi)
							{
								// The filter change is written into the request itself, so it
								// remains after this call. A manually entered model
								// (EstModeleSaisi) skips the query and leaves the list empty.
								demande.FiltreRechercheModele.PlageEnMois = 12;
								// 3045 = recuperation des modeles valide a partir d'il y a un an.
								modeles = this.ReferentielRepository.Modeles.GetAllActive(demande.FiltreRechercheModele);
							}
						}
					}																												 
				}

				// 3051 MAJ des modèles.
				if (demande.DoitChargerModeleSiv && demande.ModelesSiv != null && demande.ModelesSiv.ModelesAssocies != null)
				{
					// The SIV models replace the lists only when the vehicle has no full model or
					// there is no range list yet.
					if (demande.Bien.ModeleComplet == null || viewModel.ListGammes == null)
					{
						if (viewModel.ListGammes != null)
						{
							viewModel.ListGammes.Clear();
						}

						if (gammes != null)
						{
							// gammes still holds whatever the reference step loaded, so the
							// vehicle's range is appended to that list rather than replacing it.
							gammes.Add(demande.Bien.Gamme);
							viewModel.ListGammes = gammes.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));
						}

						if (viewModel.ListModeles != null)
						{
							viewModel.ListModeles.Clear();
						}

						modeles = new List<IModele>();
						// The associated SIV models replace any models loaded from the reference
						// data.
						modeles = demande.ModelesSiv.ModelesAssocies;
					}
				}

				// Covers both a null and an empty list. In either case ModeleTrouver and the
				// tooltip are not touched here.
				if (!modeles.IsNullOrEmpty())
				{
					// OrderBy is stable, so models with the same door count and finish keep their
					// loaded order. Example: (5,"B"), (3,"Z"), (5,"A") becomes (3,"Z"), (5,"A"),
					// (5,"B").
					if (this.ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne))
					{
						modeles = modeles.OrderBy(x => x.NombrePortes).ThenBy(x => x.Finition).ToList();
					}

					viewModel.ListModeles = modeles.ToBindableCollection(
						t =>
						{
							// A model flagged EstModeleArgus, outside a SIV load, gets a prefixed
							// label. Example: 5 doors, finish "Sport" and label "X 1.6" give
							// "<5><Sport>   X 1.6". For Energie and Nature, an empty code shows
							// ValeurNonDisponible and a code the repository cannot resolve shows
							// an empty string. MontantPrixPublic has no placeholder.
							var modele = new RechercheGammeModele 
							{ 
								Libelle = (t.EstModeleArgus && !demande.DoitChargerModeleSiv) ? string.Format("<{0}><{1}>   {2}",t.NombrePortes,t.Finition,t.Libelle):t.Libelle, 
								LibelleComplementaire = t.LibelleComplementaire, 
								KilometrageTechniqueMaximumAutorise = t.KilometrageTechniqueMaximumAutorise == null ? OutilRechercheGammeModeleResource.ValeurNonDisponible : t.KilometrageTechniqueMaximumAutorise.ToString(),
								Energie = string.IsNullOrEmpty(t.EnergieCode) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : this.ReferentielRepository.Energies.Get(t.EnergieCode) != null ? this.ReferentielRepository.Energies.Get(t.EnergieCode).Libelle : string.Empty,
								MontantPrixPublic = t.MontantPrixPublic.ToString(),
								NombrePortes = t.NombrePortes == null ? OutilRechercheGammeModeleResource.ValeurNonDisponible : t.NombrePortes.ToString(), 
								TypeCarrosserie = string.IsNullOrEmpty(t.TypeCarrosserie) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : t.TypeCarrosserie,
								CodeModeleCYSATIX = string.IsNullOrEmpty(t.CYSATIXCode) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : t.CYSATIXCode,
								CodeModeleArgus = t.Code.ToSafeString(),
								Nature = string.IsNullOrEmpty(t.NatureCode) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : (ReferentielRepository.NatureBiens.Get(t.NatureCode) != null) ? ReferentielRepository.NatureBiens.Get(t.NatureCode).Libelle : string.Empty,
								Motorisation = t.LibelleMotorisation,
							};
							// Keying by model code lets the view match a selection back to the
							// vehicle's model code.
							return new Pair<int, RechercheGammeModele>(t.Code, modele);
						});

					// Returning here also skips the ModeleComplet tooltip below. When the list is
					// non-empty, ModeleTrouver becomes true if the vehicle has no reference model,
					// or if EstModeleNonTrouver is false for its brand, range and model.
					if (viewModel.ListModeles.IsNullOrEmpty())
					{
						return;
					}
					// D'abord on test l'initialisation de la recherche de modèle.
					viewModel.ModeleTrouver = !demande.Bien.AModeleReferentiel || (demande.Bien.AModeleReferentiel && !this.ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele));

					// Ensuite on ajoute un tooltip si le champs Modele est correctement initalisé.
					if (demande.Bien.Modele != null)
					{
						// Unlike the list items, Nature here comes from the vehicle's own nature
						// and not from the model's code, Energie is read without the
						// unresolved-code fallback, and CodeModeleArgus is left unset.
						viewModel.InfoToolTipModeleSelected = new Pair<int, RechercheGammeModele>(demande.Bien.Modele.Code, new RechercheGammeModele
						{
							Libelle = demande.Bien.Modele.Libelle,
							LibelleComplementaire = demande.Bien.Modele.LibelleComplementaire,
							KilometrageTechniqueMaximumAutorise = demande.Bien.Modele.KilometrageTechniqueMaximumAutorise == null ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.Modele.KilometrageTechniqueMaximumAutorise.ToString(),
							Energie = string.IsNullOrEmpty(demande.Bien.Modele.EnergieCode) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : this.ReferentielRepository.Energies.Get(demande.Bien.Modele.EnergieCode).Libelle,
							MontantPrixPublic = demande.Bien.Modele.MontantPrixPublic.ToString(),
							NombrePortes = demande.Bien.Modele.NombrePortes == null ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.Modele.NombrePortes.ToString(),
							TypeCarrosserie = string.IsNullOrEmpty(demande.Bien.Modele.TypeCarrosserie) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.Modele.TypeCarrosserie,
							CodeModeleCYSATIX = string.IsNullOrEmpty(demande.Bien.Modele.CYSATIXCode) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.Modele.CYSATIXCode,
							Nature = (demande.Bien != null && demande.Bien.Nature != null) ? ReferentielRepository.NatureBiens.Get(demande.Bien.Nature.Code).Libelle : OutilRechercheGammeModeleResource.ValeurNonDisponible,
							Motorisation = string.IsNullOrEmpty(demande.Bien.Modele.LibelleMotorisation) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.Modele.LibelleMotorisation,
						});
					}
				}

				//3063 correctif recuperation modele complet
				if (demande.Bien.ModeleComplet != null)
				{
					// Runs after the model-list step and overwrites any tooltip set from
					// Bien.Modele. It also runs when no models were loaded, but not after the
					// early return on an empty bound list. Unlike the tooltip above, it fills
					// CodeModeleArgus.
					viewModel.InfoToolTipModeleSelected = new Pair<int, RechercheGammeModele>(demande.Bien.ModeleComplet.Code, new RechercheGammeModele
					{
						Libelle = demande.Bien.ModeleComplet.Libelle,
						LibelleComplementaire = demande.Bien.ModeleComplet.LibelleComplementaire,
						KilometrageTechniqueMaximumAutorise = demande.Bien.ModeleComplet.KilometrageTechniqueMaximumAutorise == null ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.ModeleComplet.KilometrageTechniqueMaximumAutorise.ToString(),
						Energie = string.IsNullOrEmpty(demande.Bien.ModeleComplet.EnergieCode) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : this.ReferentielRepository.Energies.Get(demande.Bien.ModeleComplet.EnergieCode).Libelle,
						MontantPrixPublic = demande.Bien.ModeleComplet.MontantPrixPublic.ToString(),
						NombrePortes = demande.Bien.ModeleComplet.NombrePortes == null ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.ModeleComplet.NombrePortes.ToString(),
						TypeCarrosserie = string.IsNullOrEmpty(demande.Bien.ModeleComplet.TypeCarrosserie) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.ModeleComplet.TypeCarrosserie,
						CodeModeleCYSATIX = string.IsNullOrEmpty(demande.Bien.ModeleComplet.CYSATIXCode) ? OutilRechercheGammeModeleResource.ValeurNonDisponible : demande.Bien.ModeleComplet.CYSATIXCode,
						CodeModeleArgus = demande.Bien.ModeleComplet.Code.ToSafeString(),
						Nature = (demande.Bien != null && demande.Bien.Nature != null) ? ReferentielRepository.NatureBiens.Get(demande.Bien.Nature.Code).Libelle : OutilRechercheGammeModeleResource.ValeurNonDisponible,
						Motorisation = demande.Bien.ModeleComplet.LibelleMotorisation,
					});
				}

			}
			catch (Exception)
			{
			}
		}
	}
}
