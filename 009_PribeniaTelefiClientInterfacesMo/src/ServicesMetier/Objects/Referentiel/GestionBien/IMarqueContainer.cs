using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Makes of the reference data, with a few known makes exposed by name.
    /// </summary>
    public interface IMarqueContainer : IRefObjectContainer<string, string, IMarque>
    {
        #region Reference Object accessor extensions
        IMarque Audi { get; }
        IMarque Hyundai { get; }
        IMarque Kia { get; }
        IMarque Mitsubishi { get; }

        #endregion

        /// <summary>
        /// Only makes active for this market and this nature of goods.
        /// </summary>
        IList<IMarque> GetAllActive(IMarche marche, INatureBien nature);

        /// <summary>
        /// Permet de donner la liste de marque pour une concession donnée.
        /// </summary>
        /// <param name="marche">Marche du bien</param>
        /// <param name="nature">Nature du bien</param>
        /// <param name="concession">Concession souhaitée</param>
        IList<IMarque> GetAllActivePanonceau(IMarche marche, INatureBien nature, Concession concession);
    }
}
