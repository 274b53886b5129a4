namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    #region

    using System.Collections.Generic;
    using System.Linq;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

    #endregion

    /// <summary>
    /// Implémentation du conteneur des codes APE
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ImplementInterfaces, typeof(ICodeAPEContainer))]
    public class CodeAPEContainer : RefObjectContainerBase<string, string, ICodeAPE>, ICodeAPEContainer
    {
        /// <summary>Initializes a new instance of the <see cref="CodeAPEContainer"/> class.
        /// </summary>
        /// <param name="refresher">The refresher.</param>
        /// <param name="dataLoader">The data loader.</param>
        public CodeAPEContainer(RefObjectContainerRefresher refresher, ICodeAPEDataLoader dataLoader) : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Retrieves the top 25 by value.
        /// </summary>
        /// <param name="recherche">La recherche</param>
        /// <returns>Returns sa liste des codes APE correspondant a la recherhce</returns>
        public IList<ICodeAPE> GetTop25ByValue(string recherche)
        {
            // A null or empty search returns the first 25 active codes, in the container's order,
            // so an unfiltered list stays bounded too.
            if (string.IsNullOrEmpty(recherche))
            {
                return this.GetAllActive().Take(25).ToList();
            }

            // Both sides are upper-cased with the invariant culture, so matching ignores case the
            // same way whatever the user's culture; it is a substring test over code and label
            // together, and at most the first 25 matches are kept.
            return this.GetAllActive().Where(code => code.ValueWithLibelle.ToUpperInvariant().Contains(recherche.ToUpperInvariant())).Take(25).ToList();
        }
    }
}
