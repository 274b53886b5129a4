/*
 * Makes IFranchiseMetadata an ICodeLibelle over its own type, adding no members.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IFranchiseMetadata : ICodeLibelle<IFranchiseMetadata>
    {
    }
}
