/*
 * Drives the second tunnel step, where identity documents are supplied for the contractant and,
 * when there is one, the co-contractant. For scrivener tariffs, this step also collects the
 * durable-support questionnaire. Loading marks step 2 in the shared SignatureElectroniqueContext,
 * reads eligibility, deposit state and saved answers from it, creates an auth token, and builds
 * the PC and tablet URLs from that token. Files arrive by drag and drop or through a file dialog,
 * are filtered by extension, turned into PDF bytes and stored through the context. Moving forward
 * rechecks deposits against the context, then validates and saves the questionnaire.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows;

    using Caliburn.PresentationFramework.Actions;

    using Microsoft.Win32;

    using Pribenia.Telefi.Bo.SignatureElectronique;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.ModeTunnel;

    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.IsImplementationOf)]
    public class SEModeTunnelEtape2ViewModel : SEModeTunnelViewModelBase<SEModeTunnelEtape2Model>
    {
        private bool _liasseEstImprimee;

        private string _urlPc;

        private string _urlTablette;

        /// <summary>
        /// Messages shown in the shell notification zone. The upload, navigation and questionnaire
        /// checks share this list, and each clears it or removes one message from it before posting
        /// it again.
        /// </summary>
        private readonly ICollection<string> Erreurs = new List<string>();

        /// <summary>
        /// Lower-case extensions accepted for identity documents. Callers lower-case the file's
        /// extension before the lookup, so scan.PDF matches .pdf.
        /// </summary>
        private readonly List<string> extensionsAutorisees = new List<string>(new[]{".pdf", ".jpeg", ".jpg", ".bmp", ".tif", ".tiff", ".png", ".gif"});

        public SEModeTunnelEtape2ViewModel(
                                        SignatureElectroniqueContext signatureElectroniqueContext,
                                       IReferentielRepository referentielRepository,
                                       IShellViewModel shellViewModel,
                                       ITelefiGeneralRescueProvider generalRescueProvider
                                       ) :
            base(signatureElectroniqueContext, referentielRepository, shellViewModel, generalRescueProvider)
        {
            // Same buttons as step 1: the previous button is hidden here even though
            // PeutPasserAEtapePrecedente returns true.
            BoutonZoneNavigationPrecedentEstVisible = false;
            BoutonZoneNavigationSuivantEstVisible = true;
            BoutonZoneNavigationAbandonnerEstVisible = true;
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region Public properties

        /// <summary>
        /// Address for continuing on a PC, rebuilt by RefreshUrl from configuration and the current
        /// token.
        /// </summary>
        public string UrlPc
        {
            get { return _urlPc; }
            set
            {
                _urlPc = value;
                NotifyOfPropertyChange(() => UrlPc);
            }
        }

        /// <summary>
        /// Upload address for tablets, built from the tablet server and the token, with no third
        /// parameter.
        /// </summary>
        public string UrlTablette
        {
            get { return _urlTablette; }
            set
            {
                _urlTablette = value;
                NotifyOfPropertyChange(() => UrlTablette);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Rejects a drag unless it carries file paths that pass FichierIdentiteValide, that is, a
        /// single file with an allowed extension. Rejection sets Effects to None and marks the
        /// event handled. An accepted drag leaves Effects as the source set them.
        /// </summary>
        public void DragEnter(DragEventArgs e)
        {
            var isIdentiteValide = true;
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
            {
                var fichiers = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                isIdentiteValide = FichierIdentiteValide(fichiers);
            }
            else
            {
                isIdentiteValide = false;
            }

            if (!isIdentiteValide)
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Repeats the DragEnter check on every move, so the cursor keeps showing the drop as
        /// refused while the content is invalid.
        /// </summary>
        public void DragOver(DragEventArgs e)
        {
            var isIdentiteValide = true;
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
            {
                var fichiers = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                isIdentiteValide = FichierIdentiteValide(fichiers);
            }
            else
            {
                isIdentiteValide = false;
            }

            if (!isIdentiteValide)
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Drop target for the co-contractant's document. Validation admits at most one file, so
        /// the first path is the one uploaded.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]

        public void DropCoContractant(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
            {
                var fichiers = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                if (FichierIdentiteValide(fichiers))
                {
                    string filePath = System.IO.Path.GetFullPath(fichiers[0]);

                    UploaderPieceIdentiteCoContractant(filePath);

                    ShellViewModel.GestionZoneNotificationVideErreurs();
                }
            }
        }

        /// <summary>
        /// Same flow as DropCoContractant, but the file is stored as the contractant's identity
        /// document.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]

        public void DropContractant(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
            {
                var fichiers = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                if (FichierIdentiteValide(fichiers))
                {
                    string filePath = System.IO.Path.GetFullPath(fichiers[0]);

                    UploaderPieceIdentiteContractant(filePath);

                    ShellViewModel.GestionZoneNotificationVideErreurs();
                }
            }
        }

        /// <summary>
        /// Opens a file dialog. typeTiers must be exactly "contractant" or "cocontractant"
        /// (case-sensitive). Any other value, a cancelled dialog or a rejected extension uploads
        /// nothing.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]

        public void Parcourir(string typeTiers)
        {
            var dialog = new OpenFileDialog();
            // The filter only narrows what the dialog lists, so the chosen name is still checked
            // against extensionsAutorisees below.
            dialog.Filter = @"Fichiers images et pdf (*.jpeg, *.jpg, *.bmp, *.tif, *.tiff, *.png, *.gif, *.pdf) | *.jpeg; *.jpg; *.bmp; *.tif; *.tiff; *.png; *.gif; *.pdf";
            if (dialog.ShowDialog() == true)
            {
                if (typeTiers == "contractant" && FichierIdentiteValide(dialog.FileName))
                {
                    UploaderPieceIdentiteContractant(System.IO.Path.GetFullPath(dialog.FileName));
                }
                else if (typeTiers == "cocontractant" && FichierIdentiteValide(dialog.FileName))
                {
                    UploaderPieceIdentiteCoContractant(System.IO.Path.GetFullPath(dialog.FileName));
                }
            }
        }

        /// <summary>
        /// Asks the context for a new token derived from the current one, stores it in the model
        /// and rebuilds both URLs. The exception is not caught here, and the finally block stops
        /// the waiting screen even if regeneration throws.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RegenereToken()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                var token = SignatureElectroniqueContext.SignatureElectroniqueRegenereAuthToken(Model.Token);
                Model.Token = token;
                RefreshUrl(Model);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion

        #region Methods

        private string ErreurPdfCorrompu()
        {
            return ReferentielRepository.Erreurs.TEL_119.Libelle;
        }

        /// <summary>
        /// Accepts a drop only when it holds at most one path and that path's lower-cased extension
        /// is in extensionsAutorisees. For example, two files return false at once, while a single
        /// file scan.JPG returns true.
        /// </summary>
        private bool FichierIdentiteValide(string[] fichiers)
        {
            var result = true;

            if (fichiers.Length > 1)
            {
                result = false;
            }
            else
            {
                foreach (string fichier in fichiers)
                {
                    if (!extensionsAutorisees.Contains(System.IO.Path.GetExtension(fichier).ToLowerInvariant()))
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Single-path variant used by Parcourir, with the same lower-cased extension rule. A name
        /// without an extension gives an empty extension and so returns false.
        /// </summary>
        private bool FichierIdentiteValide(string fichier)
        {
            if (!extensionsAutorisees.Contains(System.IO.Path.GetExtension(fichier).ToLowerInvariant()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the TEL_118 message for the co-contractant by placing their name in the label's
        /// first placeholder. The extra empty argument fills a second placeholder if the label has
        /// one. The result is used only to find and remove that exact text from Erreurs.
        /// </summary>
        private string FormatErreurPieceCoEmprunteur()
        {
            return string.Format(ReferentielRepository.Erreurs.TEL_118.Libelle, GetTarifTiersNom(SignatureElectroniqueContext.TarifEnCours.TarifBO.CoContractant.Tiers), "");
        }

        /// <summary>
        /// Same as FormatErreurPieceCoEmprunteur, but with the contractant's name.
        /// </summary>
        private string FormatErreurPieceEmprunteur()
        {
            return string.Format(ReferentielRepository.Erreurs.TEL_118.Libelle, GetTarifTiersNom(SignatureElectroniqueContext.TarifEnCours.TarifBO.Contractant.Tiers), "");
        }

        /// <summary>
        /// Label under each drop zone. A count of 1 gives the singular sentence and 3 gives "3
        /// documents ont été déposés". A count of 0 or less falls back to the generic sentence used
        /// at load.
        /// </summary>
        private string FormatTexteFichiersTelecharges(int nombreFichiers)
        {
            if (nombreFichiers > 0)
            {
                if (nombreFichiers == 1)
                {
                    return "1 document a été déposé";
                }
                else
                {
                    return $"{nombreFichiers} documents ont été déposés";
                }
            }

            return "Un ou plusieurs documents ont été déposés";
        }

        /// <summary>
        /// Marks step 2 in the shared context and fills the model from it. A fresh auth token is
        /// created on every load, and RefreshUrl needs that token to build both addresses.
        /// </summary>
        protected override SEModeTunnelEtape2Model GetInitialModel()
        {
            SignatureElectroniqueContext.EtapeCourante = 2;

            ShellViewModel.EcranAttenteDemarrer();

            var personalisation = SignatureElectroniqueContext.GetPersonnalisationSupportDurable();

            var result = new SEModeTunnelEtape2Model
            {
                ContractantEligible = SignatureElectroniqueContext.ContractantEligible(),
                CoContractantEligible = SignatureElectroniqueContext.CoContractantEligible(),
                AcoContractant = SignatureElectroniqueContext.AcoContractant(),

                Token = SignatureElectroniqueContext.SignatureElectroniqueCreateAuthToken(),

                EmprunteurPieceDeposee = SignatureElectroniqueContext.PieceIdentiteEmprunteurDeposee()
            };

            // Without a co-contractant, the co-contractant's deposit counts as done, so only the
            // contractant's deposit matters for navigation.
            result.CoEmprunteurPieceDeposee = SignatureElectroniqueContext.AcoContractant() ? SignatureElectroniqueContext.PieceIdentiteCoEmprunteurDeposee() : true;

            // Counters start at zero on each load, so the drop zones show the generic text even
            // when the context already reports deposited documents.
            result.NombreFichiersTelechargesCoContractant = 0;
            result.NombreFichiersTelechargesContractant = 0;
            result.TexteFichierContractant = FormatTexteFichiersTelecharges(0);
            result.TexteFichierCoContractant = FormatTexteFichiersTelecharges(0);
            result.ChiffreAffaireAvecEtablissementFinancier = personalisation.ChiffreAffaireAvecEtablissementFinancier;
            result.LiensCapitalistiqueAvecEtablissementFinancier = personalisation.LiensCapitalistiquesAvecEtablissementFinancier;
            // A name is kept only when its answer is true; a false or unanswered (null) answer
            // gives null. For example, ChiffreAffaire true with a saved name keeps the name, while
            // false drops it.
            result.NomEtablissementAvecChiffreAffaire = personalisation.ChiffreAffaireAvecEtablissementFinancier == true ? personalisation.NomEtablissementFinancierAvecChiffreAffaire : null;
            result.NomEtablissementAvecLienCapitalistique = personalisation.LiensCapitalistiquesAvecEtablissementFinancier == true ? personalisation.NomEtablissementFinancierAvecLienCapitalistique : null;
            // A missing TarifBO is treated as not scrivener.
            result.EstScrivener=SignatureElectroniqueContext.TarifEnCours.TarifBO!=null?SignatureElectroniqueContext.TarifEnCours.TarifBO.IsScrivener:false;
            RefreshUrl(result);
            ShellViewModel.EcranAttenteArreter();
            return result;
        }

        /// <summary>
        /// Display name for a tiers: "Nom Prenom" for a TiersParticulier. Any other tiers is cast
        /// to TiersEntreprise and its RaisonSociale is used.
        /// </summary>
        private string GetTarifTiersNom(TiersBase tiers)
        {
            string nom;
            if (tiers is TiersParticulier)
            {
                TiersParticulier particulier = (TiersParticulier)tiers;
                nom = particulier.Nom + " " + particulier.Prenom;
            }
            else
            {
                nom = ((TiersEntreprise)tiers).RaisonSociale;
            }
            return nom;
        }

        /// <summary>
        /// Going back from step 2 is always allowed.
        /// </summary>
        protected override bool PeutPasserAEtapePrecedente()
        {
            return true;
        }

        /// <summary>
        /// Re-reads both deposit flags from the context instead of trusting the model, posts a
        /// message if a deposit is missing, then combines the results. Because &amp;&amp;
        /// short-circuits, CheckSupportDurable runs, and may save answers, only when both deposits
        /// are present. Example: the contractant has deposited but an existing co-contractant has
        /// not. The message is shown and false is returned without touching the questionnaire.
        /// </summary>
        protected override bool PeutPasserAEtapeSuivante()
        {
            ShellViewModel.EcranAttenteDemarrer();
            ShellViewModel.GestionZoneNotificationVideErreurs();
            Model.EmprunteurPieceDeposee = SignatureElectroniqueContext.PieceIdentiteEmprunteurDeposee();
            Model.CoEmprunteurPieceDeposee = SignatureElectroniqueContext.AcoContractant() ? SignatureElectroniqueContext.PieceIdentiteCoEmprunteurDeposee() : true;

            if (!Model.EmprunteurPieceDeposee || (Model.AcoContractant && !Model.CoEmprunteurPieceDeposee))
            {
                Erreurs.Clear();
                Erreurs.Add($"Merci de déposer les pièces d'identité avant de passer à l'étape suivante.");
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
            }

            ShellViewModel.EcranAttenteArreter();
            return Model.EmprunteurPieceDeposee && Model.CoEmprunteurPieceDeposee && CheckSupportDurable();
        }

        /// <summary>
        /// Non-scrivener tariffs skip the questionnaire and return true without saving anything.
        /// For scrivener tariffs, both yes/no answers must be given and each yes needs a non-empty
        /// institution name. Example: LiensCapitalistique true with an empty name fails with the
        /// form message, while both answers false pass and are saved.
        /// </summary>
        private bool CheckSupportDurable()
        {
            // Clears the deposit-check message. This method is only reached when both deposits are
            // present, so a missing-deposit message is never cleared here.
            Erreurs.Clear();

            if (!SignatureElectroniqueContext.TarifEnCours.TarifBO.IsScrivener)
            {
                return true;
            }

            if (!Model.LiensCapitalistiqueAvecEtablissementFinancier.HasValue || !Model.ChiffreAffaireAvecEtablissementFinancier.HasValue
                || (Model.LiensCapitalistiqueAvecEtablissementFinancier.Value && string.IsNullOrEmpty(Model.NomEtablissementAvecLienCapitalistique))
                || (Model.ChiffreAffaireAvecEtablissementFinancier.Value && string.IsNullOrEmpty(Model.NomEtablissementAvecChiffreAffaire)))
            {
                Erreurs.Add($"Merci de remplir tous les champs du formulaire.");
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
                return false;
            }

            EnregistrerReponseSupportDurable();
            return true;
        }

        /// <summary>
        /// Copies the four answers into a new ReponsesSupportDurable and gives it to the context
        /// twice. The first call goes through SetPersonnalisationSupportDurable, the setter
        /// matching the getter that GetInitialModel reads. The second goes through
        /// EnregistrerSupportDurable.
        /// </summary>
        private void EnregistrerReponseSupportDurable()
        {
            var personalisation=new ReponsesSupportDurable();
            personalisation.ChiffreAffaireAvecEtablissementFinancier = Model.ChiffreAffaireAvecEtablissementFinancier;
            personalisation.LiensCapitalistiquesAvecEtablissementFinancier = Model.LiensCapitalistiqueAvecEtablissementFinancier;
            personalisation.NomEtablissementFinancierAvecChiffreAffaire = Model.NomEtablissementAvecChiffreAffaire;
            personalisation.NomEtablissementFinancierAvecLienCapitalistique = Model.NomEtablissementAvecLienCapitalistique;
            SignatureElectroniqueContext.SetPersonnalisationSupportDurable(personalisation);
            SignatureElectroniqueContext.EnregistrerSupportDurable(personalisation);
        }

        /// <summary>
        /// Fills the configured format strings. The PC address takes server, token and the Pc
        /// setting as placeholders 0 to 2, and the tablet address takes server and token. Both must
        /// be rebuilt whenever the token changes.
        /// </summary>
        private void RefreshUrl(SEModeTunnelEtape2Model model)
        {
            UrlPc = string.Format(SignatureElectroniqueConfigurationSection.Instance.UrlApplicationSignatureElectronique, SignatureElectroniqueConfigurationSection.Instance.ServeurPc, model.Token, SignatureElectroniqueConfigurationSection.Instance.Pc);
            UrlTablette = string.Format(SignatureElectroniqueConfigurationSection.Instance.UrlUploadModeTunnel, SignatureElectroniqueConfigurationSection.Instance.ServeurTablette, model.Token);
        }

        /// <summary>
        /// Stores a co-contractant identity document. A .pdf file is sent as raw bytes, and any
        /// other accepted image is first converted to PDF by FileConverter. Once the context has
        /// stored it, the model is marked deposited, the counter and label advance, the TEL_118
        /// message for this party is removed from Erreurs, and the remaining messages are posted
        /// again. Exceptions propagate to the caller, and the finally block stops the waiting
        /// screen either way.
        /// </summary>
        private void UploaderPieceIdentiteCoContractant(string filePath)
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                byte[] content;
                if (System.IO.Path.GetExtension(filePath) == ".pdf")
                {
                    content = File.ReadAllBytes(filePath);
                }
                else
                {
                    content = FileConverter.ConvertFromImageFileToPdf(filePath);
                }

                SignatureElectroniqueContext.EnregistrerPieceIdentiteCoContractant(content);

                Model.CoEmprunteurPieceDeposee = true;
                Model.NombreFichiersTelechargesCoContractant++;
                Model.TexteFichierCoContractant = FormatTexteFichiersTelecharges(Model.NombreFichiersTelechargesCoContractant);
                Erreurs.Remove(FormatErreurPieceCoEmprunteur());
                ShellViewModel.GestionZoneNotificationVideErreurs();
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
                ShellViewModel.EcranAttenteArreter();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Same steps as the co-contractant upload, but it writes the contractant's document, flag,
        /// counter, label and TEL_118 message instead.
        /// </summary>
        private void UploaderPieceIdentiteContractant(string filePath)
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                byte[] content;
                if (System.IO.Path.GetExtension(filePath) == ".pdf")
                {
                    content = File.ReadAllBytes(filePath);
                }
                else
                {
                    content = FileConverter.ConvertFromImageFileToPdf(filePath);
                }

                SignatureElectroniqueContext.EnregistrerPieceIdentiteContractant(content);

                Model.EmprunteurPieceDeposee = true;
                Model.NombreFichiersTelechargesContractant++;
                Model.TexteFichierContractant = FormatTexteFichiersTelecharges(Model.NombreFichiersTelechargesContractant);
                Erreurs.Remove(FormatErreurPieceEmprunteur());
                ShellViewModel.GestionZoneNotificationVideErreurs();
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
                ShellViewModel.EcranAttenteArreter();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion
    }
}
