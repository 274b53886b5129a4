using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Implementation d'un statut de bénéficiaire effectif
    /// </summary>
    public class BeneficiaireEffectifStatutLocal : RefObjectBase<string, string, IBeneficiaireEffectifStatut>, IBeneficiaireEffectifStatut
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BeneficiaireEffectifStatutLocal" />
        /// </summary>
        /// <param name="code">Code métier du composant.</param>
        /// <param name="value"></param>
        /// <param name="stringCode">Code métier string du composant.</param>
        /// <param name="order">Le num d'ordre d 'affichage spécifié par l'api TELEFI.</param>
        /// <param name="active"> TRUE si le champ est actif / FALSE si le champ n'est plus utilisé.</param>
        public BeneficiaireEffectifStatutLocal(string code, string value, string stringCode, long order, bool active) : base(code, value, stringCode, order, active)
        {
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Le code du statut
        /// </summary>
        public string CodeSource => Code;

        /// <summary>
        /// La propriété libellé correspond à la mutipropriété du RedfObject
        /// </summary>
        public string Libelle => Text;
        #endregion
    }
}
