/*
 * Lists the sections a document management screen can be opened on; it is the type of the
 * navigation item argument of IGestionDocContext.DemarreGestionDoc.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Objects
{
    public enum GestionDocNavigationItem
    {
        Aucun = 0,
        ControlePiece = 1,
        GestionDoc = 2,
        Accord = 3,
        LectureDoc = 4, 
        NotificationApporteur = 5,
        NotificationClient = 6,
        /// <summary>
        /// None is an alias of Aucun, so both share the value 0 and compare equal; numbering
        /// resumes at 7 after it.
        /// </summary>
        None = Aucun,
        ControleContrat = 7,
        PiecesASaisir = 8,
        ListePapiers = 9,
        ImprimerAccordFinancementSurGestionDocumentaire = 10,
        Archivage = 11,
        AccordFinancement = 12
    }
}
