using Caliburn.Core;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    /// <summary>
    /// The base class for all modules.
    /// </summary>
    public abstract class TelefiModule : CaliburnModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelefiModule" /> class.
        /// </summary>
        /// <param name="hook">The configuration hook.</param>
        protected TelefiModule(IConfigurationHook hook)
            : base(hook)
        {
        }

        /// <summary>
        /// Reads ServiceLocator.Current on every access, so modules see whatever locator is current
        /// at call time rather than one captured at construction.
        /// </summary>
        protected IServiceLocator TelefiServiceLocator { get { return ServiceLocator.Current; } }
    }
}
