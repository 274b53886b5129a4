using System;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Source d'un droit (regroupement, groupe) : les droits se comparent par niveau puis par code.
    /// </summary>
    public interface IDroitSource : IEquatable<IDroitSource>, IComparable<IDroitSource>
    {
        Boolean Actif { get; }

        String CodeDroit { get; }

        Int32 Niveau { get; }
    }
}
