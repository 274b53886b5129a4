/*
 * Shows two faces, front and back content, and flips between them with a horizontal scale
 * animation when RotateCommand reaches the control. OnApplyTemplate finds the two named content
 * presenters in the template and gives each a TransformGroup holding one ScaleTransform, with the
 * front fully shown and the back squeezed to zero width. Each rotation then animates the ScaleX of
 * that first transform on both presenters over 500 ms, growing one and shrinking the other. It
 * also toggles a private flag that picks which face grows next, so rotation depends on
 * OnApplyTemplate having installed those transforms.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    /// <summary>
    /// Définit le composant permettant de simuler une retourne 2D
    /// </summary>
    [TemplatePart(Name = "PART_FrontContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "PART_BackContentPresenter", Type = typeof(ContentPresenter))]
    public class FlipFlap2D : Control
    {
        /// <summary>
        /// Raised from an element inside the control, such as a button in its template, the command
        /// bubbles up to the binding added in the constructor.
        /// </summary>
        public static readonly RoutedCommand RotateCommand = new RoutedCommand();

        public static readonly DependencyProperty BackContentProperty =
            DependencyProperty.Register("BackContent", typeof(object), typeof(FlipFlap2D), null);

        public static readonly DependencyProperty BackContentTemplateProperty =
            DependencyProperty.Register("BackContentTemplate", typeof(DataTemplate), typeof(FlipFlap2D), null);

        public static readonly DependencyProperty FrontContentProperty =
            DependencyProperty.Register("FrontContent", typeof(object), typeof(FlipFlap2D), null);

        public static readonly DependencyProperty FrontContentTemplateProperty =
            DependencyProperty.Register("FrontContentTemplate", typeof(DataTemplate), typeof(FlipFlap2D), null);

        /// <summary>
        /// False at start, while the front face is shown; while it is false, the next rotation
        /// grows the back presenter and shrinks the front one. Each rotation inverts it.
        /// </summary>
        private bool isFrontInView;

        static FlipFlap2D()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FlipFlap2D), new FrameworkPropertyMetadata(typeof(FlipFlap2D)));
        }

        public FlipFlap2D()
        {
            // The command is bound per instance, so each control flips only its own faces; the
            // can-execute handler always allows it.
            CommandBindings.Add(new CommandBinding(RotateCommand, OnRotateCommandExecuted, OnCanExecuteRotateCommand));
        }

        /// <summary>
        /// Gets / Sets le contenu a l'ariere du composant
        /// </summary>
        public object BackContent
        {
            get => GetValue(BackContentProperty);

            set => SetValue(BackContentProperty, value);
        }

        /// <summary>
        /// Gets / Sets le template concernant le contenu se trouvant a l'arriere du composant
        /// </summary>
        public DataTemplate BackContentTemplate
        {
            get => (DataTemplate)GetValue(BackContentTemplateProperty);

            set => SetValue(BackContentTemplateProperty, value);
        }

        /// <summary>
        /// Gets / Sets le contenu se trouvant a l'avant du composant
        /// </summary>
        public object FrontContent
        {
            get => GetValue(FrontContentProperty);

            set => SetValue(FrontContentProperty, value);
        }

        /// <summary>
        /// Gets / Sets le template concernant le contenu a l'avant du composant
        /// </summary>
        public DataTemplate FrontContentTemplate
        {
            get => (DataTemplate)GetValue(FrontContentTemplateProperty);

            set => SetValue(FrontContentTemplateProperty, value);
        }

        private void OnCanExecuteRotateCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnRotateCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The parts are looked up on every rotation; if either presenter is missing from the
            // template, the command does nothing.
            var frontContentPresenter = Template.FindName("PART_FrontContentPresenter", this) as ContentPresenter;
            var backContentPresenter = Template.FindName("PART_BackContentPresenter", this) as ContentPresenter;

            if (frontContentPresenter != null && backContentPresenter != null)
            {
                ContentPresenter ContentPresenterInView;
                ContentPresenter ContentPresenterOutView;

                if (isFrontInView)
                {
                    ContentPresenterInView = frontContentPresenter;
                    ContentPresenterOutView = backContentPresenter;
                    isFrontInView = false;
                }
                else
                {
                    ContentPresenterInView = backContentPresenter;
                    ContentPresenterOutView = frontContentPresenter;
                    isFrontInView = true;
                }

                var storyBoard = new Storyboard();

                var InViewAnimationY = new DoubleAnimationUsingKeyFrames { BeginTime = new System.TimeSpan(0, 0, 0) };

                Storyboard.SetTarget(InViewAnimationY, ContentPresenterInView);
                // The path addresses the ScaleX of the first child of the TransformGroup set in
                // OnApplyTemplate, so it depends on that group being in place.
                Storyboard.SetTargetProperty(InViewAnimationY, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)"));

                // The incoming presenter goes from ScaleX 0 at time zero to 1 at 500 ms, widening
                // from nothing to full width.
                InViewAnimationY.KeyFrames.Add(new SplineDoubleKeyFrame(0, KeyTime.FromTimeSpan(new System.TimeSpan(0, 0, 0))));
                InViewAnimationY.KeyFrames.Add(new SplineDoubleKeyFrame(1, KeyTime.FromTimeSpan(new System.TimeSpan(0, 0, 0, 0, 500))));

                var OutViewAnimationY = new DoubleAnimationUsingKeyFrames { BeginTime = new System.TimeSpan(0, 0, 0) };

                Storyboard.SetTarget(OutViewAnimationY, ContentPresenterOutView);
                Storyboard.SetTargetProperty(OutViewAnimationY, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)"));

                // Key frames are ordered by their key times, not by the order they were added, so
                // the outgoing presenter goes from 1 at time zero to 0 at 500 ms. Both animations
                // start together and run in parallel.
                OutViewAnimationY.KeyFrames.Add(new SplineDoubleKeyFrame(0, KeyTime.FromTimeSpan(new System.TimeSpan(0, 0, 0, 0, 500))));
                OutViewAnimationY.KeyFrames.Add(new SplineDoubleKeyFrame(1, KeyTime.FromTimeSpan(new System.TimeSpan(0, 0, 0))));

                storyBoard.Children.Add(InViewAnimationY);
                storyBoard.Children.Add(OutViewAnimationY);

                storyBoard.Begin();
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var frontContentPresenter = Template.FindName("PART_FrontContentPresenter", this) as ContentPresenter;
            var backContentPresenter = Template.FindName("PART_BackContentPresenter", this) as ContentPresenter;

            // The front presenter starts at full scale so that it is visible before any rotation.
            if (frontContentPresenter != null)
            {
                var frontTansformGroup = new TransformGroup();

                var scaleTransform = new ScaleTransform { ScaleX = 1, ScaleY = 1 };

                frontTansformGroup.Children.Add(scaleTransform);

                frontContentPresenter.RenderTransform = frontTansformGroup;

                var frontElement = frontContentPresenter.Content as UIElement;

                // Gives the content element a name only when it has none, so a name set by the
                // caller is kept.
                if (frontElement != null
                    && string.IsNullOrEmpty(frontElement.GetValue(FrameworkElement.NameProperty).ToString()))
                {
                    frontElement.SetValue(FrameworkElement.NameProperty, "MyFrontControl");
                }
            }

            if (backContentPresenter != null)
            {
                var backTansformGroup = new TransformGroup();

                // The back presenter starts with ScaleX 0, so it takes no visible width until the
                // first rotation grows it.
                var scaleTransform = new ScaleTransform { ScaleX = 0, ScaleY = 1 };

                backTansformGroup.Children.Add(scaleTransform);
                backContentPresenter.RenderTransform = backTansformGroup;

                var backElement = backContentPresenter.Content as UIElement;

                if (backElement != null
                    && string.IsNullOrEmpty(backElement.GetValue(FrameworkElement.NameProperty).ToString()))
                {
                    backElement.SetValue(FrameworkElement.NameProperty, "MyBackControl");
                }
            }
        }
    }
}
