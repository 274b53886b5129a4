/*
 * Builds UI models for client notification emails and for browsers. The notification methods reuse
 * the generic email mapping and pass NotificationClientEmailModelRafraichis as the callback. That
 * callback adds the expected piece count, the writer name, a display date and a label for the
 * email type. Browser entries become NavigateurModel objects, with an icon when one can be read
 * from the executable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Pribenia.Telefi.Bo.Messagerie;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.UI.Icons;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
    public static class ExtensionsOfModel
    {

        public static void Rafraichis(
            this NotificationClientEmailModel emailModel
            , EmailBase emailBase
            )
        {
            ExtensionsOfEmail.Rafraichis(emailModel
                , emailBase
                , NotificationClientEmailModelRafraichis
                );
        }

        /// <summary>
        /// Lazy iterator: a null collection yields an empty sequence, and null entries are skipped
        /// instead of producing null models.
        /// </summary>
        public static IEnumerable<NavigateurModel> ToEnumerableOfNavigateurModel(this ICollection<BrowserInfo> listOfBrowserInfo)
        {
            if (listOfBrowserInfo != null)
            {
                if (listOfBrowserInfo.Count == 0)
                {
                    yield break;
                }

                foreach (var browserInfo in listOfBrowserInfo)
                {
                    if (browserInfo != null)
                    {
                        yield return ToNavigateurModel(browserInfo);
                    }
                }
            }
        }

        public static NavigateurModel ToNavigateurModel(this BrowserInfo browserInfo)
        {
            if (browserInfo == null)
            {
                return null;
            }


            IconsCache.FilePathIcon pathIcon;
            ImageSource imageSource = null;
            // An image is built only when loading succeeds and the file actually has an icon;
            // otherwise ImageSource stays null and AImageSource is false.
            if (IconsCache.TryLoadIconFromExecutable(browserInfo.Executable, out pathIcon)
                && pathIcon.HaveIcon)
            {
                imageSource = pathIcon.BuildImageSource();
            }
            return new NavigateurModel()
            {
                BrowserInfo = browserInfo,
                Nom = browserInfo.Name ?? string.Empty,
                AImageSource = imageSource != null,
                ImageSource = imageSource
            };
        }

        public static NotificationClientEmailModel ToNotificationClientEmailModel(this EmailBase emailBase)
        {
            return ExtensionsOfEmail.ToEmailModel<NotificationClientEmailModel>(
                emailBase
                , NotificationClientEmailModelRafraichis
            );
        }

        /// <summary>
        /// A null or empty code throws ArgumentNullException, which propagates out of both
        /// notification mappings. An unrecognised code gives an empty label.
        /// </summary>
        static string GetEmailTypeLibelle(string emailTypeCode)
        {
            if (string.IsNullOrEmpty(emailTypeCode))
            {
                throw new ArgumentNullException(nameof(emailTypeCode));
            }
            var emailTypeLibelle = string.Empty;
            if (string.Equals(emailTypeCode, "GEDUPCLIENT_ACCES"))
            {
                emailTypeLibelle = "Activation Demat Client";
            }
            else if (string.Equals(emailTypeCode, "GEDUPCLIENT_RELANCE"))
            {
                emailTypeLibelle = "Relance de pièces";
            }
            else if (string.Equals(emailTypeCode, "GEDUPCLIENT_ALVEN"))
            {
                emailTypeLibelle = "Absence de dépôt";
            }
            else if (string.Equals(emailTypeCode, "GEDUPCLIENT_DOSCOP"))
            {
                emailTypeLibelle = "Dossier complet";
            }
            return emailTypeLibelle;
        }

        static void NotificationClientEmailModelRafraichis(
            NotificationClientEmailModel emailModel
            , EmailBase emailBase
            )
        {
            // A missing value becomes an empty string; a stored 3 becomes "3".
            var nombrePiecesAttendues = emailBase.GetInt32ValueOrDefault("NB_PIECES_ATTENDUES");
            emailModel.NombrePiecesAttendues = nombrePiecesAttendues.HasValue ? nombrePiecesAttendues.Value.ToString() : string.Empty;

            // The generation login is passed as the default, and it is applied again if the lookup
            // still returns null.
            var redacteurNom = emailBase.GetTextValueOrDefault("REDACTEUR_NOM", emailBase.GenerationLogin);
            emailModel.RedacteurNom = redacteurNom ?? emailBase.GenerationLogin;

            // Uses the send date if set, otherwise the generation date. The "g" format gives short
            // date and short time in the current culture.
            var date = emailBase.EnvoiDate.GetValueOrDefault(emailBase.GenerationDate).ToString("g");
            emailModel.DateEnvoiOuGeneration = date;

            // Reads the code from the model, which the common mapping has already set before this
            // callback runs.
            emailModel.EmailTypeLibelle = GetEmailTypeLibelle(emailModel.EmailTypeCode);
        }

    }
}
