/*
 * Models IContratTravail-free civility reference entries and the singleton container that serves
 * them. CiviliteLocal keeps the base reference-object data and exposes Libelle from Text and
 * LibelleCourt from the localized properties. The container is built from the refresher and the
 * ICiviliteDataLoader it is given, and looks up the three fixed codes MME, MLE and MR. Each Est*
 * check comes as an object form and a code form, and the code form resolves the code with Get
 * before delegating to the object form.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	public class CiviliteLocal : RefObjectBase<string, string, ICivilite>, ICivilite
	{
		public CiviliteLocal(string code, string value, string stringCode, long order, bool active)
			: base(code, value, stringCode, order, active)
		{
		}

		public string Libelle { get { return Text; } }

		public string LibelleCourt
		{
			// Reads the value that CiviliteDataLoader declares for LibelleCourt in its
			// localized-property metadata, so this getter depends on that declaration staying in
			// place.
			get { return LocalizedPropertiesContainer.GetLocalizedString(c => c.LibelleCourt); }
		}
	}

	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.All, typeof(ICiviliteContainer))]
	public class CiviliteContainer : RefObjectContainerBase<string, string, ICivilite>, ICiviliteContainer
	{
		public CiviliteContainer(RefObjectContainerRefresher refresher,
			ICiviliteDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		public ICivilite Madame
		{
			get { return Get("MME"); }
		}

		public ICivilite Mademoiselle
		{
			get { return Get("MLE"); }
		}

		public ICivilite Monsieur
		{
			get { return Get("MR"); }
		}

		public bool EstMadame(ICivilite civilite)
		{
			return IsEqualsAndNotNull(Madame, civilite);
		}

		public bool EstMadame(string civiliteCode)
		{
			return EstMadame(Get(civiliteCode));
		}

		public bool EstMademoiselle(ICivilite civilite)
		{
			return IsEqualsAndNotNull(Mademoiselle, civilite);
		}

		public bool EstMademoiselle(string civiliteCode)
		{
			return EstMademoiselle(Get(civiliteCode));
		}

		public bool EstMonsieur(ICivilite civilite)
		{
			return IsEqualsAndNotNull(Monsieur, civilite);
		}

		public bool EstMonsieur(string civiliteCode)
		{
			return EstMonsieur(Get(civiliteCode));
		}
	}
}
