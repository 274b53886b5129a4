/*
 * Looks up a bank branch by bank code and branch code and hands it back as an IBanque.
 * BanqueContainer asks BanqueDataLoader for the remote record on every call. The loader forwards
 * the request to IServiceMetierTelefi and turns any exception into a logged warning and a null
 * result. When a record comes back, the container builds a BanqueLocal from it and keeps it in a
 * nested dictionary. Both classes are registered as singletons, so that dictionary lives as long
 * as the container.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using System.Collections.Generic;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using System;
    using System.Reflection;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using global::Common.Logging;

    /// <summary>
    /// Représente la classe concrète du container, à partir de laquelle les objets métier proprement dits seront instanciés.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IBanqueContainer))]
    public class BanqueContainer : IBanqueContainer
    {
        #region Champs

        /// <summary>
        /// Contient la valeur du chargeur de données.
        /// </summary>
        private readonly IBanqueDataLoader DataLoader;

        /// <summary>
        /// Keyed first by bank code, then by branch code, then by a version number; only version 1
        /// is ever stored by this class.
        /// </summary>
        private readonly Dictionary<String, Dictionary<String, Dictionary<Int32, IBanque>>> Cache = new Dictionary<String, Dictionary<String, Dictionary<Int32, IBanque>>>();

        #endregion

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BanqueContainer"/> avec un chargeur de données spécifié.
        /// </summary>
        /// <param name="dataLoader">Chargeur de données.</param>
        public BanqueContainer(IBanqueDataLoader dataLoader)
        {
            // Rejecting null here lets GetBanque call DataLoader without checking it.
            if (dataLoader == null)
            {
                throw new ArgumentNullException("dataLoader");
            }

            DataLoader = dataLoader;
        }

        #endregion

        #region Implementations de IBanqueContainer

        public IBanque GetBanque(ICodeBanque codeBanque, String codeGuichet)
        {
            // A null bank reference becomes the empty string. The remote lookup and the cache keys
            // then never see null; GetBanque(null, null) queries and caches under ("", "").
            var codeBanqueString = codeBanque != null ? codeBanque.Code : String.Empty;
            var codeGuichetString = !String.IsNullOrEmpty(codeGuichet) ? codeGuichet : String.Empty;
            var remoteBanque = DataLoader.ReferentielFindBanque(codeBanqueString, codeGuichetString);

            // Null covers both "not found" and a failed remote call, since the loader swallows
            // exceptions. Nothing is added to the cache in that case.
            if (remoteBanque == null)
            {
                return null;
            }

            // Even when a pair is already cached, the remote lookup above has still run. The
            // record just fetched is used only if the factory below builds a new entry.
            var dictionaryByCode = Cache.GetOrAdd(codeBanqueString, m => new Dictionary<String, Dictionary<Int32, IBanque>>());

            var dictionaryByCodeGuichet = dictionaryByCode.GetOrAdd(codeGuichetString, g => 
            {
                var dictionaryByVersion = new Dictionary<Int32, IBanque>();
                if(remoteBanque == null) // parce qu'il s'agit d'une lambda et que le compilateur ne peut pas savoir qu'il ignore un ==null.
                {
                    return null;
                }

                // The remote bank code fills code, value, string code and bank code alike; order
                // is fixed at 1 and the item is always active.
                var localBanque = new BanqueLocal(remoteBanque.CodeBanque, remoteBanque.CodeBanque, remoteBanque.CodeBanque, 1, true,
                    remoteBanque.CodeBanque, remoteBanque.Adresse1, remoteBanque.Adresse2, remoteBanque.CodeGuichet, remoteBanque.CodePays,
                    remoteBanque.CodePostal, remoteBanque.LibelleGuichet, remoteBanque.NumeroRue, remoteBanque.Ville) ;

                if (!dictionaryByVersion.ContainsKey(1))
                {
                    // The dictionary was created just above, so key 1 is always free and this add
                    // always happens.
                    dictionaryByVersion.Add(1, localBanque);
                }

                return dictionaryByVersion;
            }
            );

            if (dictionaryByCodeGuichet == null)
            {
                return null;
            }

            // Copying the values and taking the first returns the single version-1 BanqueLocal. An
            // empty dictionary yields null instead of throwing.
            var listOfRef = new List<IBanque>(dictionaryByCodeGuichet.Values);
            return listOfRef.Count > 0 ? listOfRef[0] : null;
        }

        #endregion
    }
}

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using System.Collections.Generic;
    using Pribenia.Telefi.Client.Infrastructure.Globalization;
    using System;
    using System.Reflection;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using global::Common.Logging;

    /// <summary>
    /// Représente le fournisseur de données permettant de charger les données d'origine distante.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IBanqueDataLoader))]
    public class BanqueDataLoader : IBanqueDataLoader
    {
        #region Champs

        /// <summary>
        /// Gestionnaire de log.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Récupère le service métier.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BanqueDataLoader" />.
        /// </summary>
        public BanqueDataLoader(IServiceMetierTelefi serviceMetierTelefi)
        {
            // Failing at construction keeps ReferentielFindBanque from meeting a null service.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Never throws for a service failure: the caller gets null, the same as for an unknown
        /// bank or branch.
        /// </summary>
        public Banque ReferentielFindBanque(String banqueCode, String guichetCode)
        {
            try
            {
                return ServiceMetierTelefi.ReferentielFindBanque(banqueCode, guichetCode);
            }
            catch (Exception ex)
            {
                // Null codes are shown as "<null>" in the message, and the exception is passed
                // along so its details reach the log.
                Logger.Warn(m => m("Erreur est survenue lors de la récupération d'une Banque avec pour banqueCode='{0}' et guichetCode='{1}'", banqueCode ?? "<null>", guichetCode ?? "<null>"), ex);
                return null;
            }
        }

        #endregion
    }
}
