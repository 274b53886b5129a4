/*
 * Carries a free-text comment together with the date and the user of its last update. Each value
 * goes through a static IPropertyDefinition and the base class's GetValue and SetValue, as in the
 * other models here.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class CotationWDCModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> CommentaireProperty = ModelBase.Property<CotationWDCModel, string>(x => x.Commentaire);
        public string Commentaire
        {
            get { return GetValue<string>(CommentaireProperty); }
            set { SetValue(CommentaireProperty, value); }
        }

        /// <summary>
        /// DateMaj is a plain DateTime, unlike the nullable dates in CotationORTModel, so it cannot
        /// hold null to mean no update date. Code that needs that state has to pick another
        /// convention.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime> DateMajProperty = ModelBase.Property<CotationWDCModel, DateTime>(x => x.DateMaj);
        public DateTime DateMaj
        {
            get { return GetValue<DateTime>(DateMajProperty); }
            set { SetValue(DateMajProperty, value); }
        }

        private static readonly IPropertyDefinition<string> UtilisateurMajProperty = ModelBase.Property<CotationWDCModel, string>(x => x.UtilisateurMaj);
        public string UtilisateurMaj
        {
            get { return GetValue<string>(UtilisateurMajProperty); }
            set { SetValue(UtilisateurMajProperty, value); }
        }

        public CotationWDCModel()
        {
        }
    }
}
