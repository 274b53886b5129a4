/*
 * Runs a refresh of ref object containers by invoking every handler subscribed to
 * RefreshContainer, then raises Refreshed with the types the handlers recorded as refreshed, and
 * finally throws if any handler recorded an error. Handlers run either one after another on the
 * calling thread or spread over thread-pool workers, as chosen once from configuration in the
 * constructor. Refresh holds an instance lock so refreshes in this process do not overlap, and the
 * multithreaded path also waits on a named event handle. One args object is shared by all handlers
 * of a refresh and carries their results back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Pribenia.Telefi.Client.Infrastructure.Collections.Concurrent;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.TypeOnly)]
    public class RefObjectContainerRefresher
    {
        private readonly object LockRefresh = new object();
        private readonly EventWaitHandle EventWaitHandle;
        private readonly Action<RefObjectContainerRefreshArgs> OnRefreshDelegate;

        public RefObjectContainerRefresher()
        {
            // Created signaled and auto-reset, so exactly one WaitOne passes and the handle closes
            // again until Set is called; because it is named, any other process that opens the
            // same name shares it.
            this.EventWaitHandle = new EventWaitHandle(true, EventResetMode.AutoReset, "TELEFI-67F3EA207A3648CFBBCD4A3433C86535");

            var refreshThreadingMode = Configurator.GetRefreshThreadingModeFromConfigSection();
            // Any mode other than Single, including an unrecognized value, uses the multithreaded
            // path.
            switch (refreshThreadingMode)
            {
                case RefObjectsConfigSection.RefreshThreadingModes.Single:
                    this.OnRefreshDelegate = OnRefreshSingleThread;
                    break;
                case RefObjectsConfigSection.RefreshThreadingModes.Multiple:
                    this.OnRefreshDelegate = OnRefreshMultiThread;
                    break;
                default:
                    this.OnRefreshDelegate = OnRefreshMultiThread;
                    break;
            }
        }

        #region Event
        // Event to recompute referential objects information
        public event RefObjectContainerRefreshHandler RefreshContainer;
        protected void OnRefresh(RefObjectContainerRefreshArgs e)
        {
            // With no subscribers nothing runs, so Refreshed is later raised with an empty type
            // list.
            if (this.RefreshContainer != null)
            {
                this.OnRefreshDelegate.Invoke(e);
            }
        }

        /// <summary>
        /// One thread per processor
        /// </summary>
        private void OnRefreshMultiThread(RefObjectContainerRefreshArgs e)
        {
            // Only one thread at the same time
            this.EventWaitHandle.WaitOne();

            var containerRefreshDelegates = this.RefreshContainer.GetInvocationList();
            var containerRefreshDelegateCount = containerRefreshDelegates.Length;

            if (containerRefreshDelegateCount == 0)
            {
                // No job
                return;
            }

            var processorNumber = Environment.ProcessorCount;
            // Example: 10 handlers on 4 processors give a size of 10 / 4 = 2, so five segments of
            // two each; 3 handlers on 8 processors give 0, which is clamped to 1.
            var partitionSize = Math.Max(1, containerRefreshDelegateCount / processorNumber);

            // One worker is queued per processor, and each signals exactly once in finally, even
            // when it finds no segment left, so Wait returns only after all workers have ended.
            var countDown = new CountdownEvent(processorNumber);
            var partitions = Partition(containerRefreshDelegates, partitionSize);
            Exception workerError = null;

            for (var loop = 0; loop < Environment.ProcessorCount; loop++)
            {
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        ArraySegment<Delegate> first;
                        // A worker takes one segment, and Pull keeps taking more as it finishes,
                        // so faster workers drain more of the queue; with 3 handlers on 8
                        // processors, five workers find the queue empty and return at once.
                        if (!partitions.TryTake(out first)) { return; }
                        this.RefreshFunc(Pull(first, partitions), e);
                    }
                    catch (Exception ex)
                    {
                        // Only the first worker exception is kept; later ones are dropped.
                        Interlocked.CompareExchange(ref workerError, ex, null);
                    }
                    finally
                    {
                        countDown.Signal();
                    }
                });
            }

            countDown.Wait();
            this.EventWaitHandle.Set();

            if (workerError != null)
            {
                // The handle is released before throwing, so the next refresh can enter; failures
                // that handlers recorded in the args instead of throwing surface later, in
                // Refresh.
                throw new Exception("Refresh of RefObjects has some errors", workerError);
            }
        }

        /// <summary>
        /// All RefObject readers one after another in the calling thread
        /// </summary>
        private void OnRefreshSingleThread(RefObjectContainerRefreshArgs e)
        {
            var containerRefreshDelegates = this.RefreshContainer.GetInvocationList();
            var containerRefreshDelegateCount = containerRefreshDelegates.Length;

            if (containerRefreshDelegateCount == 0)
            {
                // No job
                return;
            }

            var refObjectContainerRefreshArgs = new object[] { e };
            for (var i = 0; i < containerRefreshDelegateCount; i++)
            {
                // DynamicInvoke wraps a handler's exception in a TargetInvocationException, and
                // the first such exception stops the loop, so the later handlers are not invoked.
                containerRefreshDelegates[i].DynamicInvoke(refObjectContainerRefreshArgs);
            }
        }
        #endregion

        #region Refresh
        public void RefreshAllContainer()
        {
            this.Refresh(new RefObjectContainerRefreshArgs());
        }

        public void RefreshOneContainer(Type refObjectContainerType)
        {
            this.Refresh(new RefObjectContainerRefreshArgs(refObjectContainerType));
        }

        protected void Refresh(RefObjectContainerRefreshArgs e)
        {
            lock (this.LockRefresh)
            {
                this.OnRefresh(e);

                // Refreshed is raised before the error check, so subscribers learn which types did
                // refresh even when others failed.
                this.OnRefreshed(new RefObjectContainerRefreshedArgs(e.RefreshedRefObjects));

                if (e.HasRefreshTypeInError)
                {
                    throw new Exception("Refresh of RefObjects has some errors: " + Environment.NewLine + e.GetRefreshErrorMessage());
                }
            }
        }
        #endregion

        #region Refreshed
        // Event completed information for each refreshed RefObjects read by RefObjectDataLoader subscribers.
        public event RefObjectContainerRefreshedHandler Refreshed;
        protected void OnRefreshed(RefObjectContainerRefreshedArgs e)
        {
            if (this.Refreshed != null)
            {
                this.Refreshed(e);
            }
        }
        #endregion

        #region helpers
        private void RefreshFunc(IEnumerable<Delegate> containerRefreshDelegates, RefObjectContainerRefreshArgs e)
        {
            var refObjectContainerRefreshArgs = new object[] { e };
            foreach (var containerRefreshDelegate in containerRefreshDelegates)
            {
                containerRefreshDelegate.DynamicInvoke(refObjectContainerRefreshArgs);
            }
        }
        #endregion

        #region partitionning
        /// <summary>
        /// Split the sequence into partitions of a maximum size
        /// </summary>
        private static ConcurrentQueue<ArraySegment<T>> Partition<T>(T[] source, int size)
        {
            var itemCount = source.Length;
            var result = new ConcurrentQueue<ArraySegment<T>>();
            // Example: 5 items with a size of 2 give segments at offsets 0, 2 and 4, with lengths
            // 2, 2 and 1.
            for (var i = 0; i < itemCount; i += size)
            {
                var actualSize = Math.Min(size, itemCount - i);
                var partition = new ArraySegment<T>(source, i, actualSize);
                result.Enqueue(partition);
            }
            return result;
        }

        /// <summary>
        /// Yield items from first partition then pull further partitions as required.
        /// </summary>
        private static IEnumerable<T> Pull<T>(ArraySegment<T> first, ConcurrentQueue<ArraySegment<T>> partitions)
        {
            // since we already removed the first from the queue
            // we don't need - or want - to take again

            do
            {
                // enumerate the items in the partition
                for (var i = 0; i < first.Count; i++)
                {
                    // Offset is added because a segment is a slice of the shared source array, not
                    // its start.
                    yield return first.Array[i + first.Offset];
                }

                // as we finish a partition, get next, if possible
            } while (partitions.TryTake(out first));
        }
        #endregion
    }
}
