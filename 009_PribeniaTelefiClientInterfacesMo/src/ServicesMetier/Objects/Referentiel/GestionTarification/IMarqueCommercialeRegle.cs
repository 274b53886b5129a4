using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Commercial brand rule; the key is an int while the value is a string, unlike the
    /// string/string entries here.
    /// </summary>
    public interface IMarqueCommercialeRegle : IRefObject<int, string, IMarqueCommercialeRegle>
    {
        [NotNull]
        string Libelle { get; }

        [NotNull]
        string MarcheCode { get; }

        [NotNull]
        string MarqueCommercialeCode { get; }

        /// <summary>
        /// Relevance score of the rule; the contract fixes neither its range nor its ordering
        /// direction, so go by the implementation.
        /// </summary>
        int Pertinence { get; }

        [NotNull]
        string ReseauCode { get; }

        [NotNull]
        string SocieteGestionCode { get; }

        [NotNull]
        string TypeTiersCode { get; }

        [NotNull]
        string TypeUsageCode { get; }


        /// <summary>
        /// Indique si une règle s'applique pour un marché donné
        /// </summary>
        /// <param name="marche"></param>
        /// <returns>true si la règle s'applique au marché, false sinon</returns>
        bool EstPourMarche(Referentiel.GestionPolitique.IMarche marche);
        
        /// <summary>
        /// Indique si une règle s'applique pour un marché donné
        /// </summary>
        /// <param name="marcheCode"></param>
        /// <returns>true si la règle s'applique au marché, false sinon</returns>
        bool EstPourMarche(string marcheCode);

        /// <summary>
        /// Indique si une règle s'applique pour un réseau donné
        /// </summary>
        /// <param name="reseau"></param>
        /// <returns>true si la règle s'applique au réseau, false sinon</returns>
        bool EstPourReseau(Referentiel.GestionPolitique.IReseau reseau);

        /// <summary>
        /// Indique si une règle s'applique pour un réseau donné
        /// </summary>
        /// <param name="reseauCode"></param>
        /// <returns>true si la règle s'applique au réseau, false sinon</returns>
        bool EstPourReseau(string reseauCode);

        /// <summary>
        /// Indique si une règle s'applique pour une société de gestion donné
        /// </summary>
        /// <param name="societeGestion"></param>
        /// <returns>true si la règle s'applique à la société de gestion, false sinon</returns>
        bool EstPourSocieteGestion(ISocieteGestion societeGestion);

        /// <summary>
        /// Indique si une règle s'applique pour une société de gestion donné
        /// </summary>
        /// <param name="societeGestionCode"></param>
        /// <returns>true si la règle s'applique à la société de gestion, false sinon</returns>
        bool EstPourSocieteGestion(string societeGestionCode);

        /// <summary>
        /// Indique si une règle s'applique pour un type de tiers donné
        /// </summary>
        /// <param name="typeTiers"></param>
        /// <returns>true si la règle s'applique au type de tiers, false sinon</returns>
        bool EstPourTypeTiers(Referentiel.GestionTiers.ITypeTiers typeTiers);

        /// <summary>
        /// Indique si une règle s'applique pour un type de tiers donné
        /// </summary>
        /// <param name="typeTiersCode"></param>
        /// <returns>true si la règle s'applique au type de tiers, false sinon</returns>
        bool EstPourTypeTiers(string typeTiersCode);

        /// <summary>
        /// Indique si une règle s'applique pour un type d'usage donné
        /// </summary>
        /// <param name="typeUsage"></param>
        /// <returns>true si la règle s'applique au type d'usage, false sinon</returns>
        bool EstPourTypeUsage(Referentiel.GestionBien.ITypeUsage typeUsage);

        /// <summary>
        /// Indique si une règle s'applique pour un type d'usage donné
        /// </summary>
        /// <param name="typeUsageCode"></param>
        /// <returns>true si la règle s'applique au type d'usage, false sinon</returns>
        bool EstPourTypeUsage(string typeUsageCode);
    
    }
}
