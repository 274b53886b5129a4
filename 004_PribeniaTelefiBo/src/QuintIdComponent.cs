namespace Pribenia.Telefi.Bo
{
    using System;

    /// <summary>
    /// Classe métier implémentant Id composite pour 5 clés.
    /// </summary>
    [Serializable]
    public class QuintIdComponent : QuadIdComponent, IEquatable<QuintIdComponent>
    {

        /// <summary>
        /// The key5 property
        /// </summary>
        public const string Key5Property = "Key5";

        /// <summary>
        /// Gets or sets the key5.
        /// </summary>
        /// <value>The key5.</value>
        public object Key5 { get; set; }

        #region Implementation of IEquatable<QuintIdComponent>

        /// <summary>
        /// Equalses the specified quint id component.
        /// </summary>
        /// <param name="quintIdComponent">The quint id component.</param>
        /// <returns></returns>
        public bool Equals(QuintIdComponent quintIdComponent)
        {
            // Key1 to Key5 are compared in order; the first difference returns false.
            if (quintIdComponent == null)
            {
                return false;
            }
            // The static object.Equals compares nulls without throwing.
            if (!Equals(Key1, quintIdComponent.Key1))
            {
                return false;
            }
            if (!Equals(Key2, quintIdComponent.Key2))
            {
                return false;
            }
            if (!Equals(Key3, quintIdComponent.Key3))
            {
                return false;
            }
            if (!Equals(Key4, quintIdComponent.Key4))
            {
                return false;
            }
            if (!Equals(Key5, quintIdComponent.Key5))
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Overrides of QuadIdComponent

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Reference identity short-circuits; a QuadIdComponent that is not a QuintIdComponent
            // gives false here.
            if (this == obj)
            {
                return true;
            }
            return Equals(obj as QuintIdComponent);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Same polynomial hash with factor 29 as the parent classes, extended to Key5; all
            // five keys must be non-null, and overflow wraps silently.
            var hc = Key1.GetHashCode();
            hc = 29 * hc + Key2.GetHashCode();
            hc = 29 * hc + Key3.GetHashCode();
            hc = 29 * hc + Key4.GetHashCode();
            hc = 29 * hc + Key5.GetHashCode();
            return hc;
        }

        #endregion
    }
}
