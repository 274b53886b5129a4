/*
 * Declares the container of delivery modes, exposing immediate and normal delivery as named
 * accessors with no Est checks.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface ILivraisonContainer : IRefObjectContainer<string, string, ILivraison>
    {
        ILivraison LivraisonImmediate { get; }
        ILivraison LivraisonNormal { get; }
    }
}
