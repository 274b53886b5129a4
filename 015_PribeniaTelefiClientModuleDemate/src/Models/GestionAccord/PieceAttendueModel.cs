/*
 * Describes one expected piece: an integer code, a type, an accord label, a tiers code and label,
 * a status, and a full and a shortened comment. Every property is a thin wrapper over the
 * inherited GetValue and SetValue, keyed by a static IPropertyDefinition that is created once and
 * shared by all instances. No definition supplies a starting value. Instances of this type are the
 * items of AccordModel.PiecesAttendues.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord
{
    public class PieceAttendueModel : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is built from a lambda that names its property, which links the stored
        /// value to that property.
        /// </summary>
        private static readonly IPropertyDefinition<int> CodeProperty = Property <PieceAttendueModel, int>(x => x.Code);

        private static readonly IPropertyDefinition<string> TypeProperty = Property <PieceAttendueModel, string>(x => x.Type);

        private static readonly IPropertyDefinition<string> LibelleAccordProperty = Property <PieceAttendueModel, string>(x => x.LibelleAccord);

        private static readonly IPropertyDefinition<string> TiersLibelleProperty = Property <PieceAttendueModel, string>(x => x.TiersLibelle);

        private static readonly IPropertyDefinition<string> StatutProperty = Property <PieceAttendueModel, string>(x => x.Statut);

        private static readonly IPropertyDefinition<string> CommentaireProperty = Property <PieceAttendueModel, string>(x => x.Commentaire);

        /// <summary>
        /// CommentaireAbrege is stored separately from Commentaire. No code here derives one from
        /// the other, so each must be assigned on its own.
        /// </summary>
        private static readonly IPropertyDefinition<string> CommentaireAbregeProperty = Property <PieceAttendueModel, string>(x => x.CommentaireAbrege);

        private static readonly IPropertyDefinition<string> TiersCodeProperty = Property <PieceAttendueModel, string>(x => x.TiersCode);

        public int Code
        {
            get
            {
                return GetValue(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }

        public string Type
        {
            get
            {
                return GetValue(TypeProperty);
            }
            set
            {
                SetValue(TypeProperty, value);
            }
        }

        public string LibelleAccord
        {
            get
            {
                return GetValue(LibelleAccordProperty);
            }
            set
            {
                SetValue(LibelleAccordProperty, value);
            }
        }

        public string TiersLibelle
        {
            get
            {
                return GetValue(TiersLibelleProperty);
            }
            set
            {
                SetValue(TiersLibelleProperty, value);
            }
        }

        public string Commentaire
        {
            get
            {
                return GetValue(CommentaireProperty);
            }
            set
            {
                SetValue(CommentaireProperty, value);
            }
        }

        public string CommentaireAbrege
        {
            get
            {
                return GetValue(CommentaireAbregeProperty);
            }
            set
            {
                SetValue(CommentaireAbregeProperty, value);
            }
        }

        /// <summary>
        /// Statut is a plain string, and this class places no limit on the values it may hold.
        /// </summary>
        public string Statut
        {
            get
            {
                return GetValue(StatutProperty);
            }
            set
            {
                SetValue(StatutProperty, value);
            }
        }

        /// <summary>
        /// TiersCode is a string and is set separately from TiersLibelle. Nothing here keeps the
        /// two consistent.
        /// </summary>
        public string TiersCode
        {
            get
            {
                return GetValue(TiersCodeProperty);
            }
            set
            {
                SetValue(TiersCodeProperty, value);
            }
        }

    }
}
