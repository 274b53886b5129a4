/*
 * Holds one person's anteriority data per role as a bindable model: three DonneesAnterioriteModel
 * slots for client, co-emprunteur and caution, plus a role code, its label and a display name.
 * Every stored value except Data goes through a static property definition and the base
 * GetValue/SetValue pair rather than a backing field, and Data exposes the three role slots as one
 * sequence.
 */
using System.Collections.Generic;

using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;


namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class AnterioriteModel : ModelAbstractBase
    {
        /// <summary>
        /// These definitions are static, so each one is built once for the type and shared by all
        /// instances; each is tied to its property by the lambda, so renaming a property means
        /// keeping its lambda in step.
        /// </summary>
        private static readonly IPropertyDefinition<string> RolePropery = Property<AnterioriteModel, string>(x => x.Role);
        private static readonly IPropertyDefinition<string> RoleLibelleProperty = Property<AnterioriteModel, string>(x => x.RoleLibelle);
        private static readonly IPropertyDefinition<DonneesAnterioriteModel> AnterioriteRoleClientProperty = Property<AnterioriteModel, DonneesAnterioriteModel>(T => T.AnterioriteRoleClient);
        private static readonly IPropertyDefinition<DonneesAnterioriteModel> AnterioriteRoleCoEmprunteurProperty = Property<AnterioriteModel, DonneesAnterioriteModel>(T => T.AnterioriteRoleCoEmprunteur);
        private static readonly IPropertyDefinition<DonneesAnterioriteModel> AnterioriteRoleCautionProperty = Property<AnterioriteModel, DonneesAnterioriteModel>(T => T.AnterioriteRoleCaution);
        private static readonly IPropertyDefinition<string> NomEtPrenomProperty = Property<AnterioriteModel, string>(x => x.NomEtPrenom);

        public DonneesAnterioriteModel AnterioriteRoleClient
        {
            get { return GetValue(AnterioriteRoleClientProperty); }
            set { SetValue(AnterioriteRoleClientProperty, value); }
        }
        public DonneesAnterioriteModel AnterioriteRoleCoEmprunteur
        {
            get { return GetValue(AnterioriteRoleCoEmprunteurProperty); }
            set { SetValue(AnterioriteRoleCoEmprunteurProperty, value); }
        }
        public DonneesAnterioriteModel AnterioriteRoleCaution
        {
            get { return GetValue(AnterioriteRoleCautionProperty); }
            set { SetValue(AnterioriteRoleCautionProperty, value); }
        }

        public string Role
        {
            get { return GetValue(RolePropery); }
            set { SetValue(RolePropery, value); }
        }

        public string RoleLibelle
        {
            get { return GetValue(RoleLibelleProperty); }
            set { SetValue(RoleLibelleProperty, value); }
        }

        /// <summary>
        /// Iterator with no store of its own. Each enumeration reads the three properties afresh
        /// and always yields exactly three items, in the order client, co-emprunteur, caution. An
        /// unset slot comes through as null rather than being skipped, so consumers must handle
        /// null entries.
        /// </summary>
        public IEnumerable<DonneesAnterioriteModel> Data
        {
            get
            {
                yield return AnterioriteRoleClient;
                yield return AnterioriteRoleCoEmprunteur;
                yield return AnterioriteRoleCaution;
            }
        }

        public string NomEtPrenom
        {
            get { return GetValue(NomEtPrenomProperty); }
            set { SetValue(NomEtPrenomProperty, value); }
        }
    }


}
