using System;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
  /// <summary>
  /// Classe représentant une tranche de grille de taux.
  /// </summary>
  [System.Diagnostics.DebuggerDisplay("TrancheGrilleTaux[DureeMini='{DureeMini}' / DureeMaxi='{DureeMaxi}' / Taux='{Taux}']")]
  public class TrancheGrilleTaux : ITrancheGrilleTaux, IEquatable<ITrancheGrilleTaux>, IComparable<ITrancheGrilleTaux>
  {
    #region Constructeurs

    /// <summary>Initialise une nouvelle instance de la classe <see cref="TrancheGrilleTaux" />.</summary>
    public TrancheGrilleTaux(int dureeMini, int dureeMaxi, double taux)
    {
      // The values are not validated, so DureeMini may exceed DureeMaxi. The properties have
      // private setters, so a bracket cannot change after construction, which keeps its hash code
      // stable in sets and dictionaries.
      DureeMini = dureeMini;
      DureeMaxi = dureeMaxi;
      Taux = taux;
    }

    #endregion Constructeurs

    #region Public

    #region Propriétés

    /// <summary>
    /// Retourne ou assigne la valeur du champ DureeMaxi.
    /// Durée maximale
    /// </summary>
    public int DureeMaxi { get; private set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ DureeMini.
    /// DureeMini
    /// </summary>
    public int DureeMini { get; private set; }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Taux.
    /// Taux
    /// </summary>
    public double Taux { get; private set; }
    #endregion Propriétés

    #endregion Public

    /// <summary>
    /// Indicate whether the current object is equal to another object of the same type.
    /// </summary>
    /// <returns>
    /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
    /// </returns>
    /// <param name="other">An object to compare with this object.</param>
    public bool Equals(ITrancheGrilleTaux other)
    {
      // Equality is defined through CompareTo, so two brackets are equal exactly when minimum
      // duration, maximum duration and rate all match.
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

      // Any object implementing ITrancheGrilleTaux can be equal, not only this class, as long as
      // its three values match.
      if (!typeof(ITrancheGrilleTaux).IsAssignableFrom(other.GetType()))
      {
        return false;
      }

      return Equals((ITrancheGrilleTaux)other);
    }

    /// <summary>Retourne un code de hachage pour cette instance.</summary>
    /// <returns>Code de hachage pour cette instance <see cref="T:System.Int32" /> qui est un entier signé 32 bits.</returns>
    public override int GetHashCode()
    {
      // The hash combines the same three fields that CompareTo uses, so brackets that are equal
      // always get the same hash. The arithmetic may overflow and wrap, which is harmless in the
      // default unchecked context.
      int result = 7;

      result = (31 * result) + DureeMini.GetHashCode();
      result = (31 * result) + DureeMaxi.GetHashCode();
      result = (31 * result) + Taux.GetHashCode();

      return result;
    }
    
    /// <summary>
    /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
    /// </summary>
    /// <returns>
    /// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes <paramref name="other"/> in the sort order. Zero This instance occurs in the same position in the sort order as <paramref name="other"/>. Greater than zero This instance follows <paramref name="other"/> in the sort order.
    /// </returns>
    /// <param name="other">An object to compare with this instance.</param>
    public int CompareTo(ITrancheGrilleTaux other)
    {
      // A null argument sorts after this instance, so nulls come last when sorting ascending.
      if (other == null)
      {
        return -1;
      }

      // The sort order is by minimum duration, then maximum duration, then rate. For example
      // (12,24,3.5) comes before (12,36,2.0), which comes before (24,36,1.0).
      int result = DureeMini.CompareTo(other.DureeMini);

      if (result != 0)
      {
        return result;
      }

      result = DureeMaxi.CompareTo(other.DureeMaxi);

      if (result != 0)
      {
        return result;
      }

      // double.CompareTo treats NaN as equal to itself and lower than any number, so a NaN rate
      // still gives a consistent order.
      return result = Taux.CompareTo(other.Taux);
    }
  }
}
