namespace Pribenia.Telefi.Client.Infrastructure.Collections
{
    /// <summary>
    /// Structure qui permet de qui permet de résoudre le problème des tuples non disponible en .Net 3.5
    /// </summary>
    /// <typeparam name="T">Type pour la première valeur</typeparam>
    /// <typeparam name="S">Type pour la seconde valeur</typeparam>
    /// <typeparam name="U">Type pour la troisième valeur</typeparam>
    public struct Brelan<T, S, U>
    {
        /// <summary>
        /// The fields are readonly and set only in the constructor, so a copy never changes after
        /// construction.
        /// </summary>
        private readonly T _first;

        private readonly S _second;

        private readonly U _third;

        /// <summary>
        /// Constructeur de la structure Brelan
        /// </summary>
        /// <param name="first">Valeurs 1</param>
        /// <param name="second">Valeurs 2</param>
        /// <param name="third">Valeurs 3</param>
        public Brelan(T first, S second, U third)
        {
            this._first = first;

            this._second = second;

            this._third = third;
        }

        /// <summary>
        /// Propriétés en lecture seule pour la valeur 1
        /// </summary>
        public T First
        {
            get
            {
                return this._first;
            }
        }

        /// <summary>
        /// Propriétés en lecture seule pour la valeur 2
        /// </summary>
        public S Second
        {
            get
            {
                return this._second;
            }
        }

        /// <summary>
        /// Propriétés en lecture seule pour la valeur 3
        /// </summary>
        public U Third
        {
            get
            {
                return this._third;
            }
        }
    }
}
