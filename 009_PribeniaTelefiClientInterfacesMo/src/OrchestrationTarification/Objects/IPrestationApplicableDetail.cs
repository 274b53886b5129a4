using Pribenia.Telefi.Bo.PolPresta;
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Défini une interface IPrestationApplicableDetail
    /// </summary>
    public interface IPrestationApplicableDetail : IEquatable<IPrestationApplicableDetail>
    {
        /// <summary>
        /// Vrai s'il a une prestation parente, faux le cas contraire.
        /// </summary>
        bool APrestationParente { get; }

        /// <summary>
        /// Vrai si cette prestation choisie est obligatoire, faux le cas contraire.
        /// </summary>
        bool EstPrestationObligatoire { get; }

        /// <summary>
        /// Vrai si cette prestation choisie est optionnelle, faux le cas contraire.
        /// </summary>
        bool EstPrestationOptionnelle { get; }

        /// <summary>
        /// Montant HT de la prestation.
        /// </summary>
        double MontantPrestationHT { get; set; }

        /// <summary>
        /// Montant TTC de la prestation.
        /// </summary>
        double MontantPrestationTTC { get; set; }

        /// <summary>
        /// Prestation applicable
        /// </summary>
        Prestation PrestationApplicable { get; }

        /// <summary>
        /// Prestation parente
        /// </summary>
        Prestation PrestationParente { get; }

        /// <summary>
        /// Vrai si la prestation est une ADP Duo
        /// </summary>
        bool EstPrestaADPDuo { get; }
    }
}
