/*
 * Describes one entry of the lists that ShellModel exposes as ListInformations1 and
 * ListInformations2. An entry has a message, a visibility held as a string, and a list of EPicto
 * values with an IsPicto flag. The values live in static property definitions that the base
 * class's GetValue and SetValue read and write.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System.Collections.Generic;
using Picto = Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects.EPicto;

namespace Pribenia.Telefi.Client.Models
{
    public class InformationItem : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> MessageProperty =
            ModelBase.Property<InformationItem, string>(x => x.Message);

        private static readonly IPropertyDefinition<string> VisibiliteProperty =
           ModelBase.Property<InformationItem, string>(x => x.Visibilite);

        /// <summary>
        /// No default factory is given here, unlike ShellModel's collections, so callers assign the
        /// list themselves.
        /// </summary>
        private static readonly IPropertyDefinition<List<Picto>> ListePictoProperty =
            ModelBase.Property<InformationItem, List<Picto>>(x => x.ListePicto);

        /// <summary>
        /// IsPicto is stored independently; nothing here keeps it consistent with ListePicto, so
        /// callers set both.
        /// </summary>
        private static readonly IPropertyDefinition<bool> IsPictoProperty =
           ModelBase.Property<InformationItem, bool>(x => x.IsPicto);

        public string Message
        {
            get { return GetValue<string>(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public string Visibilite
        {
            get { return GetValue<string>(VisibiliteProperty); }
            set { SetValue(VisibiliteProperty, value); }
        }

        public List<Picto> ListePicto
        {
            get { return GetValue<List<Picto>>(ListePictoProperty); }
            set { SetValue(ListePictoProperty, value); }
        }

        public bool IsPicto
        {
            get { return GetValue<bool>(IsPictoProperty); }
            set { SetValue(IsPictoProperty, value); }
        }
    }
}
