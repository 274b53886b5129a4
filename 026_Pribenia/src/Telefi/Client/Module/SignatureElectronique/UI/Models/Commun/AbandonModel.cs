namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.Commun
{
    using System.Linq.Expressions;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Caliburn.ModelFramework;

    /// <summary>
    /// Le modele de la vue "Abandon" (<see cref="AbandonViewModel"/>).
    /// </summary>
    public class AbandonModel : ModelAbstractBase
    {
        /// <summary>
        /// Initialise une instance de la classe <see cref="AbandonModel"/>.
        /// </summary>
        public AbandonModel()
        {
        }
    }
}
