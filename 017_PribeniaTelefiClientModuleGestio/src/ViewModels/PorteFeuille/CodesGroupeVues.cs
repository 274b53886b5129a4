namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    /// <summary>
    /// Codes des groupes de vues (module et domaine) ouverts depuis le portefeuille.
    /// </summary>
    public static class CodesGroupeVues
    {
        public const string GroupeVueDecision = "Decision";
    }
}
