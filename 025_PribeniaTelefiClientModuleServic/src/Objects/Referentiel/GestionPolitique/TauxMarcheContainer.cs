/*
 * Holds the market rate reference objects, keyed by a string code, and is registered as a
 * singleton. Automobile, Loisirs and Moto look up the fixed codes "A", "L" and "M". Each Est test
 * compares its argument with one of those entries through IsEqualsAndNotNull. The string overloads
 * resolve the code with Get first. An IMarche can be turned into its rate through its Code.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(ITauxMarcheContainer))]
    public class TauxMarcheContainer : RefObjectContainerBase<string, double, ITauxMarche>, ITauxMarcheContainer
    {
        public TauxMarcheContainer(RefObjectContainerRefresher refresher, ITauxMarcheDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        public ITauxMarche Automobile
        {
            get { return Get("A"); }
        }

        public ITauxMarche Loisirs
        {
            get { return Get("L"); }
        }

        public ITauxMarche Moto
        {
            get { return Get("M"); }
        }

        public bool EstAutomobile(ITauxMarche TauxMarche)
        {
            // The Automobile lookup runs on each call, so the comparison follows the container's
            // current content.
            return IsEqualsAndNotNull(Automobile, TauxMarche);
        }

        public bool EstAutomobile(string TauxMarcheCode)
        {
            // For example, EstAutomobile("A") resolves Get("A") and compares that object with the
            // Automobile entry.
            return EstAutomobile(Get(TauxMarcheCode));
        }

        public bool EstLoisirs(ITauxMarche TauxMarche)
        {
            return IsEqualsAndNotNull(Loisirs, TauxMarche);
        }

        public bool EstLoisirs(string TauxMarcheCode)
        {
            return EstLoisirs(Get(TauxMarcheCode));
        }

        public bool EstMoto(ITauxMarche TauxMarche)
        {
            return IsEqualsAndNotNull(Moto, TauxMarche);
        }

        public bool EstMoto(string TauxMarcheCode)
        {
            return EstMoto(Get(TauxMarcheCode));
        }

		public ITauxMarche Get(IMarche marche)
		{
			// A null market gives a null rate instead of an exception.
			if(marche == null)
			{
				return null;
			}
			// The market's Code is the lookup key, so it has to match a rate code such as "A".
			return Get(marche.Code);
		}
    }
}
