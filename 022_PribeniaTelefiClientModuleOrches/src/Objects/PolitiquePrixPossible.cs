using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// A candidate price policy. Equality and hashing depend only on IdPolitiquePrix, so two
    /// candidates with the same identifier are equal even if their other properties differ. The
    /// setter is public, so changing the identifier while the object is in a hash set or used as a
    /// dictionary key makes it unreachable there.
    /// </summary>
    public class PolitiquePrixPossible : IPolitiquePrixPossible, IEquatable<IPolitiquePrixPossible>
    {
        /// <summary>
        /// Obtient ou fixe le commentaire de la politique de prix.
        /// </summary>
        public string Commentaire { get; set; }
        /// <summary>
        /// Obtient ou fixe les détails sur la politique de prix.
        /// </summary>
        public string Details { get; set; }
        /// <summary>
        /// Obtient ou fixe un booléen à <c>true</c> uniquement si la politique de prix est sélectionnable.
        /// </summary>
        /// <remarks>
        /// Cette propriété peut seulement être à <c>true</c> si la <see cref="LimiteIsValid"/> vaut <c>true</c>.
        /// </remarks>
        public bool EstSelectionnable { get; set; }
        /// <summary>
        /// Obtient ou fixe l'identifiant de la politique de prix.
        /// </summary>
        public string IdPolitiquePrix { get; set; }
        /// <summary>
        /// Obtient ou fixe le libellé de la politique de prix.
        /// </summary>
        public string Libelle { get; set; }
        /// <summary>
        /// Obtient ou fixe un booléen à <c>true</c> si la politique de prix est valide par rapport à ses limites.
        /// </summary>
        public bool LimiteIsValid { get; set; }
        /// <summary>
        /// Obtient ou fixe les limites de la politique de prix.
        /// </summary>
        public LimiteConditions LimitePolitiquePrix { get; set; }
        /// <summary>
        /// Obtient ou fixe le type de filtre de la politique de prix.
        /// </summary>
        public ITypeFiltrePolitiquePrix TypeFiltrePolitiquePrix { get; set; }

        /// <summary>
        /// Two instances whose identifiers are both null compare equal. The comparison is ordinal
        /// and case-sensitive.
        /// </summary>
        public bool Equals(IPolitiquePrixPossible other)
        {
            // Both == tests compare references, because no operator is defined here, so they do
            // not recurse into Equals.
            if (this == other)
                return true;

            if (other == null)
                return false;

            return string.Equals(IdPolitiquePrix, other.IdPolitiquePrix);
        }

        /// <summary>
        /// Compare l'objet actuel à un autre objet de la même classe ou d'une classe dérivée.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(object other)
        {
            if (this == other)
                return true;

            if (other == null)
                return false;

            // Accepts any implementation of the interface, so equality with another implementing
            // type depends only on that object's identifier; that type's own Equals may not return
            // the same answer.
            if (!typeof(IPolitiquePrixPossible).IsAssignableFrom(other.GetType()))
                return false;

            return Equals((IPolitiquePrixPossible)other);
        }

        public override int GetHashCode()
        {
            // A null identifier hashes to 0, which is consistent with null identifiers comparing
            // equal.
            return IdPolitiquePrix == null ? 0 : IdPolitiquePrix.GetHashCode();
        }
    }
}
