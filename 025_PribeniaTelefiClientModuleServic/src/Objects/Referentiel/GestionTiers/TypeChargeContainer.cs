/// <summary>Source file of TypeChargeContainer.cs (TELEFI project)</summary>
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces;

    /// <summary>
    /// Class definition.
    /// </summary>
    [InversionOfControlComponent(
    ComponentLifeCycle.Singleton,
    typeof(ITypeChargeContainer))]
    public class TypeChargeContainer : RefObjectContainerBase<string, string, ITypeCharge>, ITypeChargeContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeChargeContainer" /> class.
        /// </summary>
        /// <param name="refresher">The refresher.</param>
        public TypeChargeContainer(RefObjectContainerRefresher refresher, ITypeChargeDataLoader dataLoader)
            : base(refresher, dataLoader)
        { }
    }
}
