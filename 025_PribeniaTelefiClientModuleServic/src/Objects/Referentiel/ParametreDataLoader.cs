/*
 * Loads application parameters from the business service for a culture and adapts each one into a
 * ParametreLocal keyed by its code. While loading, it makes sure a TX_VRAPPORTEUR entry is
 * present, adding a local default when the server omits it, and it can trace the full received
 * list. Each item's value is then taken from its text or from its amount.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	/// <summary>
	/// Provide the list of <see cref="IParametre"/> by <see cref="Parametre"/>.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(Interfaces.Modules.ServicesMetier.Objects.Referentiel.IParametreDataLoader))]
	public class ParametreDataLoader : RefObjectDataLoaderAdapter<string, string, IParametre, Parametre>, IParametreDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		public ParametreDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(p => p.Libelle)
		{
			ServiceMetierTelefi = serviceMetierTelefi ?? throw new ArgumentNullException(nameof(serviceMetierTelefi));
		}

		/// <summary>
		/// Load the parameters from the server.
		/// </summary>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		protected override IEnumerable<Parametre> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			var parametres = ServiceMetierTelefi.ReferentielGetAllParametre(cultureInfo);

			// The match ignores case, so a server entry spelled with any casing of TX_VRAPPORTEUR
			// stops the local default from being added.
			if (!parametres.Exists(p => string.Equals(p.CodeParametre, "TX_VRAPPORTEUR", StringComparison.InvariantCultureIgnoreCase)))
			{
				// The default entry has amount 7.0 with no text and no date; because ValeurTXT is
				// null, CreateRefObject turns it into the formatted amount.
				var parametreTXApporteurPourVR = new Parametre
				{
					CodeParametre = "TX_VRAPPORTEUR",
					Libelle = "Plafond supplémentaire accordé en Apporteur pour la saisie de la VR",
					ValeurMNT = 7.0M,
					ValeurTXT = null,
					DateValeur = null
				};
				parametres.Add(parametreTXApporteurPourVR);
			}
			else if(Logger.IsWarnEnabled)
				Logger.Warn(m => m("Le paramétre 'TX_VRAPPORTEUR' semble être retourné par le serveur et donc le HACK de la classe ParametreDataLoader n'est plus nécessaire!!!! Pensez à supprimer ce code ;)"));

			// The listing is built only when trace logging is enabled, so the string work is
			// skipped otherwise.
			if (Logger.IsTraceEnabled)
			{
				var sb = new StringBuilder("Listing des parametres reçus:");
				sb.AppendLine().AppendFormat("\t- Count: '{0}'", parametres.Count);
				// foreach donnée disponible.
				sb.AppendLine().Append("\tDétails:");
				foreach (var data in parametres)
				{
					// Null amounts and dates print as <null>; an empty ValeurTXT also prints as
					// <null>, exactly like a null one.
					sb.AppendLine().AppendFormat("\t\t- CodeParametre: '{0}'", data.CodeParametre)
						.AppendLine().AppendFormat("\t\t\t- Libelle: '{0}'", data.Libelle)
						.AppendLine().AppendFormat("\t\t\t- ValeurMNT: '{0}'", data.ValeurMNT.HasValue ? data.ValeurMNT.Value.ToString() : "<null>")
						.AppendLine().AppendFormat("\t\t\t- ValeurTXT: '{0}'", !string.IsNullOrEmpty(data.ValeurTXT) ? data.ValeurTXT : "<null>")
						.AppendLine().AppendFormat("\t\t\t- DateValeur : '{0}'", data.DateValeur.HasValue ? data.DateValeur.Value.ToString() : "<null>");
				}

				Logger.Trace(sb.ToString());
			}

			return parametres;
		}

		/// <summary>
		/// Create a new <see cref="IParametre"/>.
		/// </summary>
		/// <param name="dataToAdapt"></param>
		/// <param name="indexOfDataToAdapt"></param>
		/// <returns></returns>
		protected override IParametre CreateRefObject(Parametre dataToAdapt, int indexOfDataToAdapt)
		{
			// Precedence is a non-empty ValeurTXT, then the amount formatted in the client's
			// current culture, then an empty string. For the default entry, 7.0M becomes "7,0"
			// under a French culture and "7.0" under the invariant culture.
			string value = string.Empty;

			if (!string.IsNullOrEmpty(dataToAdapt.ValeurTXT))
			{
				value = dataToAdapt.ValeurTXT;
			}
			else if (dataToAdapt.ValeurMNT.HasValue)
			{
				value = dataToAdapt.ValeurMNT.Value.ToString(Client.Infrastructure.Globalization.CultureInfoManager.CurrentCultureInfo);
			}


			// The parameter code serves as both code and string code, the position becomes the
			// order, the item is always active, and DateValeur is passed on unchanged.
			return new ParametreLocal(dataToAdapt.CodeParametre, value, dataToAdapt.CodeParametre, indexOfDataToAdapt, true, dataToAdapt.DateValeur);
		}
	}
}
