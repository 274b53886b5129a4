namespace Pribenia.Telefi.Client.Infrastructure.Collections.Concurrent
{
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Permet de définir une file d'attente concurrente.
    /// </summary>
    /// <typeparam name="T">Le type des données concernées dans la file d'attente.</typeparam>
    public class ConcurrentQueue<T>
    {
        /// <summary>
        /// The queue.
        /// </summary>
        private readonly Queue<T> Queue = new Queue<T>();

        /// <summary>
        /// Lock pour les accès concurents sur la file.
        /// </summary>
        private readonly ReaderWriterLockSlim ReaderWriterLockSlim = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

        /// <summary>
        /// Ajout un élément à la file d'attente.
        /// </summary>
        /// <param name="item">L'élément à ajouter à la file d'attente.</param>
        public void Enqueue(T item)
        {
            this.ReaderWriterLockSlim.EnterWriteLock();
            try
            {
                this.Queue.Enqueue(item);
            }
            finally
            {
                this.ReaderWriterLockSlim.ExitWriteLock();
            }
        }

        /// <summary>
        /// Tente de récupérer un élément de la file d'attente.
        /// </summary>
        /// <param name="item">Le premier (<see cref="Queue{T}.Dequeue"/>) élément de la file d'attente.</param>
        /// <returns><c>true</c> Si un élément a été récupéré, sinon <c>false</c>.</returns>
        public bool TryTake(out T item)
        {
            // When nothing is taken, the caller receives default(T) together with false.
            item = default(T);

            this.ReaderWriterLockSlim.EnterWriteLock();
            // The count is read after the write lock is taken, so no other thread can dequeue
            // between this check and the Dequeue call.
            bool queueIsEmpty = this.Queue.Count == 0;
            try
            {
                if (queueIsEmpty)
                {
                    return false;
                }

                item = this.Queue.Dequeue();
                return true;
            }
            finally
            {
                this.ReaderWriterLockSlim.ExitWriteLock();
            }
        }
    }
}
