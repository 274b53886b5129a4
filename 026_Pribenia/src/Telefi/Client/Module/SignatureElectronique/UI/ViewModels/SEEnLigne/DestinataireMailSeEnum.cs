/*
 * Recipients of the signature access mail: client, agent, or default.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.SEEnLigne
{
    public enum DestinataireMailSeEnum
    {
        Client, AgentSg, Defaut

    }
}
