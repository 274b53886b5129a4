/*
 * Singleton container of usage types fed by ITypeUsageDataLoader. It offers the private and
 * professional entries by fixed code, plus tests telling whether an entry or a code is one of
 * them.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Singleton, typeof(ITypeUsageContainer))]
    public class TypeUsageContainer : RefObjectContainerBase<string, string, ITypeUsage>, ITypeUsageContainer
    {
        public TypeUsageContainer(RefObjectContainerRefresher refresher, ITypeUsageDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        public ITypeUsage Prive => this.Get("P");

        public ITypeUsage Professionnel => this.Get("F");

        /// <summary>
        /// Compares through IsEqualsAndNotNull against the entry fetched by code, so the result
        /// follows the container's current contents.
        /// </summary>
        public bool EstPrive(ITypeUsage typeUsage)
            => this.IsEqualsAndNotNull(this.Prive, typeUsage);

        /// <summary>
        /// The code is first resolved with Get and then tested as an entry.
        /// </summary>
        public bool EstPrive(string typeUsageCode)
            => this.EstPrive(this.Get(typeUsageCode));

        public bool EstProfessionnel(ITypeUsage typeUsage)
            => this.IsEqualsAndNotNull(this.Professionnel, typeUsage);

        public bool EstProfessionnel(string typeUsageCode)
            => this.EstProfessionnel(this.Get(typeUsageCode));
    }
}
