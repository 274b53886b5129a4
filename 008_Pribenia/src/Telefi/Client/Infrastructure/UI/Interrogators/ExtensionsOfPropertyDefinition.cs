using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Interrogators
{
	/// <summary>
	/// Attache une règle de validation à la définition d'une propriété de modèle et rend la définition,
	/// pour l'écrire à la suite de ModelBase.Property.
	/// </summary>
	public static class ExtensionsOfPropertyDefinition
	{
		/// <summary>
		/// La propriété ne doit pas être vide (<see cref="NotBlank"/>) ; {0} du message reçoit son nom.
		/// </summary>
		public static IPropertyDefinition<string> MustNotBeBlank(this IPropertyDefinition<string> definition, string message)
		{
			definition.AddMetadata(new NotBlank(message));
			return definition;
		}

		/// <summary>
		/// La propriété ne doit pas valoir false (<see cref="NotFalse"/>) ; {0} du message reçoit son nom.
		/// </summary>
		public static IPropertyDefinition<bool> MustNotBeFalse(this IPropertyDefinition<bool> definition, string message)
		{
			definition.AddMetadata(new NotFalse(message));
			return definition;
		}
	}
}
