namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

    /// <summary>
    /// Conteneur de motif de questionnaire de situation
    /// </summary>
    /// <seealso cref="Pribenia.Telefi.Client.Infrastructure.RefObjects.RefObjectContainerBase{System.String, System.String, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IMotifQS}" />
    /// <seealso cref="Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IMotifQSContainer" />
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ImplementInterfaces, typeof(IMotifQSContainer))]
    public class MotifQSContainer : RefObjectContainerBase<string, string, IMotifQS>, IMotifQSContainer
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MotifQSContainer"/>.
        /// </summary>
        /// <param name="refresher">Le refresher</param>
        /// <param name="dataLoader">Le data loader</param>
        public MotifQSContainer(RefObjectContainerRefresher refresher, IMotifQSDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Gets the motif QS02 (âge supérieur à 70 ans).
        /// </summary>
        /// <value>The motif QS02.</value>
        public IMotifQS AgeSup70
        {
            // Looked up by the fixed code QS02; if the loaded list holds no such code, the result
            // depends on what Get does for a missing key.
            get { return this.Get("QS02"); }
        }
    }
}
