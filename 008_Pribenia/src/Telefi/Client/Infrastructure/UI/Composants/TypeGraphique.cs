/*
 * Lists chart series kinds. StackedLineSeries is 0, so it is the default.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    public enum TypeGraphique
    {
        StackedLineSeries,
        StackedBar100Series,
        LineSeries,
        StackedBarSeries,
        HorizontalStackedBarSeries
    }
}
