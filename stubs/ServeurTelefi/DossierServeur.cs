// Stand-in for the Telefi business server: one financing file saved by a client during the run, with what was recorded on it.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using Pribenia.Telefi.Bo.Decision;
    using Pribenia.Telefi.Bo.Dematerialisation;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;

    public class DossierServeur
    {
        public Tarif Tarif { get; set; }

        public string LoginCreation { get; set; }

        public string CodeConcession { get; set; }

        public string CodeAgence { get; set; }

        public string CodeService { get; set; }

        public string Gestionnaire { get; set; }

        public DateTime DateCreation { get; set; }

        public DateTime DateDernierMouvement { get; set; }

        public bool EnCoursDeModif { get; set; }

        public string CommentaireAgence { get; set; }

        public string Iban { get; set; }

        public string CodeBic { get; set; }

        public List<BoDecision> Decisions { get; } = new List<BoDecision>();

        public List<Enquete> Enquetes { get; } = new List<Enquete>();

        public List<Note> Notes { get; } = new List<Note>();

        public List<EvenementHisto> Evenements { get; } = new List<EvenementHisto>();

        public List<StatutHisto> Statuts { get; } = new List<StatutHisto>();

        public List<Mandat> Mandats { get; } = new List<Mandat>();

        public List<GestionDocPieceAttendue> PiecesAttendues { get; } = new List<GestionDocPieceAttendue>();

        /// <summary>Beneficial owners of the file: proposed (data file), then each validation sent by a client.</summary>
        public List<BeneficiaireEffectif> BeneficiairesEffectifs { get; set; } = new List<BeneficiaireEffectif>();

        /// <summary>The scoring recommendation of the file (data file, or computed at the first synthesis).</summary>
        public LecturePrecoComplete Preconisation { get; set; }

        /// <summary>What the back office already knows of each party (anteriority), by role; empty for a new party.</summary>
        public List<ModeCreation> AnterioriteContractant { get; set; } = new List<ModeCreation>();

        public List<ModeCreation> AnterioriteCoContractant { get; set; } = new List<ModeCreation>();

        public List<ModeCreation> AnterioriteCaution { get; set; } = new List<ModeCreation>();

        /// <summary>Electronic-signature and document steps recorded on the file (name and date).</summary>
        public List<KeyValuePair<string, DateTime>> EtapesSignature { get; } = new List<KeyValuePair<string, DateTime>>();

        /// <summary>Electronic signature under way (InitialiserSignatureElectronique), its path and what was recorded for it.</summary>
        public string SignatureElectronique { get; set; }

        public Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum? ParcoursSignature { get; set; }

        public Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable SupportDurable { get; set; }

        /// <summary>Identity documents received, by party code.</summary>
        public Dictionary<int, byte[]> PiecesIdentite { get; } = new Dictionary<int, byte[]>();

        public bool PieceIdentiteDebloquee { get; set; }

        public bool SignatureTerminee { get; set; }

        public DateTime? DateExpedition { get; set; }

        public List<EmailNotificationApporteur> Notifications { get; } = new List<EmailNotificationApporteur>();

        public List<string> MotifsRejetArchivage { get; } = new List<string>();

        /// <summary>Mails the client asked the server to send for this file (kept, not sent).</summary>
        public List<Pribenia.Telefi.Bo.Messagerie.Email> EnvoisMail { get; } = new List<Pribenia.Telefi.Bo.Messagerie.Email>();
    }
}
