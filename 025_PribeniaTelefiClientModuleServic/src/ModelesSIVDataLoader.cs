using System;
using System.Globalization;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace
	Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
///<summary>
///Modèles associés à l'immatriculation du bien
///</summary>
[InversionOfControlComponent(
	ComponentLifeCycle.Singleton,
	ComponentServiceType.Pubic,
	typeof (IModelesSIVDataLoader)
	)]
public class
ModeleSIVDataLoader : IModelesSIVDataLoader
{
	private readonly IServiceMetierTelefi ServiceMetierTelefi;

	///<summary>
	/// Constructor.
	///</summary>
	///<param name="serviceMetierTelefi"></param>
	public ModeleSIVDataLoader(
		IServiceMetierTelefi serviceMetierTelefi)
	{
		// A null service is rejected here, so every lookup can call it without a check.
		ServiceMetierTelefi =
			serviceMetierTelefi ?? throw new
				ArgumentNullException("serviceMetierTelefi");
	}

	///<summary>
	/// Retourne les modèles SIV correspondants.
	///</summary>
	///<param name="cultureInfo">
	///Culture dans laquelle les données seront chargées.
	///</param>
	///<param name="critere">
	///Contient l'immatriculation du bien.
	///</param>
	public ModelesSIV ReferentielGetSivModele(
		CultureInfo cultureInfo,
		BienRechercheCritere critere)
	{
	   // The culture argument is not passed on; only the criteria reach the service, so results do
	   // not vary by culture.
	   return ServiceMetierTelefi
		   .FindModelesByImmatriculation(critere);
	}

   }
}
