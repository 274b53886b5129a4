/*
 * Code and label pair for a campaign, with no serialization attributes.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    public class Campagne
    {
        public string Code { get; set; }

        public string Libelle { get; set; }
    }
}
