/*
 * Bindable model for one status entry: an int Id, a CodeStatut string, the creator's login and
 * creation time, a long IdTarification and a Resume string. Each value is kept through a static
 * property definition.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class StatutHistoModel : ModelAbstractBase
    {
        /// <summary>
        /// Id is int while IdTarification is long, so their ranges differ: a value above
        /// 2,147,483,647 fits in IdTarification but not in Id.
        /// </summary>
        private static readonly IPropertyDefinition<int> IdProperty = Property<StatutHistoModel, int>(x => x.Id);

        public int Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        private static readonly IPropertyDefinition<string> CodeStatutProperty = Property<StatutHistoModel, string>(x => x.CodeStatut);

        public string CodeStatut
        {
            get { return GetValue(CodeStatutProperty); }
            set { SetValue(CodeStatutProperty, value); }
        }

        private static readonly IPropertyDefinition<string> LoginCreationProperty = Property<StatutHistoModel, string>(x => x.LoginCreation);

        public string LoginCreation
        {
            get { return GetValue(LoginCreationProperty); }
            set { SetValue(LoginCreationProperty, value); }
        }

        /// <summary>
        /// DateCreation is non-nullable, so every entry holds a DateTime value. When entries are
        /// compared by it, DateTime comparison uses ticks only and ignores Kind.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime> DateCreationProperty = Property<StatutHistoModel, DateTime>(x => x.DateCreation);

        public DateTime DateCreation
        {
            get { return GetValue(DateCreationProperty); }
            set { SetValue(DateCreationProperty, value); }
        }

        private static readonly IPropertyDefinition<long> IdTarificationProperty = Property<StatutHistoModel, long>(x => x.IdTarification);

        public long IdTarification
        {
            get { return GetValue(IdTarificationProperty); }
            set { SetValue(IdTarificationProperty, value); }
        }

        private static readonly IPropertyDefinition<string> ResumeProperty = Property<StatutHistoModel, string>(x => x.Resume);

        public string Resume
        {
            get { return GetValue(ResumeProperty); }
            set { SetValue(ResumeProperty, value); }
        }
    }
}
