/*
 * Registers an IViewModelProvider service built on the static provider base under the name
 * "RecherchePrixAchat", with one openability checker for RecherchePrixAchatViewModel.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.RecherchePrixAchat;

[InversionOfControlComponent(componentServiceType: ComponentServiceType.ManagedService, serviceInterface: typeof (IViewModelProvider))]
public class RecherchePrixAchatViewModelProviderStatic : ViewModelProviderStaticBase
{
    public RecherchePrixAchatViewModelProviderStatic(IServiceLocator serviceLocator)
        : base(serviceLocator, "RecherchePrixAchat")
    {
    }

    protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
    {
        // No wizard behavior or custom checker is involved, unlike the PertePecuniere provider;
        // the single checker comes from WithAlwaysOpenChecker and is created only on enumeration.
        yield return this.WithAlwaysOpenChecker<RecherchePrixAchatViewModel>();
    }
}
