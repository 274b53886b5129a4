/*
 * Plain weather data holder with temperature, country, city, weather type and image path. It
 * raises no change notifications, so bound views won't pick up later property changes.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Gadgets.Models
{
	public class MeteoModel
	{
		private decimal _Degres;
		private string _Pays = string.Empty;
		/// <summary>
		/// Unlike the other string fields, SourceImg starts as null.
		/// </summary>
		private string _SourceImg;
		private string _TypeMeteo = string.Empty;
		private string _Ville = string.Empty;

		public decimal Degres
		{
			get { return _Degres; }
			set { _Degres = value; }
		}

		public string Pays
		{
			get { return _Pays; }
			set { _Pays = value; }
		}

		public string SourceImg
		{
			get { return _SourceImg; }
			set { _SourceImg = value; }
		}

		public string TypeMeteo
		{
			get { return _TypeMeteo; }
			set { _TypeMeteo = value; }
		}

		public string Ville
		{
			get { return _Ville; }
			set { _Ville = value; }
		}
	}
}
