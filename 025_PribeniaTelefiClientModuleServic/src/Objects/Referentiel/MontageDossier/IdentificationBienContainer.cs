namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.MontageDossier
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
    using System;

    /// <summary>
    /// Classe de container utilisée pour obtenir un objet métier référentiel de type <see cref="IIdentificationBienContainer"/>.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IIdentificationBienContainer))]
    public class IdentificationBienContainer : RefObjectContainerBase<String, String, IIdentificationBien>, IIdentificationBienContainer
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="IdentificationBienContainer"/> avec un <paramref name="refresher"/> et un <paramref name="dataLoader"/> spécifiés.
        /// </summary>
        /// <param name="refresher">Référence vers un rafraîchisseur.</param>
        /// <param name="dataLoader">Chargeur de données.</param>
        public IdentificationBienContainer(RefObjectContainerRefresher refresher, IRefObjectDataLoader<String, String, IIdentificationBien> dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Implémentation de IIdentificationBienContainer

        /// <summary>
        /// Renvoie la référence <c>IdentificationBien.BienIdentifierRecherchePlaque</c>.
        /// </summary>
        public IIdentificationBien BienIdentifierRecherchePlaque
        {
            get { return Get("BIEN_IDENTIFIER_RECHERCHE_PLAQUE"); }
        }

        /// <summary>
        /// Renvoie la référence <c>IdentificationBien.BienIdentifier</c>.
        /// </summary>
        public IIdentificationBien BienIdentifier
        {
            get { return Get("BIEN_IDENTIFIER"); }
        }

        /// <summary>
        /// Renvoie la référence <c>IdentificationBien.BienNonIdentifier</c>.
        /// </summary>
        public IIdentificationBien BienNonIdentifier
        {
            get { return Get("BIEN_NON_IDENTIFIER"); }
        }

        /// <summary>
        /// Renvoie la référence <c>IdentificationBien.BienIdentifierPartielement</c>.
        /// </summary>
        public IIdentificationBien BienIdentifierPartielement
        {
            get { return Get("BIEN_IDENTIFIER_PARTIELEMENT"); }
        }

        /// <summary>
        /// Determine si <paramref name="identificationBien"/> est la reference "IdentificationBien.BienIdentifier".
        /// </summary>
        public bool EstBienIdentifier(IIdentificationBien identificationBien)
        {
            return IsEqualsAndNotNull(BienIdentifier, identificationBien);
        }

        /// <summary>
        /// Determine si <paramref name="identificationBienCode"/> est le code de la reference "IdentificationBien.BienIdentifier".
        /// </summary>
        public bool EstBienIdentifier(String identificationBienCode)
        {
            return EstBienIdentifier(Get(identificationBienCode));
        }

        /// <summary>
        /// Determine si <paramref name="identificationBien"/> est la reference "IdentificationBien.BienIdentifierRecherchePlaque".
        /// </summary>
        public bool EstBienIdentifierRecherchePlaque(IIdentificationBien identificationBien)
        {
            return IsEqualsAndNotNull(BienIdentifierRecherchePlaque, identificationBien);
        }

        /// <summary>
        /// Determine si <paramref name="identificationBienCode"/> est le code de la reference "IdentificationBien.BienIdentifierRecherchePlaque".
        /// </summary>
        public bool EstBienIdentifierRecherchePlaque(String identificationBienCode)
        {
            return EstBienIdentifierRecherchePlaque(Get(identificationBienCode));
        }

        /// <summary>
        /// Determine si <paramref name="identificationBien"/> est la reference "IdentificationBien.BienNonIdentifier".
        /// </summary>
        public bool EstBienNonIdentifier(IIdentificationBien identificationBien)
        {
            return IsEqualsAndNotNull(BienNonIdentifier, identificationBien);
        }

        /// <summary>
        /// Determine si <paramref name="identificationBienCode"/> est le code de la reference "IdentificationBien.BienNonIdentifier".
        /// </summary>
        public bool EstBienNonIdentifier(String identificationBienCode)
        {
            return EstBienNonIdentifier(Get(identificationBienCode));
        }

        /// <summary>
        /// Determine si <paramref name="identificationBien"/> est la reference "IdentificationBien.BienIdentifierPartielement".
        /// </summary>
        public bool EstBienIdentifierPartielement(IIdentificationBien identificationBien)
        {
            return IsEqualsAndNotNull(BienIdentifierPartielement, identificationBien);
        }

        /// <summary>
        /// Determine si <paramref name="identificationBienCode"/> est le code de la reference "IdentificationBien.BienIdentifierPartielement".
        /// </summary>
        public bool EstBienIdentifierPartielement(String identificationBienCode)
        {
            return EstBienIdentifierPartielement(Get(identificationBienCode));
        }

        #endregion
    }
}
