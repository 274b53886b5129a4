namespace Pribenia.Telefi.Bo
{
    using System;

    /// <summary>
    /// Classe métier implémentant Id composite pour 2 clés.
    /// </summary>
    [Serializable]
    public class PairIdComponent
    {
        /// <summary>
        /// The key1 property
        /// </summary>
        public const string Key1Property = "Key1";
        /// <summary>
        /// The key2 property
        /// </summary>
        public const string Key2Property = "Key2";

        /// <summary>
        /// Initializes a new instance of the <see cref="PairIdComponent"/> class.
        /// </summary>
        public PairIdComponent() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PairIdComponent"/> class.
        /// </summary>
        /// <param name="key1">The key1.</param>
        /// <param name="key2">The key2.</param>
        public PairIdComponent(Object key1, Object key2)
        {
            // Keys are stored as given; null is accepted here.
            Key1 = key1;
            Key2 = key2;
        }

        /// <summary>
        /// Gets or sets the key1.
        /// </summary>
        /// <value>The key1.</value>
        public virtual object Key1 { get; set; }

        /// <summary>
        /// Gets or sets the key2.
        /// </summary>
        /// <value>The key2.</value>
        public virtual object Key2 { get; set; }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            // A null key hashes as 0. XOR is symmetric, so (a, b) and (b, a) hash
            // alike.
            return (Key1 == null ? 0 : Key1.GetHashCode()) ^ (Key2 == null ? 0 : Key2.GetHashCode());
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="T:System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Reference identity short-circuits the key comparisons.
            if (this == obj) { return true; }
            // Any subclass instance passes this cast, so only Key1 and Key2 are compared.
            var value = obj as PairIdComponent;
            if (value == null) { return false; }
            // The static object.Equals treats two null keys as equal.
            if (!Equals(Key1, value.Key1)) { return false; }
            if (!Equals(Key2, value.Key2)) { return false; }
            return true;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Only Key2 is shown; Key1 is left out of the text.
            return Key2.ToString();
        }
    }
}
