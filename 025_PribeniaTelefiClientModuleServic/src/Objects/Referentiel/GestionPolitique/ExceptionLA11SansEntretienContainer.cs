using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Conteneur de données ExceptionLA11SansEntretien
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AbstractService,
        typeof(IExceptionLA11SansEntretienContainer))]
    public class ExceptionLA11SansEntretienContainer : RefObjectContainerBase<long, long, IExceptionLA11SansEntretien>,
        IExceptionLA11SansEntretienContainer
    {
        #region Fields

        /// <summary>
        /// Mirrors the partner codes of the loaded entries; it is filled by CustomAdd and emptied
        /// by CustomClear, so it only holds what the last load produced. Duplicate codes across
        /// exceptions collapse into one element.
        /// </summary>
        private readonly HashSet<string> _codesApporteurs = new HashSet<string>();


        #endregion

        #region Constructor

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExceptionLA11SansEntretienContainer"/>.
        /// </summary>
        /// <param name="refresher">Rafraichisseur du conteneur de référentiel. Ne peut pas être nul.</param>
        /// <param name="dataLoader">Chargeur de données. Ne peut pas être nul.</param>
        public ExceptionLA11SansEntretienContainer(RefObjectContainerRefresher refresher,
            IExceptionLA11SansEntretienDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Permet de verifier que la collection contient ce code apporteur 
        /// </summary>
        /// <param name="codeApporteur"></param>
        /// <returns>true si il contient le code apporteur </returns>
        public bool ContientApporteur(string codeApporteur)
        {
            // Null or empty codes always answer false, without querying the set.
            return !string.IsNullOrEmpty(codeApporteur) && _codesApporteurs.Contains(codeApporteur);
        }

        /// <summary>
        /// Called by the base container for each loaded entry; keeps the set in step with the
        /// entries.
        /// </summary>
        protected override void CustomAdd(IExceptionLA11SansEntretien refObject)
        {
            _codesApporteurs.Add(refObject.CodeApporteur);
        }

        /// <summary>
        /// Called when the container is cleared, so a reload does not keep codes that the back end
        /// no longer returns.
        /// </summary>
        protected override void CustomClear()
        {
            _codesApporteurs.Clear();
        }
        #endregion
    }
}
