using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Container for campaigns with named entries for dealer, PeldaDex dealer, asset and direct.
    /// </summary>
    public interface ICampagneContainer : IRefObjectContainer<string, string, ICampagne>
    {
        ICampagne Apporteur { get; }
        ICampagne ApporteurPeldaDex { get; }
        ICampagne Bien { get; }
        ICampagne Direct { get; }
        /// <summary>
        /// Dealer and PeldaDex dealer are separate entries and a check on one does not match the
        /// other.
        /// </summary>
        bool EstApporteur(ICampagne campagne);
        bool EstApporteur(string campagneCode);
        bool EstApporteurPeldaDex(ICampagne campagne);
        bool EstApporteurPeldaDex(string campagneCode);
        bool EstBien(ICampagne campagne);
        bool EstBien(string campagneCode);
        bool EstDirect(ICampagne campagne);
        bool EstDirect(string campagneCode);
    }
}
