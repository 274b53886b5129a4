using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// A rent-schedule tier. Every property is freely settable and nothing here checks that the
    /// flags agree with Periodicite or that Montant is zero for a free-rent tier, so those rules
    /// are left to the callers that fill the object.
    /// </summary>
    public class PalierLocal : IPalier
    {
        /// <summary>
        /// Generated once per instance and exposed read-only, so two tiers with identical amounts
        /// and durations still have distinct identities, and a copy built field by field gets a new
        /// Id.
        /// </summary>
        private readonly Guid _id = Guid.NewGuid();

        /// <summary>
        /// Obtient ou fixe le montant cible des crédits du palier.
        /// </summary>
        public double CrdFinal { get; set; }
        /// <summary>
        /// Obtient ou fixe le montant départ des crédits du palier.
        /// </summary>
        public double CrdInitial { get; set; }
        /// <summary>
        /// Obtient ou fixe la durée du palier.
        /// </summary>
        public int Duree { get; set; }
        /// <summary>
        /// Obtient ou fixe la booléen à true si la VR intermédiaire doit être affichée.
        /// </summary>
        public bool EstAfficheeVRIntermediaire { get; set; }
        /// <summary>
        /// Obtient ou fixe le booléen à true si le pallier est cible.
        /// </summary>
        public bool EstCible { get; set; }
        /// <summary>
        /// Obtient ou fixe le booléen à true uniquement si la périodicité est différente de 1 et que la durée ne peut pas être modifiée.
        /// </summary>
        public bool EstDureeModifiable { get; set; }
        /// <summary>
        /// Obtient ou fixe le booléen à true uniquement si la périodicité est différente de 1 et que le montant ne peut pas être modifié.
        /// </summary>
        public bool EstMontantModifiable { get; set; }
        /// <summary>
        /// Obtient ou fixe le booléen à true si le palier représente un loyer offert.
        /// </summary>
        /// <remarks>
        /// Le <see cref="Montant"/> attaché à ce palier sera toujours égal à zéro.
        /// </remarks>
        public bool EstPalierDeLoyerOffert { get; set; }
        /// <summary>
        /// Obtient l'identifiant unique du palier.
        /// </summary>
        public Guid Id
        {
            // Stable for the lifetime of the object; Equals and GetHashCode are not overridden, so
            // equality stays by reference, not by Id.
            get { return _id; }
        }
        /// <summary>
        /// Obtient l'index du palier, entre 0 et le nombre de paliers.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Obtient ou fixe le montant du palier.
        /// </summary>
        public double Montant { get; set; }
        /// <summary>
        /// Obtient ou fixe le montant HT du palier.
        /// </summary>
        public double MontantHT { get; set; }
        /// <summary>
        /// Obtient ou fixe le montant sans prestation du palier.
        /// </summary>
        public double MontantSansPrestation { get; set; }
        /// <summary>
        /// Obtient ou fixe le montant de la VR intermédiaire du palier.
        /// </summary>
        public double MontantVRIntermediaire { get; set; }
        /// <summary>
        /// Obtient ou fixe la périodicité du palier.
        /// </summary>
        public int Periodicite { get; set; }
        /// <summary>
        /// Obtient ou fixe le booléen à true uniquement si la périodicité est différente de 1 et que la VR intermédiaire est autorisée.
        /// </summary>
        public bool PeutAfficherVRIntermediaire { get; set; }
        /// <summary>
        /// Obtient ou fixe le booléen à true uniquement si le palier peut être ciblée.
        /// </summary>
        public bool PeutEtreCible { get; set; }
        /// <summary>
        /// Obtient ou fixe le booléen à true uniquement si le palier peut être fusionné.
        /// </summary>
        public bool PeutFusionner { get; set; }
        /// <summary>
        /// Obtient ou fixe le booléen à true uniquement si le palier peut être scindé.
        /// </summary>
        public bool PeutScinder { get; set; }
        /// <summary>
        /// Obtient ou fixe le taux de TVA du palier.
        /// </summary>
        public double Taux { get; set; }
    }
}
