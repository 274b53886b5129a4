using Pribenia.Tortetec.Technique.Configuration;

namespace Pribenia.Tortetec.Technique.Common
{
	/// <summary>
	/// Cette interface exige un provideritem, càd un element de la section Provider du config
	/// </summary>
	public interface IProvider
	{
		/// <summary>
		/// Set once with the configuration element before any other member is used; the providers
		/// throw ApplicationException when it is missing.
		/// </summary>
		ProviderElement ProviderItem
		{
			set;
		}

		string[] NestedConnectionAttributes
		{
			get;
		}		
	}
}
