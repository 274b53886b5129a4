// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Caliburn.Core.Metadata
{
    /// <summary>A list of metadata; safe to read while another thread adds to it.</summary>
    public class MetadataContainer : IMetadataContainer
    {
        private readonly List<IMetadata> metadata = new List<IMetadata>();

        public void AddMetadata(IMetadata item)
        {
            if (item == null) throw new ArgumentNullException("item");
            lock (metadata)
                metadata.Add(item);
        }

        public IEnumerable<T> GetMetadata<T>()
        {
            lock (metadata)
                return metadata.OfType<T>().ToList();
        }
    }
}
