/*
 * Declares the network container. It names default networks for the automobile, leisure and moto
 * markets, plus ReseauPRS, which can be tested by object or by code string.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IReseauContainer : IRefObjectContainer<string, string, IReseau>
    {
        IReseau ReseauParDefautAuto { get; }
        IReseau ReseauParDefautLosir { get; }
        IReseau ReseauParDefautMoto { get; }
        IReseau ReseauPRS { get; }
        bool EstPRS(IReseau reseau);
        bool EstPRS(string codeReseau);
    }
}
