/*
 * Extension helper that groups the terminal and finalising signature statuses behind a single
 * check.
 */
namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    public static class StatutsSignatureElectroniqueExtensions
    {
        public static bool EstTermineOuEnCoursFinalisation(this StatutsSignatureElectronique statut)
        {
            // True for exactly six values: Termine and the five Termine* steps. Every other status
            // returns false, including any enum value not listed here.
            return statut == StatutsSignatureElectronique.TermineUtilisateur ||
                statut == StatutsSignatureElectronique.TermineGetDocsFromDictao ||
                statut == StatutsSignatureElectronique.TermineCreateEspacesClients ||
                statut == StatutsSignatureElectronique.TermineSendMailConcession ||
                statut == StatutsSignatureElectronique.TermineSendMailQsMeqs ||
                statut == StatutsSignatureElectronique.Termine;
        }
    }
}
