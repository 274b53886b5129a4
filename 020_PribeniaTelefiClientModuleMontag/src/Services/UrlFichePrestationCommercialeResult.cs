/*
 * A mutable result holding an error flag, an error message and a product sheet URL.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
    public class UrlFichePrestationCommercialeResult: IUrlFichePrestationCommercialeResult
    {
        public bool HasError { get; set; }

        public string MessageError { get; set; }

        public string UrlFicheProduit { get; set; }
    }
}
