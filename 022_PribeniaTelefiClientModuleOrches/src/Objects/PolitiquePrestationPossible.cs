/*
 * Describes an offered benefit policy as a settable data object whose equality and hash depend
 * only on IdPolitiquePrestation, so two instances with the same identifier count as one entry in
 * sets, dictionaries and comparisons.
 */
using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Politique de prestation proposée ; l'égalité porte sur l'identifiant, comme pour PolitiquePrixPossible.
    /// </summary>
    public class PolitiquePrestationPossible : IPolitiquePrestationPossible
    {
        public string IdPolitiquePrestation { get; set; }

        public string Libelle { get; set; }

        public string Details { get; set; }

        public bool EstSelectionnable { get; set; }

        public string Commentaire { get; set; }

        public ITypeFiltrePolitiquePrix TypeFiltrePolitiquePrix { get; set; }

        public bool Equals(IPolitiquePrestationPossible other)
        {
            if (ReferenceEquals(this, other))
                return true;

            if (other == null)
                return false;

            // Ordinal comparison of identifiers; two policies whose identifiers are both null
            // compare equal.
            return string.Equals(IdPolitiquePrestation, other.IdPolitiquePrestation);
        }

        public override bool Equals(object other)
        {
            // Any object that is not an IPolitiquePrestationPossible becomes null here and is
            // reported unequal.
            return Equals(other as IPolitiquePrestationPossible);
        }

        public override int GetHashCode()
        {
            // Consistent with Equals, a null identifier hashes to 0; changing
            // IdPolitiquePrestation while the object sits in a hash-based collection changes its
            // hash.
            return IdPolitiquePrestation == null ? 0 : IdPolitiquePrestation.GetHashCode();
        }
    }
}
