/*
 * Checks the model base's change events, edit transactions and validation through a small model
 * whose two properties read and write their values via static property definitions. The first test
 * opens an edit, changes a value, sees both events fire and the model turn dirty, then cancels and
 * finds the old value back. The second drives the model from invalid to valid and back, with one
 * message reported each time.
 */
using System.Collections.Generic;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.Interrogators;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Xunit;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Tests
{
    /// <summary>A model written the way the modules write theirs: definitions with their rules.</summary>
    public class ClientModel : ModelAbstractBase
    {
        /// <summary>
        /// The rule travels with the definition; the {0} in its message takes the property name,
        /// which is why the second test expects "Nom doit être saisi.".
        /// </summary>
        public static readonly IPropertyDefinition<string> NomProperty =
            Property<ClientModel, string>(x => x.Nom).MustNotBeBlank("{0} doit être saisi.");

        /// <summary>
        /// The lambda supplies the default value true, so a new model passes this rule until the
        /// property is set to false.
        /// </summary>
        public static readonly IPropertyDefinition<bool> ConditionsAccepteesProperty =
            Property<ClientModel, bool>(x => x.ConditionsAcceptees, () => true).MustNotBeFalse("Les conditions doivent être acceptées.");

        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        public bool ConditionsAcceptees
        {
            get { return GetValue(ConditionsAccepteesProperty); }
            set { SetValue(ConditionsAccepteesProperty, value); }
        }
    }

    public class ModelTests
    {
        [Fact]
        public void UnChangementEstNotifieEtCancelEditRestaureLaValeur()
        {
            var model = new ClientModel { Nom = "Dupont" };
            var notifiees = new List<string>();
            var filtrees = new List<string>();
            model.PropertyChanged += (s, e) => notifiees.Add(e.PropertyName);
            model.FilteredPropertyChanged += (s, e) => filtrees.Add(e.PropertyName);

            model.BeginEdit();
            model.Nom = "Durand";
            Assert.Contains("Nom", notifiees);
            Assert.Contains("Nom", filtrees);
            Assert.True(model.IsDirty);

            model.CancelEdit();
            Assert.Equal("Dupont", model.Nom);
            Assert.False(model.IsDirty);

            // Notification turned off: bindings still hear the change, the view model (filtered event) doesn't.
            notifiees.Clear();
            filtrees.Clear();
            model.EnablePropertyChangedNotification = false;
            model.Nom = "Martin";
            Assert.Contains("Nom", notifiees);
            Assert.Empty(filtrees);
        }

        [Fact]
        public void UnChampObligatoireVideRendLeModeleInvalideAvecSonMessage()
        {
            // Three spaces count as blank, so the rule fails even though the string isn't empty.
            var model = new ClientModel { Nom = "   " };

            Assert.False(model.IsValid);
            Assert.Equal("Nom doit être saisi.", Assert.Single(model.ValidationResults).Message);

            model.Nom = "Dupont";
            Assert.True(model.IsValid);

            // Nom is valid by now, so the single result left comes from the conditions rule alone.
            model.ConditionsAcceptees = false;
            Assert.False(model.IsValid);
            Assert.Equal("Les conditions doivent être acceptées.", Assert.Single(model.ValidationResults).Message);
        }
    }
}
