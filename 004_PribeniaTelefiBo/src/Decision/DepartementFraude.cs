/*
 * Departement subtype with no added members, serialized under an empty XML namespace.
 */
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Localisation;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract(Namespace = "")]
   public class DepartementFraude : Departement
   {
  
    }
}
