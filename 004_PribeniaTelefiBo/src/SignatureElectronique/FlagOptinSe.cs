/*
 * Plain holder of three opt-in booleans, not marked as a data contract.
 */
namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    public class FlagOptinSe{
        public bool Aoptin { get; set; }
        public bool OptinInfoNominative { get; set; }
        public bool OptinInfoProtege { get; set; }
    }
}
