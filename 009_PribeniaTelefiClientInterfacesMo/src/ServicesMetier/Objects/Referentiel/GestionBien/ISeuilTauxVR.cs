/*
 * Declares an int-keyed reference object with a numeric Seuil and text Tolerance, Type and Valeur.
 * Its DateCloture is nullable, so it may be unset.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface ISeuilTauxVR : IRefObject<int, int, ISeuilTauxVR>
    {
        DateTime? DateCloture { get; }
        double Seuil { get; }
        string Tolerance { get; }
        string Type { get; }
        string Valeur { get; }
    }
}
