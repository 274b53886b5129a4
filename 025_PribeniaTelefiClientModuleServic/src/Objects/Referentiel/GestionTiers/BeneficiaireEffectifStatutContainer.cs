using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Container des statuts de bénéficiaire effectif
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.RefObjectContainer, typeof(IBeneficiaireEffectifStatutContainer))]
    public class BeneficiaireEffectifStatutContainer : RefObjectContainerBase<string, string, IBeneficiaireEffectifStatut>, IBeneficiaireEffectifStatutContainer
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BeneficiaireEffectifStatutContainer" />
        /// </summary>
        /// <param name="refresher">Service en charge du rafraichissement des container de reference</param>
        /// <param name="dataLoader">Service qui contient les datas des ref object advanced (Advanced signifie ref obj ayant plusieurs objets clients pour 1 objet référence)</param>
        public BeneficiaireEffectifStatutContainer(RefObjectContainerRefresher refresher, IBeneficiaireEffectifStatutDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// La valeur du referentiel BeneficiaireEffectifStatut pour la valeur : CONFIRMEE_ELLISPHERE
        /// </summary>
        public IBeneficiaireEffectifStatut ConfirmeEllipshere => Get(EnumBeneficiaireEffectifStatut.CELL.ToString());
        /// <summary>
        /// La valeur du referentiel BeneficiaireEffectifStatut pour la valeur : VALIDE
        /// </summary>
        public IBeneficiaireEffectifStatut Valide => Get(EnumBeneficiaireEffectifStatut.VALI.ToString());
        /// <summary>
        /// La valeur du referentiel BeneficiaireEffectifStatut pour la valeur : REJETE
        /// </summary>
        public IBeneficiaireEffectifStatut Rejete => Get(EnumBeneficiaireEffectifStatut.REJE.ToString());
        #endregion
    }
}
