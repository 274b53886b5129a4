/*
 * Code, label and CodeInfe of a campaign description, with no serialization attributes.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    public class DescriptifCampagne
    {
        public string Code { get; set; }

        public string Libelle { get; set; }

        public string CodeInfe { get; set; }
    }
}
