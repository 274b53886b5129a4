/*
 * Reference object for a reprise engagement type, built on RefObjectBase with a string code and a
 * string value; the constructor passes all five arguments straight to the base.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	public class TypeEngagementRepriseLocal :
	RefObjectBase<string, string, ITypeEngagementReprise>, ITypeEngagementReprise
	{
		public TypeEngagementRepriseLocal(string code, string value, string stringCode, long order, bool active) : base(code, value, stringCode, order, active)
		{
		}

		/// <summary>
		/// Libelle is simply the inherited Text.
		/// </summary>
		public string Libelle
		{
			get
			{
				return this.Text;
			}
		}
	}
}
