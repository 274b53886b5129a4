/*
 * A Windsor custom lifestyle used for PerWebSession components. Resolve always throws
 * NotImplementedException, so any component given this lifestyle fails when resolved, and Dispose
 * does nothing.
 */
using Castle.MicroKernel;
using Castle.MicroKernel.Context;
using Castle.MicroKernel.Lifestyle;

using System;

namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl.Internal
{
    internal class PerSessionLifestyleManager : AbstractLifestyleManager
    {
        #region Statiques

        private static readonly String PerSessionObjectIdFormat = $"{typeof(PerSessionLifestyleManager).FullName}-{{0}}";

        #endregion

        #region Champs

        /// <summary>
        /// Built once per manager instance from the type's full name, a dash and a new GUID.
        /// </summary>
        private readonly String PerSessionObjectId = String.Format(PerSessionObjectIdFormat, Guid.NewGuid());

        #endregion

        #region Méthodes

        public override void Dispose()
        {
        }

        public override Object Resolve(CreationContext context, IReleasePolicy releasePolicy)
        {
            throw new NotImplementedException("Need to reference System.Web for this LifestyleManager");
        }

        #endregion
    }
}
