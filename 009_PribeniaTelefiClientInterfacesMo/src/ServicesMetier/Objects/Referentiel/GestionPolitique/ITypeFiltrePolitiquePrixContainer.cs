/*
 * Declares a container of price-policy filter types that exposes three named entries, Promo,
 * Standard and Toutes, and a pair of Est checks for each one, taking either the entry itself or
 * its string code.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ITypeFiltrePolitiquePrixContainer : IRefObjectContainer<string, string, ITypeFiltrePolitiquePrix>
    {
        ITypeFiltrePolitiquePrix Promo { get; }

        ITypeFiltrePolitiquePrix Standard { get; }
        ITypeFiltrePolitiquePrix Toutes { get; }
        bool EstPromo(ITypeFiltrePolitiquePrix typeFiltrePolitiquePrix);
        bool EstPromo(string typeFiltrePolitiquePrixCode);
        bool EstStandard(ITypeFiltrePolitiquePrix typeFiltrePolitiquePrix);
        bool EstStandard(string typeFiltrePolitiquePrixCode);
        bool EstToutes(ITypeFiltrePolitiquePrix typeFiltrePolitiquePrix);
        bool EstToutes(string typeFiltrePolitiquePrixCode);
    }
}
