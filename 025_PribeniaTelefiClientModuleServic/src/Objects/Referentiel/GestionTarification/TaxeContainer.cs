/*
 * Holds the tax reference objects, with a numeric rate as their value, loaded through
 * ITaxeDataLoader. It also resolves a tax from a parameter whose value is a tax code.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(ITaxeContainer))]
    public class TaxeContainer :
        RefObjectContainerBase<string, double, ITaxe>,
        ITaxeContainer
    {
        public TaxeContainer(
            RefObjectContainerRefresher refresher,
            ITaxeDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Returns null for a null parameter or for a code the container does not hold; otherwise
        /// returns the matching tax.
        /// </summary>
        public ITaxe Get(IParametre parametre)
        {
            if (parametre == null)
            {
                return null;
            }

            // A parameter with no value falls back to the empty string, which then goes through
            // the same ContainsCode test.
            var txt = parametre.GetValueOrDefault(string.Empty);
            // Checking ContainsCode first makes an unknown code return null here rather than going
            // through the base Get.
            if (!ContainsCode(txt))
            {
                return null;
            }

            return Get(txt);
        }
    }
}
