/*
 * Names the chart templates. None is first, so it is 0 and the default.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    public enum TemplateGraphique
    {
        None,
        ValeurRachat,
        RecherchePrix,
        AssuranceAntiDecote,
        GarantieValeurAchat,
        GarantieValeurAchatScenario
    }
}
