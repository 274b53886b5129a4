/*
 * Copies messaging business objects into bindable email models for the UI. ToEmailModel creates a
 * model of the requested type and passes it to Rafraichis. Rafraichis overwrites the shared email
 * fields from the source, then runs an optional callback so a derived model type can fill its own
 * fields. The private address mapper converts each recipient and the sender.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
using Pribenia.Telefi.Bo.Messagerie;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
    public static class ExtensionsOfEmail
    {
        public static void Rafraichis<TEMailModel>(
            this TEMailModel emailModel
            , EmailBase emailBase
            , System.Action<TEMailModel, EmailBase> completeEmailModel = null
            )
            where TEMailModel : EmailModel
            , new()
        {

            // If either argument is null, the model is left untouched and no exception is raised.
            if ((emailModel == null) || (emailBase == null))
            {
                return;
            }

            emailModel.Id = emailBase.Id;
            emailModel.Destinataires = emailBase.Destinataires.ToBindableCollection(ToEmailAdresseModel);
            // Each flag is true only when its list has entries, so a view can hide empty copy
            // lines without checking the collection.
            emailModel.ADestinatairesCopie = !emailBase.DestinatairesCopie.IsNullOrEmpty();
            emailModel.DestinatairesCopie = emailBase.DestinatairesCopie.ToBindableCollection(ToEmailAdresseModel);
            emailModel.ADestinatairesCopieCache = !emailBase.DestinatairesCopieCache.IsNullOrEmpty();
            emailModel.DestinatairesCopieCache = emailBase.DestinatairesCopieCache.ToBindableCollection(ToEmailAdresseModel);
            emailModel.EmailTypeCode = emailBase.EmailTypeCode;
            emailModel.EnvoiDate = emailBase.EnvoiDate;
            // The mapper returns null for a missing sender, so an empty address model is used
            // instead and Expediteur is never null.
            emailModel.Expediteur = emailBase.Expediteur.ToEmailAdresseModel() ?? new EmailAdresseModel();
            emailModel.GenerationDate = emailBase.GenerationDate;
            emailModel.GenerationLogin = emailBase.GenerationLogin;
            emailModel.Objet = emailBase.Objet;
            emailModel.Statut = emailBase.Statut;
            // The body is reset before the type test, so refreshing an existing model from a
            // source that is not an Email clears any earlier body.
            emailModel.ACorps = false;
            emailModel.Corps = string.Empty;
            if (emailBase is Email email)
            {
                emailModel.Corps = email.Corps;
                emailModel.ACorps = true;
            }
            // The callback runs last, so it can read fields already copied, such as EmailTypeCode.
            if (completeEmailModel != null)
            {
                completeEmailModel(emailModel, emailBase);
            }

        }

        public static TEMailModel ToEmailModel<TEMailModel>(
            this EmailBase emailBase
            , System.Action<TEMailModel, EmailBase> completeEmailModel = null
            )
            where TEMailModel : EmailModel
            , new()
        {
            if (emailBase == null)
            {
                return null;
            }
            // The new() constraint lets the method build any EmailModel subtype before filling it.
            var emailModel = new TEMailModel();
            Rafraichis(emailModel, emailBase, completeEmailModel);
            return emailModel;
        }

        /// <summary>
        /// Returns null for a null address; the fallback when mapping the sender depends on this.
        /// </summary>
        static EmailAdresseModel ToEmailAdresseModel(this EmailAdresse emailAdresse)
        {
            if (emailAdresse == null)
            {
                return null;
            }
            return new EmailAdresseModel()
            {
                Id = emailAdresse.Id
                , Adresse = emailAdresse.Adresse
                , ANomAffiche = emailAdresse.ANomAffiche
                , NomAffiche = emailAdresse.NomAffiche
                , Ordre = emailAdresse.Ordre
            };
        }
    }

}
