using System;
using System.Linq;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Catégorie affaire local
    /// </summary>
    public class CategorieAffaireLocal : RefObjectBase<string, string, ICategorieAffaire>, ICategorieAffaire
    {
        /// <summary>
        /// Code du marché
        /// </summary>
        private readonly string _marcheCode;

        /// <summary>
        /// Société de gestion
        /// </summary>
        private readonly string _societeGestionCode;

        /// <summary>
        /// L'âge maximum
        /// </summary>
        private readonly int? _ageMaxi;

        /// <summary>
        /// L'âge minimum
        /// </summary>
        private readonly int? _ageMini;

        /// <summary>
        /// L'usage du bien
        /// </summary>
        private readonly string _usageBienCode;

        /// <summary>
        /// Code du produit du financement
        /// </summary>
        private readonly int _produitFinancementCode;

        /// <summary>
        /// Crée une catégorie affaire local
        /// </summary>
        /// <param name="code">Code externe à la plateforme et transmis au client dans la sérialisation</param>
        /// <param name="value">Valeur de la clé. Cette valeur est strictement comparé si une opération de comparaison d'égalité est demandée.</param>
        /// <param name="stringCode">Valeur du code sous la forme d'une chaine de caractère</param>
        /// <param name="order">Ordre parmi les valeurs autorisées d'un énuméré. Ce paramètre est requis.</param>
        /// <param name="active">Statut actif/inactif de la valeur dans l'application. Ce paramètre est requis.</param>
        /// <param name="marcheCode">Code du marché</param>
        /// <param name="societeGestionCode">Société de gestion</param>
        /// <param name="ageMaxi">L'âge maximum</param>
        /// <param name="ageMini">L'âge minimum</param>
        /// <param name="usageBienCode">L'usage du bien</param>
        /// <param name="produitFinancementCode">Code du produit du financement</param>
        public CategorieAffaireLocal(string code, string value, string stringCode, long order, bool active, string marcheCode, string societeGestionCode, int? ageMaxi, int? ageMini, string usageBienCode, int produitFinancementCode)
            : base(code, value, stringCode, order, active)
        {
            // Every criterion is stored as received; null ages and an empty usage code keep their
            // meaning for the matching in the container.
            _marcheCode = marcheCode;
            _societeGestionCode = societeGestionCode;
            _ageMaxi = ageMaxi;
            _ageMini = ageMini;
            _usageBienCode = usageBienCode;
            _produitFinancementCode = produitFinancementCode;
        }

        /// <summary>
        /// Age maxi 
        /// </summary>
        public int? AgeMaxi
        {
            get { return _ageMaxi; }
        }

        /// <summary>
        /// Age mini
        /// </summary>
        public int? AgeMini
        {
            get { return _ageMini; }
        }

        /// <summary>
        /// Libelle de la categorie af
        /// </summary>
        public string Libelle
        {
            get { return Text; }
        }

        /// <summary>
        /// Marché
        /// </summary>
        public string MarcheCode
        {
            get { return _marcheCode; }
        }

        /// <summary>
        /// Code du produit du financement
        /// </summary>
        public int ProduitFinancementCode
        {
            get { return _produitFinancementCode; }
        }

        /// <summary>
        /// Société de gestion
        /// </summary>
        public string SocieteGestionCode
        {
            get { return _societeGestionCode; }
        }

        /// <summary>
        /// Usage bien
        /// </summary>
        public string UsageBienCode
        {
            get { return _usageBienCode; }
        }
    }

    /// <summary>
    /// Container des catégorie affaire
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ObjectService, typeof(ICategorieAffaireContainer))]
    public class CategorieAffaireContainer : RefObjectContainerBase<string, string, ICategorieAffaire>, ICategorieAffaireContainer
    {
        /// <summary>
        /// Crée un nouvelle instance de catégorie affaire container
        /// </summary>
        /// <param name="refresher">Processus qui déclenchera le rafraichissement de ce conteneur</param>
        /// <param name="dataLoader">ChargeDeRef qui permet de recharger le contrôleur</param>
        public CategorieAffaireContainer(RefObjectContainerRefresher refresher, ICategorieAffaireDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Retourne LA11
        /// </summary>
        public ICategorieAffaire La11
        {
            // Looks up by code "LA11"; the result depends on the base lookup when that code is not
            // loaded.
            get { return Get("LA11"); }
        }

        /// <summary>
        /// Test si la catégorie est celle associée à L11
        /// </summary>
        /// <param name="categorieAffaire">Catégorie</param>
        /// <returns><c>True</c> si la catégorie est a associé a LA11, <c>False</c> si elle n'est pas associée à LA11</returns>
        public Boolean EstAssocieeALa11(ICategorieAffaire categorieAffaire)
        {
            // Compares the value, not the code, ordinally and case-sensitively; a null category
            // gives false.
            return categorieAffaire != null && String.Equals(categorieAffaire.Value, "LA11", StringComparison.Ordinal);
        }

        /// <summary>
        /// Recherche la valeur pour la propriété associée à ce type d'objet dans l'application
        /// Si aucune valeur n'est trouvée ou qu'il y a plusieurs valeurs, retourne <c>null</c>
        /// </summary>
        /// <param name="agebien">L'âge bien</param>
        /// <param name="marcheCode">Code du marché</param>
        /// <param name="societeGestionCode">Société de gestion</param>
        /// <param name="produitFinancementCode">Code du produit du financement</param>
        /// <param name="typeUsageCode">Code du type d'usage</param>
        /// <returns>Catégorie correspondante</returns>
        public ICategorieAffaire Get(int agebien, string marcheCode, string societeGestionCode, int produitFinancementCode, string typeUsageCode)
        {
            // Lifted comparisons on nullable ages are false when either bound is null, so a
            // category missing a minimum or maximum age never matches; both bounds are inclusive,
            // so an age of 5 matches a 5–10 range. Market and company codes need an exact ordinal
            // match, null matching only null. An empty or null usage code on the category accepts
            // any usage.
            var list = GetAllActive(c => (c.AgeMini <= agebien && c.AgeMaxi >= agebien) && String.Equals(marcheCode, c.MarcheCode) && String.Equals(societeGestionCode, c.SocieteGestionCode)
                && produitFinancementCode == c.ProduitFinancementCode && (String.IsNullOrEmpty(c.UsageBienCode) || String.Equals(typeUsageCode, c.UsageBienCode)));
            // Zero or several matching active categories both give null; for example, a generic
            // category with no usage code and a specific one with the requested usage both match
            // and cancel each other out.
            return list == null || list.Count != 1 ? null : list.First();
        }
    }
}
