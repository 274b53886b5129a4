/*
 * Describes one civility entry that carries two labels, a full Libelle and a LibelleCourt, plus
 * localizable data.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation de Civilité.
    /// </summary>
    public interface ICivilite : IRefObject<string, string, ICivilite>, IRegisterLocalizedData<ICivilite>
    {
        string Libelle { get; }

        string LibelleCourt { get; }
    }
}
