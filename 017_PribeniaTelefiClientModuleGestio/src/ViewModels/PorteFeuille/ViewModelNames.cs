namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    /// <summary>
    /// Noms des vues ouvertes depuis le portefeuille.
    /// </summary>
    public static class ViewModelNames
    {
        public const string DecisionMain = "DecisionMain";
    }
}
