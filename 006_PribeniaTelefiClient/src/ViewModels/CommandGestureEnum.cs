/*
 * Names the keyboard shortcuts handled by command gestures, numbered from 1.
 */
namespace Pribenia.Telefi.Client.ViewModels
{
    /// <summary>
    /// Définit les différents raccourcis clavier gérés par les CommandeGestures
    /// </summary>
    public enum CommandGestureEnum
    {
        /// <summary>
        /// No member has value 0, so an uninitialized field of this type matches none of the names.
        /// </summary>
        PasseDeconnecter = 1,
        PasseConnecter = 2,
        RepertoireExecutable = 3,
        RepertoireData = 4,
        OuvreEcranSuivant = 5,
        OuvreEcranPrecedent = 6,
        ForceGarbageCollection = 7,
        DemandeAvecPreSaisieAutomatique = 8,
        ToggleModeDiagnosticLenteur = 9,
        ToggleAffichageListePrestations = 10,
        ToggleAfficheListePaliers = 11,
        ToggleTraceAppelServiceMetier = 12,
    }
}
