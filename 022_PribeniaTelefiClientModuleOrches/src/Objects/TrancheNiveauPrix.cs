using System;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
  /// <summary>
  /// Classe représentant une tranche de niveau de prix.
  /// </summary>
  [System.Diagnostics.DebuggerDisplay("TrancheNiveauPrix[CodeNiveauPrix='{CodeNiveauPrix}' / TauxMin='{TauxMin}' / TauxDefaut='{TauxDefaut}' / TauxMax='{TauxMax}']")]
  public class TrancheNiveauPrix : ITrancheNiveauPrix, IEquatable<ITrancheNiveauPrix>, IComparable<ITrancheNiveauPrix>
  {
    #region Constructeurs

    /// <summary>Initialise une nouvelle instance de la classe <see cref="TrancheNiveauPrix" />.</summary>
    public TrancheNiveauPrix(double tauxMin, double tauxDefaut, double tauxMax, string codeNiveauPrix)
    {
      // Nothing checks that TauxMin ≤ TauxDefaut ≤ TauxMax, and a null code is accepted. The
      // properties cannot change after construction, which keeps the hash code stable.
      TauxMin = tauxMin;
      TauxDefaut = tauxDefaut;
      TauxMax = tauxMax;
      CodeNiveauPrix = codeNiveauPrix;
    }

    #endregion Constructeurs

    #region Public

    #region Propriétés

    /// <summary>
    /// Retourne ou assigne la valeur du champ CodeNiveauPrix.
    /// CodeNiveauPrix
    /// </summary>
    public string CodeNiveauPrix { get; private set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ TauxDefaut.
    /// TauxDefaut
    /// </summary>
    public double TauxDefaut { get; private set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ TauxMax.
    /// TauxMaxi
    /// </summary>
    public double TauxMax { get; private set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ TauxMin.
    /// TauxMin
    /// </summary>
    public double TauxMin { get; private set; }

    #endregion Propriétés

    #endregion Public

    /// <summary>
    /// Indicate whether the current object is equal to another object of the same type.
    /// </summary>
    /// <returns>
    /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
    /// </returns>
    /// <param name="other">An object to compare with this object.</param>
    public bool Equals(ITrancheNiveauPrix other)
    {
      // Equality is defined through CompareTo, so two levels are equal only when the code and all
      // three rates match.
      if (ReferenceEquals(this, other))
      {
        return true;
      }

      if (other == null)
      {
        return false;
      }

      return CompareTo(other) == 0;
    }

    /// <summary>
    /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
    /// </summary>
    /// <param name="other">The <see cref="System.Object"/> to compare with this instance.</param>
    /// <returns>
    /// <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object other)
    {
      if (ReferenceEquals(this, other))
      {
        return true;
      }

      if (other == null)
      {
        return false;
      }

      // Any ITrancheNiveauPrix implementation with identical values compares equal, not just this
      // class.
      if (!typeof(ITrancheNiveauPrix).IsAssignableFrom(other.GetType()))
      {
        return false;
      }

      return Equals((ITrancheNiveauPrix)other);
    }

    /// <summary>Retourne un code de hachage pour cette instance.</summary>
    /// <returns>Code de hachage pour cette instance <see cref="T:System.Int32" /> qui est un entier signé 32 bits.</returns>
    public override int GetHashCode()
    {
      int result = 7;

      // A null code hashes to 0. This matches string.Compare, which treats two null codes as equal
      // and puts a null code before any non-null one.
      result = (31 * result) + (CodeNiveauPrix == null ? 0 : CodeNiveauPrix.GetHashCode());
      result = (31 * result) + TauxMin.GetHashCode();
      result = (31 * result) + TauxDefaut.GetHashCode();
      result = (31 * result) + TauxMax.GetHashCode();

      return result;
    }

    /// <summary>
    /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
    /// </summary>
    /// <returns>
    /// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes <paramref name="other"/> in the sort order. Zero This instance occurs in the same position in the sort order as <paramref name="other"/>. Greater than zero This instance follows <paramref name="other"/> in the sort order.
    /// </returns>
    /// <param name="other">An object to compare with this instance.</param>
    public int CompareTo(ITrancheNiveauPrix other)
    {
      // A null argument sorts after this instance.
      if (other == null)
      {
        return -1;
      }

      // string.Compare without options uses a culture-sensitive comparison under the current
      // culture, so the order of codes, and even whether two codes count as equal, can depend on
      // the thread's culture. This differs from the ordinal equality string.GetHashCode relies on.
      // Levels are ordered by code first, then minimum, default and maximum rate.
      int result = string.Compare(CodeNiveauPrix, other.CodeNiveauPrix);

      if (result != 0)
      {
        return result;
      }

      result = TauxMin.CompareTo(other.TauxMin);

      if (result != 0)
      {
        return result;
      }

      result = TauxDefaut.CompareTo(other.TauxDefaut);

      if (result != 0)
      {
        return result;
      }

      return result = TauxMax.CompareTo(other.TauxMax);
    }
  }
}
