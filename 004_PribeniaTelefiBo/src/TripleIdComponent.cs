namespace Pribenia.Telefi.Bo
{
    using System;

    /// <summary>
    /// Classe métier implémentant Id composite pour 3 clés.
    /// </summary>
    [Serializable]
    public class TripleIdComponent : PairIdComponent
    {
        /// <summary>
        /// The key3 property
        /// </summary>
        public const string Key3Property = "Key3";

        /// <summary>
        /// Gets or sets the key3.
        /// </summary>
        /// <value>The key3.</value>
        public virtual object Key3 { get; set; }

        #region Overrides of Object

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Any subclass passes the cast, so only the first three keys are compared here.
            if (this == obj) { return true; }
            var value = obj as TripleIdComponent;
            if (value == null) { return false; }
            if (!Equals(Key1, value.Key1)) { return false; }
            if (!Equals(Key2, value.Key2)) { return false; }
            if (!Equals(Key3, value.Key3)) { return false; }
            return true;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Factor-29 polynomial hash; a null key hashes as 0, and overflow wraps
            // silently.
            var hc = Key1 == null ? 0 : Key1.GetHashCode();
            hc = 29 * hc + (Key2 == null ? 0 : Key2.GetHashCode());
            hc = 29 * hc + (Key3 == null ? 0 : Key3.GetHashCode());
            return hc;
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Keys are joined with ";", e.g. "A;B;C"; a null key throws.
            return Key1.ToString() + ";" + Key2.ToString() + ";" + Key3.ToString();
        }

        #endregion
    }
}
