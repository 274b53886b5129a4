#region

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Représente un conteneur de types d'approche financement par repartition.
    /// </summary>   
    [InversionOfControlComponent(typeof(ITypeApprocheFinancementContainer))]
    public class TypeApprocheFinancementContainer :
        RefObjectContainerBase<string, string, ITypeApprocheFinancement>, ITypeApprocheFinancementContainer
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur du conteneur de types d'approche financement par repartition.
        /// </summary>
        /// <param name="refresher">Mécanisme de rafraichissement du conteneur.</param>
        /// <param name="dataLoader">Mécanisme de chargement des données du conteneur.</param>
        public TypeApprocheFinancementContainer(RefObjectContainerRefresher refresher, ITypeApprocheFinancementDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Type d'approche financement par repartition budget.
        /// </summary>
        public ITypeApprocheFinancement Budget
        {
            // Looks up by the code "B", which must match the code the data loader gives the budget
            // entry; renaming one without the other breaks the lookup.
            get { return Get("B"); }
        }

        /// <summary>
        /// Type d'approche financement par repartition durée.
        /// </summary>
        public ITypeApprocheFinancement Duree
        {
            // Looks up by the code "D", which must match the code the data loader gives the
            // duration entry.
            get { return Get("D"); }
        }

        

        #endregion

        #region Actions

        /// <summary>
        /// [T]: Permet de vérifier que le type d'approche financement est Budget <br />
        /// [P]: approcheFinancement
        /// </summary>
        /// <returns>Booléen</returns>
        public bool EstUneApprocheBudget(ITypeApprocheFinancement approcheFinancement)
        {
            // True only when the budget entry exists and the argument equals it, so a null
            // argument is never counted as budget.
            return IsEqualsAndNotNull(Budget, approcheFinancement);
        }

        /// <summary>
        /// [T]: Permet de vérifier que le type d'approche financement est Budget <br />
        /// [P]: approcheFinancementCode
        /// </summary>
        /// <returns>Booléen</returns>
        public bool EstUneApprocheBudget(string approcheFinancementCode)
        {
            // The code is resolved through the container first, so an unknown code reaches the
            // check as whatever Get returns for it rather than being compared as text.
            return EstUneApprocheBudget(Get(approcheFinancementCode));
        }

        /// <summary>
        /// [T]: Permet de vérifier que le type d'approche financement est Durée <br />
        /// [P]: approcheFinancement
        /// </summary>
        /// <returns>Booléen</returns>
        public bool EstUneApprocheDuree(ITypeApprocheFinancement approcheFinancement)
        {
            return IsEqualsAndNotNull(Duree, approcheFinancement);
        }

        /// <summary>
        /// [T]: Permet de vérifier que le type d'approche financement est Durée <br />
        /// [P]: approcheFinancementCode
        /// </summary>
        /// <returns>Booléen</returns>
        public bool EstUneApprocheDuree(string approcheFinancementCode)
        {
            return EstUneApprocheDuree(Get(approcheFinancementCode));
        }

        /// <summary>
        /// [T]: Permet de récuperer l'approche financement suivante <br />
        /// [P]: approcheFinancement
        /// </summary>
        /// <returns>ITypeApprocheFinancement</returns>
        public ITypeApprocheFinancement GetApprocheSuivante(ITypeApprocheFinancement approcheFinancement)
        {
            // Budget and duration alternate: budget gives duration, and duration gives budget.
            if (EstUneApprocheBudget(approcheFinancement))
            {
                return Duree;
            }
            if (EstUneApprocheDuree(approcheFinancement))
            {
                return Budget;
            }
            // Null or any other approach also gives budget, so callers always get budget or
            // duration back.
            return Budget;
            
        }
        #endregion
    }
}
