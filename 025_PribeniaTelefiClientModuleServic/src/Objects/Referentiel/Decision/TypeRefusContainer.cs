using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Conteneur de données de type <see cref="ITypeRefus"/>
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, typeof(ITypeRefusContainer))]
    public class TypeRefusContainer : RefObjectContainerBase<string, string, ITypeRefus>, ITypeRefusContainer
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TypeRefusContainer"/>
        /// en utilisant le gestionnaire de données spécifié.
        /// </summary>
        /// <param name="refresher">Gestionnaire de mise à jour.</param>
        /// <param name="dataLoader">Le gestionnaire de données.</param>
        public TypeRefusContainer(RefObjectContainerRefresher refresher, ITypeRefusDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
    }
}
