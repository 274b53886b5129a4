using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using System;
using System.Diagnostics;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// A service that applies, optionally linked to a parent service. The constructor used decides
    /// for good whether there is a parent; the amounts are the only settable values.
    /// </summary>
    [DebuggerDisplay("PrestationApplicableDetail[APrestationParente='{APrestationParente}' / EstPrestationObligatoire='{EstPrestationObligatoire}' / EstPrestationOptionnelle='{EstPrestationOptionnelle}']")]
    public class PrestationApplicableDetail : IPrestationApplicableDetail, IEquatable<IPrestationApplicableDetail>
    {
        private readonly bool _aPrestationParente;
        private readonly bool _estPrestationObligatoire;
        private readonly bool _estPrestationOptionnelle;
        private readonly Prestation _prestationApplicable;
        private readonly Prestation _prestationParente;

        /// <summary>
        /// Initialise une instance de la classe <see cref="PrestationApplicableDetail"/>.
        /// </summary>
        /// <param name="prestationApplicable">
        /// La prestation applicable.
        /// </param>
        /// <param name="estUnePrestationOptionnelle">
        /// Spécifie si la prestation applicable est une prestation optionnelle.
        /// </param>
        public PrestationApplicableDetail(Prestation prestationApplicable, bool estUnePrestationOptionnelle)
        {
            if (prestationApplicable == null)
            {
                throw new ArgumentNullException("prestationApplicable");
            }
            _prestationApplicable = prestationApplicable;
            _prestationParente = null;
            _aPrestationParente = false;
            _estPrestationObligatoire = false;
            _estPrestationOptionnelle = estUnePrestationOptionnelle;
        }
        /// <summary>
        /// Initialise une instance de la classe <see cref="PrestationApplicableDetail"/>.
        /// </summary>
        /// <param name="prestationApplicable">
        /// La prestation applicable.
        /// </param>
        /// <param name="prestationParente">
        /// La prestation parente de la prestation applicable.
        /// </param>
        /// <param name="estUnePrestationObligatoire">
        /// Spécifie si la prestation applicable est obligatoire.
        /// </param>
        /// <param name="estUnePrestationOptionnelle">
        /// Spécifie si la prestation applicable est optionnelle.
        /// </param>
        public PrestationApplicableDetail(Prestation prestationApplicable, Prestation prestationParente, bool estUnePrestationObligatoire, bool estUnePrestationOptionnelle)
        {
            // A parent is required here, so APrestationParente being true always means
            // PrestationParente is non-null.
            if (prestationApplicable == null)
            {
                throw new ArgumentNullException("prestationApplicable");
            }
            if (prestationParente == null)
            {
                throw new ArgumentNullException("prestationParente");
            }
            _prestationApplicable = prestationApplicable;
            _prestationParente = prestationParente;
            _aPrestationParente = true;
            _estPrestationObligatoire = estUnePrestationObligatoire;
            _estPrestationOptionnelle = estUnePrestationOptionnelle;
        }

        /// <summary>
        /// Obtient un booléen à true si la prestation applicable contient une prestation parente.
        /// </summary>
        public bool APrestationParente
        {
            get { return _aPrestationParente; }
        }
        /// <summary>
        /// Obtient un booléen à true si la prestation applicable est obligatoire.
        /// </summary>
        public bool EstPrestationObligatoire
        {
            get { return _estPrestationObligatoire; }
        }
        /// <summary>
        /// Obtient un booléen à true si la prestation applicable est optionnelle.
        /// </summary>
        public bool EstPrestationOptionnelle
        {
            get { return _estPrestationOptionnelle; }
        }
        /// <summary>
        /// Obtient ou fixe le montant HT de la prestation.
        /// </summary>
        public double MontantPrestationHT { get; set; }
        /// <summary>
        /// Obtient ou fixe le montant TTC de la prestation.
        /// </summary>
        public double MontantPrestationTTC { get; set; }
        /// <summary>
        /// Obtient la prestation applicable.
        /// </summary>
        public Prestation PrestationApplicable
        {
            get { return _prestationApplicable; }
        }
        /// <summary>
        /// Obtient la prestation parente de la prestation applicable.
        /// </summary>
        public Prestation PrestationParente
        {
            get { return _prestationParente; }
        }
        /// <summary>
        /// Obtient un booléen à true si la prestation est prestation ADP DUO.
        /// </summary>
        public bool EstPrestaADPDuo
        {
            // True if the service itself or, when present, its parent is flagged. The
            // short-circuit on APrestationParente avoids dereferencing a null parent.
            // PrestationApplicable is never null after construction, so the first test always
            // passes.
            get { return PrestationApplicable != null && (PrestationApplicable.EstPrestaADPDuo || (APrestationParente && PrestationParente.EstPrestaADPDuo)); }
        }

        /// <summary>
        /// Retourne une valeur qui indique si la référence de l'instance fournie est égale à l'instance en cours.
        /// </summary>
        /// <param name="other">
        /// Autre référence d'instance à comparer.
        /// </param>
        /// <returns>
        /// La valeur <c>true</c> si la référence de l'instance fournie est égale à l'instance en cours, sinon <c>false</c>.
        /// </returns>
        public override bool Equals(object other)
        {
            // Equality uses only the applicable service's IdPrestation; the parent, flags and
            // amounts are ignored, so the same service reached under two different parents counts
            // as one.
            if (this == other)
                return true;

            if (other == null)
                return false;

            if (!(other is IPrestationApplicableDetail))
                return false;

            return Equals((IPrestationApplicableDetail)other);
        }
        /// <summary>
        /// Retourne une valeur qui indique si l'instance fournie est égale à l'instance en cours.
        /// </summary>
        /// <param name="other">
        /// Autre valeur d'instance à comparer.
        /// </param>
        /// <returns>
        /// La valeur <c>true</c> si l'instance fournie est égale à l'instance en cours, sinon <c>false</c>.
        /// </returns>
        public bool Equals(IPrestationApplicableDetail other)
        {
            if (this == other)
                return true;

            if (other == null)
                return false;

            // Uses the == operator on IdPrestation. The other object's PrestationApplicable is
            // assumed non-null, which holds for this class but not necessarily for another
            // implementation.
            return PrestationApplicable.IdPrestation == other.PrestationApplicable.IdPrestation;
        }
        /// <summary>
        /// Obtient un code de hachage à utiliser pour l'instance en cours.
        /// </summary>
        /// <returns>
        /// Code de hachage de l'instance en cours.
        /// </returns>
        public override int GetHashCode()
        {
            if(PrestationApplicable != null)
            {
                // Matches Equals by hashing the same identifier; this throws if IdPrestation is
                // null.
                return PrestationApplicable.IdPrestation.GetHashCode();
            }
            return 0;
        }
        /// <summary>
        /// Retourne une chaîne qui représente l'objet en cours.
        /// </summary>
        /// <returns>
        /// Une chaîne du type <see cref="PrestationApplicableDetail"/> contenant les paramètres de l'objet.
        /// </returns>
        public override string ToString()
        {
            // Produces, for example, "'P1'" or "'PARENT'->'P1' (Obligatoire)", with the suffix
            // added only for mandatory services.
            var strPrestationApplicable = string.Empty;
            if (!APrestationParente)
            {
                strPrestationApplicable = string.Format("'{0}'", PrestationApplicable.CodePrestation);
            }
            else
            {
                strPrestationApplicable = string.Format("'{0}'->'{1}'", PrestationParente.CodePrestation, PrestationApplicable.CodePrestation);
            }

            if (!EstPrestationObligatoire)
            {
                return strPrestationApplicable;
            }
            return strPrestationApplicable + " (Obligatoire)";
        }
    }
}
