namespace Pribenia.Telefi.Client.Infrastructure.Collections
{
    /// <summary>
    /// Structure qui permet de qui permet de résoudre le problème des tuples non disponible en .Net 3.5
    /// </summary>
    /// <typeparam name="T">Type de la première valeur</typeparam>
    /// <typeparam name="S">Type de la seconde valeur</typeparam>
    public struct Pair<T, S>
    {
        private readonly T _first;

        private readonly S _second;

        /// <summary>
        /// Constructeur de la structure Pair
        /// </summary>
        /// <param name="first">Première valeur</param>
        /// <param name="second">Deuxième valeur</param>
        public Pair(T first, S second)
        {
            this._first = first;

            this._second = second;
        }

        /// <summary>
        /// Propriétés en lecture seule pour la première valeur
        /// </summary>
        public T First
        {
            get
            {
                return this._first;
            }
        }

        /// <summary>
        /// Propriétés en lecture seule pour la seconde valeur
        /// </summary>
        public S Second
        {
            get
            {
                return this._second;
            }
        }
    }
}
