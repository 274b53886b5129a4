namespace Pribenia.Telefi.Bo
{
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Représente une classe DomainObject.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DomainObject
    {
        #region Overrides of Object
        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The header holds the runtime type name and the hash code, so two dumps can be told
            // apart by instance.
            string text = base.ToString()
                + " [" + GetHashCode() + "]"
                + System.Environment.NewLine;

            // Reflects over every public property of the runtime type, including subclass ones; a
            // null value prints as "null" and each entry ends with a newline.
            text = GetType().GetProperties().Aggregate(
                text,
                (val, pi) =>
                    val +
                    ("" + pi.Name + ": " + (pi.GetValue(this, null) ?? "null") +
                     System.Environment.NewLine));


            return text;
        }
        #endregion
    }
}
