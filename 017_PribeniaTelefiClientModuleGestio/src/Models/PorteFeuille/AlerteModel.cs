/*
 * Holds the display data of one alert: two texts, a type, a code, a value and a date. Each is
 * backed by a Caliburn ModelFramework property definition and is read and written through the
 * inherited GetValue and SetValue. System is imported only for DateTime.
 */
using System;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class AlerteModel : Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> TexteProperty =
            Property<AlerteModel, string>(
                x => x.Texte);

        public string Texte
        {
            get { return GetValue(TexteProperty); }
            set { SetValue(TexteProperty, value); }
        }

        /// <summary>
        /// Date is a non-nullable DateTime, so an alert never reports a missing date as null; it
        /// always yields some DateTime value.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime> DateProperty =
            Property<AlerteModel, DateTime>(
            x=>x.Date);

        public DateTime Date
        {
            get { return GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        private static readonly IPropertyDefinition<string> TypeProperty =
            Property<AlerteModel, string>(
            x => x.Type);

        public string Type
        {
            get { return GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        private static readonly IPropertyDefinition<string> LibelleProperty =
            Property<AlerteModel, string>(
            x => x.Libelle);

        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Valeur, Type and Code are kept as strings with no parsing or checking here, so any
        /// numeric or coded meaning is up to the code that fills and reads them.
        /// </summary>
        private static readonly IPropertyDefinition<string> ValeurProperty =
          Property<AlerteModel, string>(
          x => x.Valeur);

        public string Valeur
        {
            get { return GetValue(ValeurProperty); }
            set { SetValue(ValeurProperty, value); }
        }

        private static readonly IPropertyDefinition<string> CodeProperty =
            Property<AlerteModel, string>(
            x => x.Code);

        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }
    }
}
