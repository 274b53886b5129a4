namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects
{
    /// <summary>
    /// Environnement du serveur métier ; le nom en majuscules est celui que donne le serveur.
    /// </summary>
    public enum EnvironnementServeur
    {
        Inconnu,
        Production,
        Recette,
        Integration,
        Dynamique
    }
}
