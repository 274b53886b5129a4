/*
 * Lists the shell layouts a displayed screen can ask for. Standard comes first, so it has the
 * value zero and is what an unset field of this type holds.
 */
namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Disposition du shell demandée par l'écran affiché.
    /// </summary>
    public enum TelefiCanvasViewModelType
    {
        Standard,
        Accueil,
        AccueilVM,
        Central,
        DecisionDetailAnteriorite,
        Etape,
        Fenetre,
        Full,
        GestionAccord,
        GestionPortefeuille,
        HistoriqueProposition,
        Navigation,
        NoMenu,
        Page,
        PanneauListe,
        QuestionDialog,
        Square,
        Wizard,
        Workflow,
        Zone4
    }
}
