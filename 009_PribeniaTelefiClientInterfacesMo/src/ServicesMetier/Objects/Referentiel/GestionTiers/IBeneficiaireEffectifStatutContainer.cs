/*
 * Declares the beneficial-owner status container, which exposes three named statuses as
 * getter-only properties and declares no test methods.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Its items are IBeneficiaireEffectifStatut, with string type arguments.
    /// </summary>
    public interface IBeneficiaireEffectifStatutContainer : IRefObjectContainer<string, string, IBeneficiaireEffectifStatut>
    {
        #region Property

        IBeneficiaireEffectifStatut ConfirmeEllipshere { get; }

        IBeneficiaireEffectifStatut Valide { get; }

        IBeneficiaireEffectifStatut Rejete { get; }
        #endregion
    }
}
