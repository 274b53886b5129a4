namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects
{
    /// <summary>
    /// Pictogrammes affichables dans une zone d'information.
    /// </summary>
    public enum EPicto
    {
        Dematerialise,
        DematClientOuvert,
        AttenteSignature,
        MobileEstActive,
        AccordFinancementNumerique,
        ClientAvecEspaceDepotOuvert
    }
}
