namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    using System;

    /// <summary>
    /// Représente les arguments d'un évènement.
    /// </summary>
    /// <typeparam name="T">Le type de la valeur portée par l'évènement.</typeparam>
    public class EventArgs<T> : EventArgs
    {
        private T _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventArgs{T}"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public EventArgs(T value)
        {
            this._value = value;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public T Value
        {
            get
            {
                return this._value;
            }

            set
            {
                this._value = value;
            }
        }
    }
}
