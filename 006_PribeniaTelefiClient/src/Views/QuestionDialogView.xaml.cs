namespace Pribenia.Telefi.Client.Views
{
    /// <summary>
    /// Interaction logic for QuestionDialogView.xaml
    /// </summary>
    public partial class QuestionDialogView
    {
        public QuestionDialogView()
        {
            // Loads the XAML, whose ViewModelSubordinate content control Caliburn conventions
            // fill.
            InitializeComponent();
        }
    }
}
