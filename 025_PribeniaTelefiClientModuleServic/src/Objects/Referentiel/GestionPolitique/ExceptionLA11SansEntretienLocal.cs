using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Référentiel de données ExceptionLA11SansEntretien
    /// </summary>
    public class ExceptionLA11SansEntretienLocal : RefObjectBase<long, long, IExceptionLA11SansEntretien>, IExceptionLA11SansEntretien
    {

        #region Constructor
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExceptionLA11SansEntretienLocal"/>.
        /// </summary>
        /// <param name="code">Code de la référence de données.</param>
        /// <param name="value">Valeur de la référence de données.</param>
        /// <param name="stringCode">Code textuel de la référence de données.</param>
        /// <param name="order">Ordre d'affichage de la référence.</param>
        /// <param name="active">Encodage actif ou non.</param>
        /// <param name="codeApporteur">Code apporteur concerné par l'exception</param>
        public ExceptionLA11SansEntretienLocal(long code, long value, string stringCode, long order, bool active, string codeApporteur)
            : base(code, value, stringCode, order, active)
        {
            // The partner code is kept as given; the container indexes it so membership can be
            // tested without scanning the entries.
            this.CodeApporteur = codeApporteur;
        }

        #endregion
        
        /// <summary>
        /// Obtiens le code apporteur concerné par une exception
        /// </summary>
        public String CodeApporteur { get; private set; }
    }
}
