using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// Conteneur de données de type <see cref="ITypeSansSuite"/>
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, typeof(ITypeSansSuiteContainer))]
    public class TypeSansSuiteContainer : RefObjectContainerBase<string, string, ITypeSansSuite>, ITypeSansSuiteContainer
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TypeSansSuiteContainer"/>
        /// en utilisant le gestionnaire de données spécifié.
        /// </summary>
        /// <param name="refresher">Gestionnaire de mise à jour.</param>
        /// <param name="dataLoader">Le gestionnaire de données.</param>
        public TypeSansSuiteContainer(RefObjectContainerRefresher refresher, ITypeSansSuiteDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
    }
}
