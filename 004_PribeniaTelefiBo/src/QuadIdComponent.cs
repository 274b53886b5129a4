namespace Pribenia.Telefi.Bo
{
    using System;

    /// <summary>
    /// Classe métier implémentant Id composite pour 4 clés.
    /// </summary>
    [Serializable]
    public class QuadIdComponent : TripleIdComponent, IEquatable<QuadIdComponent>
    {
        /// <summary>
        /// The key4 property
        /// </summary>
        public const string Key4Property = "Key4";

        /// <summary>
        /// Gets or sets the key4.
        /// </summary>
        /// <value>The key4.</value>
        public object Key4 { get; set; }

        #region Implementation of IEquatable<QuadIdComponent>

        /// <summary>
        /// Equalses the specified quad id component.
        /// </summary>
        /// <param name="quadIdComponent">The quad id component.</param>
        /// <returns></returns>
        public bool Equals(QuadIdComponent quadIdComponent)
        {
            // Key1 to Key4 are compared in order; the first difference returns false.
            if (quadIdComponent == null)
            {
                return false;
            }
            // The static object.Equals compares nulls without throwing.
            if (!Equals(Key1, quadIdComponent.Key1))
            {
                return false;
            }
            if (!Equals(Key2, quadIdComponent.Key2))
            {
                return false;
            }
            if (!Equals(Key3, quadIdComponent.Key3))
            {
                return false;
            }
            if (!Equals(Key4, quadIdComponent.Key4))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Overrides of TripleIdComponent

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Reference identity short-circuits; any other object that is not a QuadIdComponent
            // gives false.
            if (this == obj)
            {
                return true;
            }
            return Equals(obj as QuadIdComponent);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Polynomial hash with factor 29, so key order matters, unlike the XOR in
            // PairIdComponent; a null key hashes as 0. Integer overflow wraps silently in
            // the default unchecked context.
            var hc = Key1 == null ? 0 : Key1.GetHashCode();
            hc = 29 * hc + (Key2 == null ? 0 : Key2.GetHashCode());
            hc = 29 * hc + (Key3 == null ? 0 : Key3.GetHashCode());
            hc = 29 * hc + (Key4 == null ? 0 : Key4.GetHashCode());
            return hc;
        }
        #endregion
    }
}
