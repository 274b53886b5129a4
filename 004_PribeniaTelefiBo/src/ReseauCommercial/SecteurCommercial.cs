using System.Runtime.Serialization;
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    /// <summary>
    /// Secteur commercial.
    /// </summary>
    [DataContract(Namespace = "")]
    public class SecteurCommercial
    {
    }
}
