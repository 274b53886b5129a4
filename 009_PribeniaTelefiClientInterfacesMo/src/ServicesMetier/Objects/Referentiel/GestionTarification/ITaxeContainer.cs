using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for taxes, with a lookup driven by a parameter.
    /// </summary>
    public interface ITaxeContainer : IRefObjectContainer<string, double, ITaxe>
    {
        /// <summary>
        /// Retourner la taxe du paramètre en cours
        /// </summary>
        /// <param name="parametre"></param>
        /// <returns></returns>
         [CanBeNull]
         ITaxe Get(IParametre parametre);
    }
}
