/*
 * Declares the IMotifQS container. It adds a single named entry, AgeSup70, as a getter-only
 * property and declares no test methods.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public interface IMotifQSContainer : IRefObjectContainer<string, string, IMotifQS>
    {
        #region Property
        /// <summary>
        /// Age supérieur à 70 ans.
        /// </summary>
        IMotifQS AgeSup70 { get; }

        #endregion
    }
}
