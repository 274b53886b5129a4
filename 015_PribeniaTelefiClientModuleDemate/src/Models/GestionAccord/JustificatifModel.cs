/*
 * Carries one selectable entry in a list: a numeric code, a selection flag, a free-entry flag, a
 * fixed label and an entered label. Each value is kept in the inherited property store through a
 * static IPropertyDefinition. Unlike AccordModel, none of these definitions passes a
 * starting-value lambda, so initial values come from the base property machinery.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord
{
    public class JustificatifModel : ModelAbstractBase
    {
        /// <summary>
        /// The code is a long, wider than the int Code used by PieceAttendueModel.
        /// </summary>
        private static readonly IPropertyDefinition<long> CodeJustificatifProperty = Property<JustificatifModel, long>(x => x.CodeJustificatif);

        private static readonly IPropertyDefinition<bool> EstSelectionneeProperty = Property<JustificatifModel, bool>(x => x.EstSelectionnee);

        private static readonly IPropertyDefinition<bool> EstSaisieLibreProperty = Property<JustificatifModel, bool>(x => x.EstSaisieLibre);

        private static readonly IPropertyDefinition<string> LibelleProperty = Property <JustificatifModel, string>(x => x.Libelle);

        private static readonly IPropertyDefinition<string> LibelleSaisieProperty = Property <JustificatifModel, string>(x => x.LibelleSaisie);

        public long CodeJustificatif
        {
            get
            {
                return GetValue(CodeJustificatifProperty);
            }
            set
            {
                SetValue(CodeJustificatifProperty, value);
            }
        }

        public bool EstSelectionnee
        {
            get
            {
                return GetValue(EstSelectionneeProperty);
            }
            set
            {
                SetValue(EstSelectionneeProperty, value);
            }
        }

        /// <summary>
        /// EstSaisieLibre and LibelleSaisie are stored independently, and nothing in this class
        /// clears or checks LibelleSaisie when the flag changes.
        /// </summary>
        public bool EstSaisieLibre
        {
            get
            {
                return GetValue(EstSaisieLibreProperty);
            }
            set
            {
                SetValue(EstSaisieLibreProperty, value);
            }
        }

        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Kept apart from Libelle, so entered text never overwrites the fixed label.
        /// </summary>
        public string LibelleSaisie
        {
            get
            {
                return GetValue(LibelleSaisieProperty);
            }
            set
            {
                SetValue(LibelleSaisieProperty, value);
            }
        }
    }
}
