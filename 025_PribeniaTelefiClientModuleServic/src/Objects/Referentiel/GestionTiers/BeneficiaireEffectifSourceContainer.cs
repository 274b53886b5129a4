using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Container des sources de bénéficiaire effectif
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.RefObjectContainer, typeof(IBeneficiaireEffectifSourceContainer))]
    public class BeneficiaireEffectifSourceContainer : RefObjectContainerBase<string, string, IBeneficiaireEffectifSource>, IBeneficiaireEffectifSourceContainer
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BeneficiaireEffectifSourceContainer" />
        /// </summary>
        /// <param name="refresher">Service en charge du rafraichissement des container de reference</param>
        /// <param name="dataLoader">Service qui contient les datas des ref object advanced (Advanced signifie ref obj ayant plusieurs objets clients pour 1 objet référence)</param>
        public BeneficiaireEffectifSourceContainer(RefObjectContainerRefresher refresher, IBeneficiaireEffectifSourceDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// La valeur du referentiel BeneficiaireEffectifSource pour la valeur : CLIENT
        /// </summary>
        public IBeneficiaireEffectifSource Client => Get(EnumBeneficiaireEffectifSource.CLIE.ToString());
        /// <summary>
        /// La valeur du referentiel BeneficiaireEffectifSource pour la valeur : ELLISPHERE
        /// </summary>
        public IBeneficiaireEffectifSource Ellisphere => Get(EnumBeneficiaireEffectifSource.ELLI.ToString());
        /// <summary>
        /// La valeur du referentiel BeneficiaireEffectifSource pour la valeur : GESTIONNAIRE
        /// </summary>
        public IBeneficiaireEffectifSource Gestionnaire => Get(EnumBeneficiaireEffectifSource.GEST.ToString());
        #endregion
    }
}
