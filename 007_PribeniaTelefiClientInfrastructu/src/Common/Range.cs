namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    using System;
    using System.Diagnostics;
    using Extensions;

    /// <summary>
    /// Permet de représenter un intervalle.
    /// </summary>
    /// <typeparam name="T">Le type de donnée portée par l'intervalle, doit implementer <see cref="IComparable{T}"/> et avoir une structure de valeur.</typeparam>
    [DebuggerDisplay("Range[IsEmpty='{IsEmpty}' / Min='{Min}' / Max='{Max}']")]
    public sealed class Range<T> : IEquatable<Range<T>> where T : struct, IComparable, IComparable<T>
    {
        /// <summary>
        /// Permet de représenter un intervalle vide.
        /// </summary>
        public static readonly Range<T> Empty = new Range<T>();

        private readonly bool _isEmpty;
        /// <summary>
        /// A null bound means that side is unbounded, so (null, null) covers every value.
        /// </summary>
        private readonly T? _max;
        private readonly T? _min;

        /// <summary>
        /// Initializes a new instance of the <see cref="Range{T}"/> class.
        /// </summary>
        /// <param name="min">La valeur minimum.</param>
        /// <param name="max">La valeur maximum.</param>
        public Range(T min, T max)
            : this((T?)min, (T?)max)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Range{T}" /> class.
        /// </summary>
        /// <param name="min">La valeur minimum.</param>
        /// <param name="max">La valeur maximum.</param>
        public Range(T min, T? max)
            : this((T?)min, max)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Range{T}" /> class.
        /// </summary>
        /// <param name="min">La valeur minimum.</param>
        /// <param name="max">La valeur maximum.</param>
        public Range(T? min, T max)
            : this(min, (T?)max)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Range{T}" /> class.
        /// </summary>
        /// <param name="min">La valeur minimum.</param>
        /// <param name="max">La valeur maximum.</param>
        public Range(T? min, T? max)
        {
            this._min = min;
            this._max = max;

            // Only two finite bounds can make a range empty. For example, (5, 3) is empty, while
            // (5, 5) holds a single value.
            this._isEmpty = this.IsMinFinite() && this.IsMaxFinite() && this.Min.IsGreaterThan(this.Max);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Range{T}"/> class.
        /// </summary>
        private Range()
        {
            // Bounds are default(T), not null, so Empty is neither infinite nor equal to a range
            // built from (null, null).
            this._min = default(T);
            this._max = default(T);

            this._isEmpty = true;
        }

        /// <summary>
        /// Indique si la valeur donnée appartient à l'intervalle spécifié.
        /// </summary>
        /// <param name="min">Le début.</param>
        /// <param name="max">La fin.</param>
        /// <param name="value">La valeur dont on demande si elle se situe dans l'intervalle.</param>
        /// <returns>
        ///   <c>true</c> Si la valeur est dans l'interval, sinon <c>false</c>.
        /// </returns>
        public static bool IsInRange(T? min, T? max, T? value)
        {
            // Builds a temporary range, so the same null and empty rules apply as for
            // IsInRange(T?).
            var range = new Range<T>(min, max);
            return range.IsInRange(value);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </value>
        public bool IsEmpty
        {
            get
            {
                return this._isEmpty;
            }
        }

        /// <summary>
        /// Gets the maximum.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        public T? Max
        {
            get
            {
                return this._max;
            }
        }

        /// <summary>
        /// Gets the minimum.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        public T? Min
        {
            get
            {
                return this._min;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="Object" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object other)
        {
            if (other == this)
            {
                return true;
            }

            if (other == null)
            {
                return false;
            }

            if (!(other is Range<T>))
            {
                return false;
            }

            return Equals((Range<T>)other);
        }

        /// <summary>
        /// Determines whether the specified <see cref="Range{T}" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="Range{T}" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="Range{T}" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(Range<T> other)
        {
            if (other == this)
            {
                return true;
            }

            if (other == null)
            {
                return false;
            }

            if (this.IsEmpty != other.IsEmpty)
            {
                return false;
            }

            // Compares nullable bounds through the extension methods, so two infinite bounds are
            // expected to compare as equal.
            if (this.Min.CompareTo(other.Min) != 0)
            {
                return false;
            }

            if (this.Max.CompareTo(other.Max) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            int hash = 7;
            hash = 31 * hash + this.Min.GetHashCode();
            hash = 31 * hash + this.Max.GetHashCode();
            // Combines the same three fields Equals checks, so equal ranges hash alike.
            hash = 31 * hash + this.IsEmpty.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            if (this.IsEmpty)
            {
                return "Ø";
            }

            // Example: (null, 10) prints "[-INF,10]" and (3, null) prints "[3,+INF]".
            return "[" + (this.Min.HasValue ? this.Min.Value.ToString() : "-INF")
                   + "," + (this.Max.HasValue ? this.Max.Value.ToString() : "+INF") + "]";
        }

        /// <summary>
        /// Retourne un nouvel intervalle représentant l'intersection entre cet intervalle et l'intervalle fournit.
        /// </summary>
        /// <param name="other">L'intervalle dont on souhaite obtenir l'intersection.</param>
        /// <returns>Un intervalle représentant l'intersection entre cet intervalle et l'intervalle fournit.</returns>
        /// <exception cref="ArgumentNullException">Levée si l'intervalle en argument est nulle.</exception>
        public Range<T> Intersect(Range<T> other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // Disjoint finite bounds give Empty, for example [1,3] with [5,9]. Touching bounds
            // such as [1,3] and [3,9] still overlap, at 3.
            if (this.IsEmpty || other.IsEmpty ||
                (this.IsMinFinite() && other.IsMaxFinite() && this.Min.IsGreaterThan(other.Max))
                || (this.IsMaxFinite() && other.IsMinFinite() && other.Min.IsGreaterThan(this.Max)))
            {
                return Empty;
            }

            T? newMin;
            // The result is unbounded below only when both inputs are. Otherwise the larger
            // minimum is chosen, for example [2,8] with [4,null] gives a minimum of 4.
            if (this.IsMinInfinite() && other.IsMinInfinite())
            {
                newMin = null;
            }
            else if (this.Min.IsGreaterOrEqualThan(other.Min) && this.Min.IsLessOrEqualThan(other.Max))
            {
                newMin = this.Min;
            }
            else
            {
                newMin = other.Min;
            }

            T? newMax;
            // By the same rule the smaller maximum is kept, for example [2,8] with [4,null] gives
            // [4,8].
            if (this.IsMaxInfinite() && other.IsMaxInfinite())
            {
                newMax = null;
            }
            else if (this.Max.IsGreaterOrEqualThan(other.Min) && this.Max.IsLessOrEqualThan(other.Max))
            {
                newMax = this.Max;
            }
            else
            {
                newMax = other.Max;
            }

            return new Range<T>(newMin, newMax);
        }

        /// <summary>
        /// Valide que la valeur est égale ou supérieur à la valeur minimale.
        /// </summary>
        /// <param name="value">La valeur à valider.</param>
        /// <returns><c>true</c>Si la valeur est égale ou supérieur à la valeur minimale, sinon <c>false</c>.</returns>
        public bool IsGreaterOrEqualThanMin(T? value)
        {
            // A null value never counts as meeting a bound, even when that bound is infinite.
            if (value == null)
            {
                return false;
            }

            if (this.IsMinInfinite())
            {
                return true;
            }

            return ((IComparable)value).IsGreaterOrEqualThan(this.Min.Value);
        }

        /// <summary>
        /// Détermine si la valeur fournie en argument est dans l'intervalle spécifié.
        /// </summary>
        /// <param name="value">La valeur à valider.</param>
        /// <returns><c>true</c>Si la valeur est dans l'intervalle spécifié, sinon <c>false</c>.</returns>
        public bool IsInRange(T value)
        {
            return !this.IsEmpty && this.IsGreaterOrEqualThanMin(value) && this.IsLessOrEqualThanMax(value);
        }

        /// <summary>
        /// Détermine si la valeur fournie en argument est dans l'intervalle spécifié.
        /// </summary>
        /// <param name="value">La valeur à valider.</param>
        /// <returns><c>true</c>Si la valeur est dans l'intervalle spécifié, sinon <c>false</c>.</returns>
        public bool IsInRange(T? value)
        {
            if (value == null)
            {
                return false;
            }

            // An empty range contains no value.
            if (this.IsEmpty)
            {
                return false;
            }

            return this.IsInRange(value.Value);
        }

        /// <summary>
        /// Valide que la valeur est égale ou inférieure à la valeur maximale
        /// </summary>
        /// <param name="value">La valeur à valider.</param>
        /// <returns><c>true</c>Si la valeur est égale ou inférieure à la valeur maximale, sinon <c>false</c></returns>
        public bool IsLessOrEqualThanMax(T? value)
        {
            if (value == null)
            {
                return false;
            }

            if (this.IsMaxInfinite())
            {
                return true;
            }

            return ((IComparable)value).IsLessOrEqualThan(this.Max.Value);
        }

        /// <summary>
        /// Validate that the max value is not null.
        /// </summary>
        /// <returns><c>true</c>If the max value is not null, otherwise <c>false</c>.</returns>
        public bool IsMaxFinite()
        {
            return this.Max != null;
        }

        /// <summary>
        /// Validate that the max value is null.
        /// </summary>
        /// <returns><c>true</c>If the max value is null, otherwise <c>false</c></returns>
        public bool IsMaxInfinite()
        {
            return this.Max == null;
        }

        /// <summary>
        /// Validate that the min value is not null.
        /// </summary>
        /// <returns><c>true</c>If the min value is not null, otherwise <c>false</c>.</returns>
        public bool IsMinFinite()
        {
            return this.Min != null;
        }

        /// <summary>
        /// Validate that the min value is null.
        /// </summary>
        /// <returns><c>true</c>If the min value is null, otherwise <c>false</c>.</returns>
        public bool IsMinInfinite()
        {
            return this.Min == null;
        }
    }
}
