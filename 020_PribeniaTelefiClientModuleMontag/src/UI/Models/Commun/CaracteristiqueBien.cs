/*
 * Builds the rows of a vehicle-characteristics panel from a demande's Bien; each row is a
 * DetailCaracteristiqueBien with a label, a text value and a visibility flag. Model values come
 * from ModeleComplet when estModeleArgus is true and from Modele otherwise. estModeleArgus and
 * estNeuf then decide which of the 22 rows are kept, and the kept rows get alternating
 * EstLignePair values. The working values, the result list and the parity flag all live in static
 * fields, so results and parity carry over from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun
{
	public class CaracteristiqueBien
	{
		/// <summary>
		/// Scratch values that GetCaracteristiqueBien fills before it builds the list; being
		/// static, they are shared by every caller and every thread.
		/// </summary>
		private static string prixPublicTTC;

		private static string nbPorte;

		private static string nbPlace;

		private static string code;

		private static string carrosserie;

		private static string motorisation;

		private static string boite;

		/// <summary>
		/// Parity of the next row, never reset: if one call marks seven rows starting at false, the
		/// last row is false and the next call starts at true.
		/// </summary>
		private static bool _estLignePair;

		/// <summary>
		/// Last list built; it is returned as is when demande or Bien is null, and is null before
		/// any successful call.
		/// </summary>
		private static List<DetailCaracteristiqueBien> listDetailCaracteristiqueBien;

		public static List<DetailCaracteristiqueBien> GetCaracteristiqueBien(IDemande demande, bool estModeleArgus, bool estNeuf)
		{
			if (demande == null || demande.Bien == null)
			{
				// No rows are rebuilt here: the caller gets the previous call's list, or null.
				return listDetailCaracteristiqueBien;
			}
			if (estModeleArgus)
			{
				prixPublicTTC = ((demande.Bien.ModeleComplet != null) ? demande.Bien.ModeleComplet.MontantPrixPublic.ToSafeString() : string.Empty);
				nbPorte = ((demande.Bien.ModeleComplet != null) ? demande.Bien.ModeleComplet.NombrePortes.ToSafeString() : string.Empty);
				nbPlace = ((demande.Bien.ModeleComplet != null) ? demande.Bien.ModeleComplet.NombrePlacesAssises.ToSafeString() : string.Empty);
				// Without ModeleComplet, the code falls back to the Bien's CleArgus instead of an
				// empty string.
				code = ((demande.Bien.ModeleComplet != null) ? ((IRefObject<int, int, IModele>)demande.Bien.ModeleComplet).Code.ToSafeString() : demande.Bien.CleArgus);
				carrosserie = ((demande.Bien.ModeleComplet != null) ? demande.Bien.ModeleComplet.TypeCarrosserie.ToSafeString() : string.Empty);
				motorisation = ((demande.Bien.ModeleComplet != null) ? demande.Bien.ModeleComplet.LibelleMotorisation : string.Empty);
				// Boite may be null even when ModeleComplet is set, hence the second check.
				boite = ((demande.Bien.ModeleComplet != null && demande.Bien.ModeleComplet.Boite != null) ? demande.Bien.ModeleComplet.Boite.Type : string.Empty);
			}
			else
			{
				prixPublicTTC = ((demande.Bien.Modele != null) ? demande.Bien.Modele.MontantPrixPublic.ToSafeString() : string.Empty);
				nbPorte = ((demande.Bien.Modele != null) ? demande.Bien.Modele.NombrePortes.ToSafeString() : string.Empty);
				nbPlace = ((demande.Bien.Modele != null) ? demande.Bien.Modele.NombrePlacesAssises.ToSafeString() : string.Empty);
				code = ((demande.Bien.Modele != null) ? ((IRefObject<int, int, IModele>)demande.Bien.Modele).Code.ToSafeString() : string.Empty);
				carrosserie = ((demande.Bien.Modele != null) ? demande.Bien.Modele.TypeCarrosserie.ToSafeString() : string.Empty);
				motorisation = ((demande.Bien.Modele != null) ? demande.Bien.Modele.LibelleMotorisation : string.Empty);
				// Modele only carries a flag, so the text is derived: AUTOMATIQUE when
				// IsBoiteAutomatique is true, MANUEL when it is false, empty when there is no
				// Modele.
				boite = ((demande.Bien.Modele != null && demande.Bien.Modele.IsBoiteAutomatique) ? "AUTOMATIQUE" : ((demande.Bien.Modele != null && !demande.Bien.Modele.IsBoiteAutomatique) ? "MANUEL" : string.Empty));
			}
			if (demande != null && demande.Bien != null)
			{
				// All 22 rows are built and filtered afterwards. LIBELLE CLIENT, KTMA and the
				// three SEGMENT rows show only with estModeleArgus, and CODE CYSATIX only without
				// it. PRIX PUBLIC NEUF TTC shows only when estNeuf, and NUM IMMAT, MISE EN
				// CIRCULATION and KILOMETRAGE only when it is false. For example, argus and new
				// gives 18 rows, and non-argus and used gives 16.
				listDetailCaracteristiqueBien = new List<DetailCaracteristiqueBien>
				{
					new DetailCaracteristiqueBien
					{
						// MODELE shows Modele.Libelle only when Modele is set and ModeleSaisi is
						// empty, and ModeleSaisi otherwise. MOTORISATION reads ModeleComplet in
						// both modes. EMISSION CO2 and KILOMETRAGE always carry their unit suffix.
						// SEGMENT joins four Bien fields only when ModeleComplet has a Generation.
						LibelleChamp = "MARQUE",
						ValeurChamp = ((demande.Bien.Marque != null) ? demande.Bien.Marque.Libelle : string.Empty),
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "GAMME",
						ValeurChamp = ((demande.Bien.Gamme != null) ? demande.Bien.Gamme.Libelle : string.Empty),
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "MODELE",
						ValeurChamp = ((demande.Bien.Modele != null && string.IsNullOrEmpty(demande.Bien.ModeleSaisi)) ? demande.Bien.Modele.Libelle : demande.Bien.ModeleSaisi),
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "LIBELLE CLIENT",
						ValeurChamp = ((demande.Bien.ModeleComplet != null) ? demande.Bien.ModeleComplet.LibellePRIBENIA : string.Empty),
						EstAffiche = estModeleArgus
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "TYPE",
						ValeurChamp = ((demande.Bien.Nature != null) ? demande.Bien.Nature.Libelle : string.Empty),
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "PRIX PUBLIC NEUF TTC",
						ValeurChamp = prixPublicTTC,
						EstAffiche = estNeuf
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "NOMBRE DE PORTES",
						ValeurChamp = nbPorte,
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "NOMBRE DE PLACES ASSISES",
						ValeurChamp = nbPlace,
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "CARROSSERIE",
						ValeurChamp = carrosserie,
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "MOTORISATION",
						ValeurChamp = ((demande.Bien.ModeleComplet != null) ? demande.Bien.ModeleComplet.LibelleMotorisation : string.Empty),
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "CARBURANT",
						ValeurChamp = ((demande.Bien.Energie != null) ? demande.Bien.Energie.Libelle : string.Empty),
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "PUISSANCE FISCALE",
						ValeurChamp = demande.Bien.PuissanceFiscale.ToSafeString(),
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "EMISSION CO2",
						ValeurChamp = $"{demande.Bien.TauxCO2.ToSafeString()}{" g/km"}",
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "TYPE DE BOITE",
						ValeurChamp = boite,
						EstAffiche = true
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "NUM IMMAT",
						ValeurChamp = demande.Bien.Immatriculation,
						EstAffiche = !estNeuf
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "MISE EN CIRCULATION",
						ValeurChamp = demande.Bien.DateMiseEnCirculation?.ToShortDateString() ?? string.Empty,
						EstAffiche = !estNeuf
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "KILOMETRAGE",
						ValeurChamp = $"{demande.Bien.KilometrageCompteur.ToSafeString()}{" km"}",
						EstAffiche = !estNeuf
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "KTMA",
						ValeurChamp = ((demande.Bien.ModeleComplet != null && demande.Bien.ModeleComplet.KilometrageTechniqueMaximumAutorise.HasValue) ? demande.Bien.ModeleComplet.KilometrageTechniqueMaximumAutorise.Value.ToSafeString() : string.Empty),
						EstAffiche = estModeleArgus
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "SEGMENT",
						ValeurChamp = ((demande.Bien.ModeleComplet != null && demande.Bien.ModeleComplet.Generation != null) ? $"{demande.Bien.CodeSegment}, {demande.Bien.Segment}, {demande.Bien.CodeSegmentClasse1Mirerex}, {demande.Bien.CodeSegmentClasse1Prs}" : string.Empty),
						EstAffiche = estModeleArgus
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "SEGMENT REFERENTIEL",
						ValeurChamp = ((demande.Bien.ModeleComplet != null && demande.Bien.ModeleComplet.Generation != null) ? demande.Bien.ModeleComplet.Generation.SegmentReferentiel : string.Empty),
						EstAffiche = estModeleArgus
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "SEGMENT EUROPE",
						ValeurChamp = ((demande.Bien.ModeleComplet != null && demande.Bien.ModeleComplet.Generation != null) ? demande.Bien.ModeleComplet.Generation.SegmentEurope : string.Empty),
						EstAffiche = estModeleArgus
					},
					new DetailCaracteristiqueBien
					{
						LibelleChamp = "CODE CYSATIX",
						ValeurChamp = code,
						EstAffiche = !estModeleArgus
					}
				};
				// A new list holding only the rows with EstAffiche true replaces the full one, in
				// the same order.
				listDetailCaracteristiqueBien = new List<DetailCaracteristiqueBien>(listDetailCaracteristiqueBien.Where((DetailCaracteristiqueBien x) => x.EstAffiche));
				listDetailCaracteristiqueBien.ForEach(delegate(DetailCaracteristiqueBien b)
				{
					// Parity is assigned after filtering, so hidden rows do not break the
					// alternation.
					b.EstLignePair = _estLignePair;
					_estLignePair = !_estLignePair;
				});
			}
			return listDetailCaracteristiqueBien;
		}
	}
}
