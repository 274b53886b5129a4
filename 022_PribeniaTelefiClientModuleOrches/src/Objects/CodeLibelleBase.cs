using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Base des métadonnées code / libellé : l'égalité et l'ordre portent sur le code.
    /// </summary>
    public abstract class CodeLibelleBase<I> : ICodeLibelle<I> where I : class, ICodeLibelle<I>
    {
        protected CodeLibelleBase(string code, string libelle)
        {
            Code = code;
            Libelle = libelle;
        }

        public string Code { get; private set; }

        public string Libelle { get; private set; }

        public bool Equals(I other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            // The comparison is ordinal, so "ab" and "AB" differ. Two instances with the same code
            // and different labels are equal.
            return string.Equals(Code, other.Code, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as I);
        }

        public override int GetHashCode()
        {
            // This stays consistent with Equals: a null code hashes to 0, and string.Equals treats
            // two null codes as equal.
            return Code == null ? 0 : Code.GetHashCode();
        }

        public int CompareTo(I other)
        {
            if (other == null)
            {
                // A null argument sorts before this instance.
                return 1;
            }
            return string.CompareOrdinal(Code, other.Code);
        }
    }
}
