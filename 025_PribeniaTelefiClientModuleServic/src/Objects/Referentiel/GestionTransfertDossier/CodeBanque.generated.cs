namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
    using System;

    /// <summary>
    /// Classe locale du référentiel <see cref="ICodeBanque"/>.
    /// </summary>
    /// <remarks>
    /// Une classe locale remplace la classe de base de l'objet métier en injectant une somme de contrôle à 
    /// chaque type primitif valorisé afin de savoir s'il a été qualifié dans le futur. 
    /// </remarks>
    public class CodeBanqueLocal : Infrastructure.RefObjects.RefObjectBase<String, String, ICodeBanque>, ICodeBanque
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CodeBanqueLocal"/> avec les valeurs spécifiées.
        /// </summary>
        /// <param name="code">Code métier.</param>
        /// <param name="value">Valeur interne.</param>
        /// <param name="stringCode">Code de chaîne.</param>
        /// <param name="order">Ordre dans la liste déroulante.</param>
        /// <param name="active">Indique si l'élément est actif.</param>
        public CodeBanqueLocal(String code, String value, String stringCode, long order, bool active) 
            : base(code, value, stringCode, order, active)
        {
        }

        #endregion

        #region Implementations de IMetier

        /// <summary>
        /// Libelle maps to the base Text, which is filled by localization rather than by a
        /// constructor argument.
        /// </summary>
        public String Libelle
        {
            get { return Text; }
        }

        #endregion
    }
    
    /// <summary>
    /// Classe de container utilisée pour obtenir un objet métier référentiel de type <see cref="ICodeBanqueContainer"/>.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICodeBanqueContainer))]
    public class CodeBanqueContainer : Infrastructure.RefObjects.RefObjectContainerBase<String, String, ICodeBanque>, ICodeBanqueContainer
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CodeBanqueContainer"/> avec un <paramref name="refresher"/> et un <paramref name="dataLoader"/> spécifiés.
        /// </summary>
        /// <param name="refresher">Référence vers un rafraîchisseur.</param>
        /// <param name="dataLoader">Chargeur de données.</param>
        public CodeBanqueContainer(Infrastructure.RefObjects.RefObjectContainerRefresher refresher, ICodeBanqueDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion
    }
}
