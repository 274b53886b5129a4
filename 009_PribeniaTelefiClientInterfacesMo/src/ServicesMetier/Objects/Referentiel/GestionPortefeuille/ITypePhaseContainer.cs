/*
 * Declares the container of phase types, with int type arguments, exposing three named phases,
 * EnCours, EnEtude and TransfereeEkip, each paired with checks that accept either the phase object
 * or its int value.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    public interface ITypePhaseContainer : IRefObjectContainer<int, int, ITypePhase>
    {
        ITypePhase EnCours { get; }
        ITypePhase EnEtude { get; }
        ITypePhase TransfereeEkip { get; }
        bool EstEnCours(ITypePhase typePhase);
        bool EstEnCours(int typePhase);
        bool EstEnEtude(ITypePhase typePhase);
        bool EstEnEtude(int typePhase);
        bool EstTransfereeEkip(ITypePhase typePhase);
        bool EstTransfereeEkip(int typePhase);
    }
}
