using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    /// <summary>
    /// Data contract with an empty namespace so the serialized elements carry no XML namespace.
    /// Members are virtual so they can be overridden by subclasses.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Reseau
    {
        [DataMember]
        public virtual string CodeReseau { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual int CodeStatut { get; set; }

        [DataMember]
        public virtual SocieteGestion SocGestionCharte { get; set; }

        [DataMember]
        public virtual string CodeMarche { get; set; }

        [DataMember]
        public virtual string CodeMarque { get; set; }

        [DataMember]
        public virtual bool IsDefaut { get; set; }

        /// <summary>
        /// Determine le réseau par référence.
        /// </summary>
        /// <param name="concession">Concession dont on cherche le réseau.</param>
        /// <param name="referentielReseau">Réferentiel des réseaux en base.</param>
        /// <param name="codeMarche">Code du marché à vérifier.</param>
        /// <param name="codeSocieteGestion">Code de la société de gestion.</param>
        /// <param name="codeMarque">Code de la marque du bien concerné.</param>
        /// <returns>Code du réseau.</returns>
        public static string DeterminerReseau(Concession concession, IList<Reseau> referentielReseau, string codeMarche, string codeSocieteGestion, string codeMarque)
        {
            // The result may be null or empty when no rule matches. Callers have to handle both.
            string codeReseau;

            // With no dealer, only market and managing company are used. The brand is ignored on
            // this path.
            if (concession == null)
            {
                // Returns string.Empty rather than null when nothing matches.
                codeReseau = DeterminerReseauSansConcession(referentielReseau, codeMarche, codeSocieteGestion);
            }
            else
            {
                // cas 1 réseau
                codeReseau = concession.ListReseauValide.Count == 1
                    ? concession.ListReseauValide[0].CodeReseau
                    : DeterminerCodeReseauSiLApporteurAZeroOuPlusieursReseau(concession, referentielReseau, codeMarche, codeSocieteGestion, codeMarque);
            }

            return codeReseau;
        }

        /// <summary>
        /// Détermine le code réseau de la concession si cette (refEKIP) a 0 ou plusieurs réseau(x).
        /// </summary>
        /// <param name="concession">Concession dont on cherche le réseau.</param>
        /// <param name="referentielReseau">Réferentiel des réseaux en base.</param>
        /// <param name="codeMarche">Code du marché à vérifier.</param>
        /// <param name="codeSocieteGestion">Code de la société de gestion.</param>
        /// <param name="codeMarque">Code de la marque du bien concerné.</param>
        /// <returns>Code du réseau déterminé.</returns>
        private static string DeterminerCodeReseauSiLApporteurAZeroOuPlusieursReseau(Concession concession, IList<Reseau> referentielReseau, string codeMarche, string codeSocieteGestion, string codeMarque)
        {
            string codeReseau = null;

            // Every later lookup is limited to networks of the requested market.
            IList<Reseau> referentielParMarche = referentielReseau
                .Where(r => r.CodeMarche == codeMarche)
                .ToList();
            // Default networks for this market. They are used only when the brand rule gives no
            // network the dealer holds.
            List<Reseau> listeRefParDefaut = referentielParMarche.FindAll(r => r.IsDefaut);

            // The "HES" and "*AU" checks are independent. Only the case where both are present
            // changes the outcome below.
            bool hesInValidListReseau = concession.ListReseauValide.Any(x => x.CodeReseau == "HES");
            bool hasAucunReseau = concession.ListReseauValide.Any(x => x.CodeReseau == "*AU");

            if (concession.ListReseauValide.Any())
            {
                // Retourne le code réseau correspondant à la marque
                Reseau reseauLie = null;

                // With no brand, step one is skipped and selection falls through to the "HES" case
                // or the defaults.
                if (!string.IsNullOrEmpty(codeMarque))
                {
                    // Takes the first network for this brand and managing company. Its order in
                    // the reference list decides which one wins. The managing company is
                    // dereferenced here, so each reference row needs a non-null one.
                    reseauLie = referentielParMarche.FirstOrDefault(r => r.CodeMarque == codeMarque && r.SocGestionCharte.Code == codeSocieteGestion);
                }

                // A brand network counts only if the dealer holds it. Matching is by network code
                // through ReseauComparer.
                if (reseauLie != null && concession.ListReseauValide.Contains(reseauLie, new ReseauComparer()))
                {
                    codeReseau = reseauLie.CodeReseau;
                }
                else if (hesInValidListReseau && hasAucunReseau)
                {
                    codeReseau = "HES";
                }
                else if (listeRefParDefaut != null && listeRefParDefaut.Intersect(concession.ListReseauValide, new ReseauComparer()).Any())
                {
                    // The dealer holding any default network is enough to enter this branch. The
                    // result is then the first default for the managing company, which may not be
                    // one the dealer holds, or may be null.
                    codeReseau = listeRefParDefaut
                        .Where(r => r.SocGestionCharte.Code == codeSocieteGestion)
                        .Select(r => r.CodeReseau)
                        .FirstOrDefault();
                }
            }

            // Last resort when the earlier steps gave null or empty.
            if (string.IsNullOrEmpty(codeReseau))
            {
                // Non-default networks of this market and managing company that the dealer also
                // holds, ordered by CodeReseauComparer, first one taken. If there are none, the
                // previous value is kept (null or empty).
                codeReseau = referentielParMarche
                    .FindAll(r => r.SocGestionCharte.Code == codeSocieteGestion && !r.IsDefaut)
                    .Join(concession.ListReseauValide, codeSocGest => codeSocGest.CodeReseau, codeListReseauValid => codeListReseauValid.CodeReseau, (codeSocGest, codeListReseauValid) => new { codeSocGest.CodeReseau })
                    .Select(r => r.CodeReseau)
                    .OrderBy(r => r, new CodeReseauComparer())
                    .FirstOrDefault() ?? codeReseau;
            }

            return codeReseau;
        }

        /// <summary>
        /// Determine le réseau sans concession.
        /// </summary>
        /// <param name="referentielReseau">Réferentiel des réseaux en base.</param>
        /// <param name="codeMarche">Code du marché.</param>
        /// <param name="codeSocieteGestion">Code de la société de gestion.</param>
        /// <returns>Code du réseau.</returns>
        private static string DeterminerReseauSansConcession(IList<Reseau> referentielReseau, string codeMarche, string codeSocieteGestion)
        {
            // The lowest network by CodeReseauComparer for this market and managing company. Rows
            // with a null managing company throw here.
            List<Reseau> reseau = referentielReseau
                .Where(r => r.CodeMarche == codeMarche && r.SocGestionCharte.Code == codeSocieteGestion)
                .OrderBy(r => r.CodeReseau, new CodeReseauComparer())
                .ToList();

            if (reseau.Count > 0)
            {
                return reseau[0].CodeReseau;
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// Classe Equals/GetHashCode surchargée pour le comparateur du Intersect.
    /// </summary>
    public class ReseauComparer : System.Collections.Generic.IEqualityComparer<Reseau>
    {
        /// <summary>
        /// Two networks are equal only when both codes are non-empty and identical. Two empty codes
        /// never match, so blank entries are never considered held.
        /// </summary>
        public bool Equals(Reseau x, Reseau y)
        {
            return !string.IsNullOrEmpty(x.CodeReseau) && !string.IsNullOrEmpty(y.CodeReseau) && x.CodeReseau == y.CodeReseau;
        }

        public int GetHashCode(Reseau obj)
        {
            // Every instance hashes to the same value, so Intersect and Contains decide matches by
            // Equals alone.
            return 0;
        }
    }
}
