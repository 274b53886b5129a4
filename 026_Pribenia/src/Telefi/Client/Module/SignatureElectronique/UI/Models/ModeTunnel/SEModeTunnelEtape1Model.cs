/*
 * Declares an empty step model that derives from ModelAbstractBase and adds no properties of its
 * own.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.ModeTunnel
{
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    public class SEModeTunnelEtape1Model : ModelAbstractBase
    {
        #region Model properties
        #endregion
    }
}
