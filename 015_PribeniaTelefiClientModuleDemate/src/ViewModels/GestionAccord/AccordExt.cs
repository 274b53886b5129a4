/*
 * Helpers that turn expected-document data into the forms used by the agreement screens and the
 * back-office. ToPiecesAttendues flattens document categories into a filtered, role-ordered list
 * of PieceAttendueModel, filling its labels through the small formatting helpers. ToBo maps those
 * models to financing-agreement justifications through AccordCodeTiersPiece and
 * AccordLibellePiece. MapDestinatairesModelToDestinataireBo maps an agreement's recipients. Every
 * lookup reads the one shared referential repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Caliburn.PresentationFramework;

using Pribenia.Telefi.Bo.Editique;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Dematerialisation.Resources.LocalResource.GestionAccord;
using Pribenia.Telefi.Client.Module.Dematerialisation.Services;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord
{
	public static class AccordExt
	{
		#region Varibles privées et Constantes
		/// <summary>
		/// Resolved from the service locator when the class is initialized, then shared by all the
		/// static methods for role, status and category lookups.
		/// </summary>
		private static readonly IReferentielRepository ReferentielRepository = Pribenia.Telefi.Client.Infrastructure.ServiceLocation.ServiceLocator.Current.GetInstance<IReferentielRepository>();

		#endregion

		#region Méthodes Publiques
		/// <summary>
		/// Returns the piece's tiers code, or defaultCode when that code is null or empty; ToBo
		/// passes the contractant role code, so pieces with no tiers go under the contractant role.
		/// </summary>
		public static string AccordCodeTiersPiece(this PieceAttendueModel pieceAttendueModel, string defaultCode)
        {
            if (string.IsNullOrEmpty(pieceAttendueModel.TiersCode))
            {
                return defaultCode;
            }
            else
            {
                return pieceAttendueModel.TiersCode;
            }
        }

        /// <summary>
        /// Gives LibelleAccord alone when there is no comment, otherwise LibelleAccord, a dash and
        /// at most the first 60 characters of the comment; a 75-character comment is cut to 60, a
        /// 40-character one is kept whole.
        /// </summary>
        public static string AccordLibellePiece(this PieceAttendueModel pieceAttendue)
        {
            if (!String.IsNullOrEmpty(pieceAttendue.Commentaire))
            {
                string comment = pieceAttendue.Commentaire.Length > 60 ? pieceAttendue.Commentaire.Substring(0, 60) : pieceAttendue.Commentaire;
                return String.Format("{0} - {1}", pieceAttendue.LibelleAccord, comment);

            }
            else
            {
                return pieceAttendue.LibelleAccord;
            }
        }

        /// <summary>
        /// Creates one DestinataireAccord per recipient model, in the same order; the fax and mail
        /// checkbox states become the send flags, and printer sending is always off.
        /// </summary>
        public static List<DestinataireAccord> MapDestinatairesModelToDestinataireBo(this Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord.AccordModel Model)
        {
            List<DestinataireAccord> lst = new List<DestinataireAccord>();

            foreach (DestinataireAccordModel accord in Model.DestinatairesAccord)
            {
                lst.Add(new DestinataireAccord()
                {
                    ALAttentionDe = accord.ALAttentionDe,
                    Commentaire = accord.Commentaire,
                    Destinataire = accord.Destinataire,
                    Email = accord.EMail,
                    EnvoyerFax = accord.NumeroFaxEstCoche,
                    EnvoyerMail = accord.EMailEstCoche,
                    EnvoyerSurImprimante = false,
                    NumeroFax = accord.NumeroFax
                });
            }
            return lst;
        }

	    /// <summary>
	    /// Null or empty gives an empty string; otherwise the comment is cut to 200 characters, and
	    /// Math.Min keeps Substring in range, so a 50-character comment comes back unchanged.
	    /// </summary>
	    public static string PieceAttendueCommentaireAbrege(string commentaire)
	    {
		    if (string.IsNullOrEmpty(commentaire))
		    {
			    return string.Empty;
		    }

		    return commentaire.Substring(0, Math.Min(commentaire.Length, 200));
	    }

	    /// <summary>
	    /// Checks the roles in the order contractant, co-contractant, caution and returns the
	    /// resource label of the first match; a code matching none yields an empty string.
	    /// </summary>
	    public static string PieceAttendueFormatLibelleTiers(string codeTiers)
	    {
		    if (ReferentielRepository.RolesTiers.EstContractant(codeTiers))
		    {
			    return AccordResource.Emprunteur;
		    }
		    else if (ReferentielRepository.RolesTiers.EstCoContractant(codeTiers))
		    {
			    return AccordResource.CoEmprunteur;
		    }
		    else if (ReferentielRepository.RolesTiers.EstCaution(codeTiers))
		    {
			    return AccordResource.Caution;
		    }

		    return string.Empty;
	    }

	    /// <summary>
	    /// Returns the referential label for the status code, or the raw code itself when the
	    /// referential does not know it.
	    /// </summary>
	    public static string PieceAttendueStatutSpieToStatutPieceLibelle(string statutSpie)
	    {
		    var pieceStatut = ReferentielRepository.StatutsPiece.Get(statutSpie);
		    if (pieceStatut == null)
		    {
			    return statutSpie;
		    }

		    return pieceStatut.Libelle;
	    }

        public static List<JustificatifAccordFinancement> ToBo(this IList<PieceAttendueModel> piecesAttendues)
        {
            List<JustificatifAccordFinancement> listJustificatifsAccordFinancement = new List<JustificatifAccordFinancement>();

            foreach (PieceAttendueModel piece in piecesAttendues)
            {
                listJustificatifsAccordFinancement.Add(new JustificatifAccordFinancement()
                {
                    CodeRoleTiers = piece.AccordCodeTiersPiece(ReferentielRepository.RolesTiers.Contractant.Code),
                    JustificatifsEditique = new JustificatifsEditique()
                    {
                        CodeJustificatif = piece.Code,
                        LibelleJustificatif = piece.AccordLibellePiece()
                    }
                });
            }

            return listJustificatifsAccordFinancement;
        }

	    public static BindableCollection<PieceAttendueModel> ToPiecesAttendues(this List<GestionDocCategorie> gestionDocCategories)
	    {
		    // A null category list is treated as empty; each piece is paired with its category so
		    // the filter can test both.
		    var selectable = from cat in gestionDocCategories ?? new List<GestionDocCategorie>()
			    from piece in cat.PiecesAttendues
			    select new
			    {
				    cat = cat,
				    piece = piece
			    };

		    // Keeps a piece only if its category is not agency-only, if it is flagged visible for
		    // the agreement whenever its category holds contractual pieces, and if its status is
		    // neither abandoned nor compliant.
		    var filtered = selectable
			    .Where(b =>
				    !b.cat.EstUniquementPourAgence &&
				    (!ReferentielRepository.CategoriesPiece.EstCategoriePiecesContractuelles(b.cat.Code) || b.piece.EstVisibleAccord && ReferentielRepository.CategoriesPiece.EstCategoriePiecesContractuelles(b.cat.Code)) &&
				    !ReferentielRepository.StatutsPiece.EstAbandonne(b.piece.Statut) &&
				    !ReferentielRepository.StatutsPiece.EstConforme(b.piece.Statut));

		    // A missing piece code becomes 0, both comment fields receive the 200-character
		    // version, and Statut holds the status label rather than the code.
		    var converted = filtered
			    .Select(b => new PieceAttendueModel
			    {
				    Code = b.piece.Code ?? 0,
				    Commentaire = PieceAttendueCommentaireAbrege(b.piece.Commentaire),
				    CommentaireAbrege = PieceAttendueCommentaireAbrege(b.piece.Commentaire),
				    Statut = PieceAttendueStatutSpieToStatutPieceLibelle(b.piece.Statut),
				    TiersLibelle = PieceAttendueFormatLibelleTiers(b.cat.Tiers),
				    Type = b.piece.Libelle,
				    LibelleAccord = b.piece.LibelleAccord,
				    TiersCode = b.cat.Tiers
			    });

		    // The result lists contractant pieces first, then co-contractant, caution, and finally
		    // pieces with no tiers; a non-empty code matching none of the three roles falls in no
		    // group and is left out.
		    var contractants = converted.Where(p => p.TiersCode == ReferentielRepository.RolesTiers.Contractant.Code);
		    var coContractants = converted.Where(p => p.TiersCode == ReferentielRepository.RolesTiers.CoContractant.Code);
		    var cautions = converted.Where(p => p.TiersCode == ReferentielRepository.RolesTiers.Caution.Code);
		    var autres = converted.Where(p => p.TiersCode.IsNullOrEmpty());

		    var result = new List<PieceAttendueModel>();
		    result.AddRange(contractants);
		    result.AddRange(coContractants);
		    result.AddRange(cautions);
		    result.AddRange(autres);

		    return result.ToBindableCollection<PieceAttendueModel, PieceAttendueModel>(p => p);
	    }
	    #endregion
    }
}
