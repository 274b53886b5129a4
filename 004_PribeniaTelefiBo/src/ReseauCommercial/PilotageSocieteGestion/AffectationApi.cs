/*
 * Pairs a network code with a management company code, both settable strings.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion
{
    public class AffectationApi
    {
        public string CodeReseau { get; set; }

        public string CodeSocieteGestion { get; set; }
    }
}
