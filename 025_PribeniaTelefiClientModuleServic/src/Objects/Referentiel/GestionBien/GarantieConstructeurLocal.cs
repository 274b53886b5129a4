namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System;

    using Pribenia.Tortetec.Technique;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    /// This class represents a IGarantieConstructeur LocalData record.
    /// </summary>
    [Obsolete("Utiliser la garantie definie dans la liste des marques et recuperé via le service referentiel de bien", false)]
    public class GarantieConstructeurLocal : RefObjectBase<int, int, IGarantieConstructeur>, IGarantieConstructeur
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GarantieConstructeurLocal" /> class.
        /// </summary>
        /// <param name="code">
        /// Refobject code.
        /// </param>
        /// <param name="value">
        /// Refobject value.
        /// </param>
        /// <param name="stringCode">
        /// Refobject string code.
        /// </param>
        /// <param name="order">
        /// Refobject order.
        /// </param>
        /// <param name="active">
        /// Refobject active state.
        /// </param>
        public GarantieConstructeurLocal(int code, int value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        #endregion
    }

    /// <summary>
    /// This class is a container of <see cref="IGarantieConstructeur" />.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(IGarantieConstructeurContainer))]
    [Obsolete("Utiliser la garantie definie dans la liste des marques et recuperé via le service referentiel de bien", false)]
    public class GarantieConstructeurContainer : IGarantieConstructeurContainer
    {
        #region Fields

        /// <summary>
        /// Source of warranty values on a cache miss; set once in the constructor, and the
        /// container never reloads an entry after the loader has answered.
        /// </summary>
        private readonly IGarantieConstructeurDataLoader DataLoader;
        /// <summary>
        /// Two-level cache keyed first by market code, then by brand code. It is a plain
        /// Dictionary, not a concurrent one, and entries are never evicted, so a value stays for
        /// the life of the singleton.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, IGarantieConstructeur>> Cache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, IGarantieConstructeur>>();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GarantieConstructeurContainer" /> class.
        /// </summary>
        /// <param name="dataLoader">
        /// Loader to use to load data.
        /// </param>
        public GarantieConstructeurContainer(IGarantieConstructeurDataLoader dataLoader)
        {
            // Failing here keeps a cache miss in Get from surfacing later as a
            // NullReferenceException inside the factory lambda.
            if (dataLoader == null)
            {
                throw new ArgumentNullException("dataLoader");
            }

            this.DataLoader = dataLoader;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets GarantieConstructeurLocal Object specified by parameters. 
        /// </summary>
        /// <param name="marche">
        /// The marche.
        /// </param>
        /// <param name="marque">
        /// The marque.
        /// </param>
        /// <returns>
        /// GarantieConstructeurLocal Object.
        /// </returns>
        public IGarantieConstructeur Get(IMarche marche, IMarque marque)
        {
            // A missing market or brand gives null instead of an exception, and nothing is added
            // to the cache for that call.
            if (marche == null || marque == null)
            {
                return null;
            }

            // Delegates to the code-based overload, so both entry points share the same cache
            // entries.
            return this.Get(marche.Code, marque.Code);
        }

        /// <summary>
        /// Gets GarantieConstructeurLocal Object specified by parameters. 
        /// </summary>
        /// <param name="marcheCode">
        /// The marcheCode.
        /// </param>
        /// <param name="marqueCode">
        /// The marqueCode.
        /// </param>
        /// <returns>
        /// GarantieConstructeurLocal Object.
        /// </returns>
        [Obsolete("Utiliser la garantie definie dans la liste des marques et recuperé via le service referentiel de bien", false)]
        public IGarantieConstructeur Get(string marcheCode, string marqueCode)
        {
            // The market level is created before the loader is called, so a loader failure can
            // still leave an empty inner dictionary for that market; the brand entry is only
            // stored once the loader returns.
            return this.Cache
                       .GetOrAdd(marcheCode, m => new System.Collections.Generic.Dictionary<string, IGarantieConstructeur>())
                       .GetOrAdd(
                           marqueCode,
                           m =>
                               {
                                   // Argument order is brand then market, the reverse of this
                                   // method's parameters; swapping them would send the codes to
                                   // the wrong parameters of the service.
                                   int garantieConstructeur = this.DataLoader.ReferentielGetGarantieConstructeur(marqueCode, marcheCode);
                                   // The loaded integer serves as code, value and string code,
                                   // with order 1 and active true. For example, a loaded value of
                                   // 24 gives code 24, value 24 and string code "24".
                                   return new GarantieConstructeurLocal(garantieConstructeur, garantieConstructeur, garantieConstructeur.ToString(), 1, true);
                               });
        }

        #endregion
    }
}
