/*
 * A reference object for a commercial brand. Its main label is the base Text, while the mail and
 * offer labels are read from the base's localized property container by a property selector.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	public class MarqueCommercialeLocal : RefObjectBase<string, string, IMarqueCommerciale>, IMarqueCommerciale
	{
		public MarqueCommercialeLocal(string code,
									  string value,
									  string stringCode,
									  long order,
									  bool active)
			: base(code, value, stringCode, order, active)
		{
		}

		public string Libelle
		{
			get { return Text; }
		}

		public string LibelleCourrier
		{
			// The localized value is chosen by the container.
			get { return LocalizedPropertiesContainer.GetLocalizedString(c => c.LibelleCourrier); }
		}

		public string LibelleOffre
		{
			get { return LocalizedPropertiesContainer.GetLocalizedString(c => c.LibelleOffre); }
		}
	}
}
