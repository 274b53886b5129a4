namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    /// <summary>
    /// État requis d'une pièce justificative (ou d'un groupe de pièces) tel que le reflète son bouton de statut.
    /// </summary>
    public enum DemandeDocumentPieceRequisEtat
    {
        /// <summary>Rien à signaler : la pièce est en attente.</summary>
        RAS,

        /// <summary>La pièce est conforme ou abandonnée (toutes les pièces du groupe le sont).</summary>
        OK,

        /// <summary>La pièce a un autre statut que l'attente, la conformité ou l'abandon.</summary>
        KO,

        /// <summary>Groupe dont au moins une pièce n'est pas OK.</summary>
        NA
    }
}
