namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl
{
    /// <summary>
    /// Enumére les différentes types de service disponibles pour un composant.
    /// </summary>
    public enum ComponentServiceType
    {
        /// <summary>
        /// Utiliser pour un composant possédant que sa propre interface.
        /// </summary>
        TypeOnly = 1,

        /// <summary>
        /// Utiliser pour un composant possédant deux interfaces, sa propre interface et l'interface supérieur.
        /// </summary>
        TypeAndFirstInterface = 2,

        /// <summary>
        /// Utiliser pour un composant possédant deux interfaces, sa propre interface et l'interface inférieure.
        /// </summary>
        TypeAndLastInterface = 3,

        /// <summary>
        /// Utiliser pour un composant possédant plusieurs interfaces, sa propre interface et toutes les interfaces retournées (recherché dans tous les assemblys).
        /// </summary>
        TypeAndCustomTypes = 4
    }
}
