/*
 * Represents one alert raised on a tarification, with its creation and update audit fields. Its
 * TarificationAlerteType supplies both the kind of value the alert carries and a format template,
 * which ToTexteAAfficher fills to build the display text.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{

	/// <summary>
	/// IsReference = true makes the serializer keep object identity, so an alert reached through
	/// several paths is written once and then referenced.
	/// </summary>
	[DataContract(Namespace = "", IsReference = true)]
	[DebuggerDisplay("TarificationAlerte[IdAlerte={IdAlerte} / Type={Type} / Active={Active} / TextValue={TextValue} / DateValue={DateValue} / NumericValue={NumericValue} / CodeLoginCreate={CodeLoginCreate} / DateCreation={DateCreation} / CodeLoginModif={CodeLoginModif} / DateMaj={DateMaj}]")]
	public class TarificationAlerte
	{

		#region Propriétés

		[DataMember]
		public virtual Boolean Active { get; set; }

		[DataMember]
		public String CodeLoginCreate { get; set; }

		[DataMember]
		public String CodeLoginModif { get; set; }

		[DataMember]
		public DateTime DateCreation { get; set; }

		[DataMember]
		public DateTime? DateMaj { get; set; }

		[DataMember]
		public virtual String IdAlerte { get; set; }

		[DataMember]
		public virtual Double? NumericValue { get; set; }

		[DataMember]
		public virtual Int64 IdTarification { get; set; }

		[DataMember]
		public virtual String TextValue { get; set; }

		[DataMember]
		public virtual DateTime? DateValue { get; set; }

		[DataMember]
		public virtual TarificationAlerteType Type { get; set; }

		#endregion

		#region Public methods

		/// <summary>
		/// Uses Type.Texte as a composite format string, filling {0} with the value that matches
		/// the alert kind; for example, the template "Valid: {0}" on a Flag alert with Active true
		/// gives "Valid: Oui".
		/// </summary>
		public String ToTexteAAfficher()
		{
			if (Type.Type == EAlerteType.Texte && !string.IsNullOrEmpty(Type.Texte))
			{
				return string.Format(Type.Texte, TextValue);
			}
			else if (Type.Type == EAlerteType.Flag && !string.IsNullOrEmpty(Type.Texte))
			{
				return string.Format(Type.Texte, Active ? "Oui" : "Non");
			}
			else
			{
				// A Date alert with no date returns an empty string instead of formatting a null.
				if (Type.Type == EAlerteType.Date)
				{
					if (DateValue != null)
					{
						return string.Format(Type.Texte, DateValue);
					}
					else
					{
						return string.Empty;
					}
				}
				// Any other alert kind, or a Texte or Flag alert whose template is empty, gives an
				// empty string.
				return string.Empty;
			}
		}

		#endregion
	}
}
