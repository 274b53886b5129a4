/*
 * Holds the date and text code of a new history event, each stored through the base class's
 * GetValue and SetValue, keyed by its static property definition.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class NouveauEvenementHistoModel : ModelAbstractBase
    {
        /// <summary>
        /// Date de création de l'événement
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateProperty =
            Property<NouveauEvenementHistoModel, DateTime?>(x => x.Date);
        
        /// <summary>
        /// Code de l'événement au format texte
        /// </summary>
        private static readonly IPropertyDefinition<string> EvenementCodeProperty =
            Property<NouveauEvenementHistoModel, string>(x => x.EvenementCode);
        
        /// <summary>
        /// Nullable, so a missing date can be held as null instead of a default DateTime.
        /// </summary>
        public DateTime? Date
        {
            get => GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }
        
        /// <summary>
        /// Kept as plain text, with no parsing or check in this model.
        /// </summary>
        public string EvenementCode
        {
            get => GetValue(EvenementCodeProperty);
            set => SetValue(EvenementCodeProperty, value);
        }
    }
}
