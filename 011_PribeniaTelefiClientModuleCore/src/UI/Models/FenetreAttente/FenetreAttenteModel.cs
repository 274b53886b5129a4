namespace Pribenia.Telefi.Client.Module.Core.UI.Models.FenetreAttente
{
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    /// <summary>
    /// Modèle de Fenetre en attente
    /// </summary>
    public class FenetreAttenteModel : ModelAbstractBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FenetreAttenteModel"/> class.
        /// </summary>
        public FenetreAttenteModel()
        {
        }
    }
}
