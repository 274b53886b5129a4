namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;

    /// <summary>
    /// Classe permettant de stocker les donneés du modèle <see cref="AccueilHostViewModel.CanalModeViewModel"/>
    /// </summary>
    public class AccueilModeCanalModel : AccueilModel
    {
    }
}
