namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Classe permettant de représenter une resource en Lazy loading.
    /// </summary>
    /// <typeparam name="T">Le type de données porté par cette classe.</typeparam>
    [Serializable]
    public sealed class LazyWithExpiration<T>
    {
        /// <summary>
        /// Fixed at construction and always positive: the constructor rejects zero and negative
        /// spans, so a cached value always lives for some time.
        /// </summary>
        private readonly TimeSpan Expiration;
        private readonly Func<T> ValueFactory;
        /// <summary>
        /// Stays null until the first read; afterwards it always holds a Boxed wrapper, so a
        /// factory result of null or default(T) still counts as created.
        /// </summary>
        private object _boxed;
        private DateTime _nextResetTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="LazyWithExpiration{T}"/> class.
        /// </summary>
        /// <param name="valueFactory">La fabrique de valeurs.</param>
        /// <param name="expiration">La durée d'expiration de la valeur calculée.</param>
        /// <exception cref="ArgumentNullException">Levée si'il n'y a pas de fabrique de valeurs fournies.</exception>
        /// <exception cref="ArgumentException">Levée si la valeur d'expiration fournie est inférieure à zéro.</exception>
        public LazyWithExpiration(Func<T> valueFactory, TimeSpan expiration)
        {
            if (valueFactory == null)
            {
                throw new ArgumentNullException("valueFactory");
            }

            if (expiration.TotalMilliseconds <= 0)
            {
                throw new ArgumentException("Invalid expiration value", "expiration");
            }

            this.ValueFactory = valueFactory;
            this.Expiration = expiration;
            // MinValue makes the first read miss the cache even before _boxed is checked.
            this._nextResetTime = DateTime.MinValue;
        }

        /// <summary>
        /// Gets a value indicating whether this instance value created.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance value created; otherwise, <c>false</c>.
        /// </value>
        public bool IsValueCreated
        {
            get
            {
                return this._boxed is Boxed;
            }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public T Value
        {
            get
            {
                // Uses local wall-clock time, so a clock change can shorten or stretch the life of
                // the cached value. A value is kept up to and including the reset instant.
                if (this._boxed != null && DateTime.Now <= this._nextResetTime)
                {
                    var boxed = this._boxed as Boxed;

                    if (boxed != null)
                    {
                        return boxed.Value;
                    }
                }

                // This read and the refresh are not synchronized, so concurrent readers after
                // expiry may each call the factory and the last write wins.
                return this.LazyInitValue();
            }
        }

        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <returns></returns>
        private Boxed CreateValue()
        {
            return new Boxed(this.ValueFactory());
        }

        /// <summary>
        /// Lazy-initializes the value.
        /// </summary>
        /// <returns></returns>
        private T LazyInitValue()
        {
            Boxed boxed = null;

            // If the factory throws, _boxed and _nextResetTime keep their previous values and the
            // next read tries again.
            boxed = this.CreateValue();

            this._boxed = boxed;
            // Expiry counts from the end of the factory call. For example, with a 5 minute span
            // and creation finishing at 10:00:00, reads return the cached value until 10:05:00.
            this._nextResetTime = DateTime.Now + this.Expiration;

            return boxed.Value;
        }

        /// <summary>
        /// Classe privée permettant de stocker temporairement une donnée en mémoire.
        /// </summary>
        [Serializable]
        private sealed class Boxed
        {
            /// <summary>
            /// The value
            /// </summary>
            public T Value;

            /// <summary>
            /// Initializes a new instance of the <see cref="LazyWithExpiration{T}.Boxed" /> class.
            /// </summary>
            /// <param name="value">The value.</param>
            public Boxed(T value)
            {
                this.Value = value;
            }
        }
    }
}
