/*
 * Shows and hides an overlay on a Grid according to IsVisible. Subclasses supply the element to
 * display through GetContent. The constructor picks a content renderer once, and each IsVisible
 * flip goes to that renderer's Show or Hide with the behaviour itself. The renderer then reads
 * ZIndex, IsModal, OverlayName and AttachedObject to build or remove the overlay. Hide has to find
 * what Show added, and it relies on the per-instance OverlayName to do so. The other change hooks
 * are empty virtuals that subclasses may fill in.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Controls;
using System.Windows.Media;
using Pribenia.Telefi.Client.Infrastructure.UI.Properties;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Behaviors
{
    public abstract class OverlayedGridBehavior : Behavior<Grid>
    {
        /// <summary>
        /// Defaults to true. The default renderer copies this to the overlay rectangle's hit
        /// testing, so a modal overlay takes clicks meant for the grid underneath.
        /// </summary>
        public static readonly DependencyProperty IsModalProperty =
            DependencyProperty.Register("IsModal", typeof(bool), typeof(OverlayedGridBehavior),
                                        new PropertyMetadata(true));

        /// <summary>
        /// Read when the overlay is shown and applied as the overlay root's Panel.ZIndex. Changing
        /// it later does not move an overlay that is already shown, because OnZIndexChanged is
        /// empty.
        /// </summary>
        public static readonly DependencyProperty ZIndexProperty =
            DependencyProperty.Register("ZIndex", typeof(int), typeof(OverlayedGridBehavior),
                                        new UIPropertyMetadata(100, OnZIndexChanged));

        /// <summary>
        /// Defaults to false, so nothing is shown until this is set to true.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool),
                                        typeof(OverlayedGridBehavior),
                                        new UIPropertyMetadata(false, OnIsVisibleChanged));

        public static readonly DependencyProperty HeightProperty =
            DependencyProperty.Register("Height", typeof(double), typeof(OverlayedGridBehavior),
                                        new UIPropertyMetadata(100.0, OnHeightChanged));

        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(double), typeof(OverlayedGridBehavior),
                                        new UIPropertyMetadata(100.0, OnWidthChanged));

        public static readonly DependencyProperty BackgroundProperty =
            DependencyProperty.Register("Background", typeof(Brush),
                                        typeof(OverlayedGridBehavior), new UIPropertyMetadata(Brushes.Black, OnBackgroundChanged));

        public static readonly DependencyProperty BackgroundOpacityProperty =
            DependencyProperty.Register("BackgroundOpacity", typeof(double),
                                        typeof(OverlayedGridBehavior), new UIPropertyMetadata(0.5));

        public static readonly DependencyProperty FadeInOutDurationProperty =
            DependencyProperty.Register("FadeInOutDuration", typeof(Duration),
                                        typeof(OverlayedGridBehavior),
                                        new UIPropertyMetadata(new Duration(TimeSpan.FromSeconds(0.5))));

        private readonly IContentRenderer _contentRenderer;
        private readonly string _overlayName;
        private readonly int _renderingTier;

        public OverlayedGridBehavior()
        {
            // The rendering tier sits in the high word of RenderCapability.Tier. For example,
            // 0x00020000 shifted right by 16 gives 2, and values run from 0 to 2.
            _renderingTier = RenderCapability.Tier >> 16;

            // The adorner-layer renderer is used only at tier 2 and only when the setting does not
            // force the default renderer. Every other case gets DefaultContentRenderer.
            if (Settings.Default.ForceOverlayedGridDefaultContentRenderer == false && _renderingTier > 1)
            {
                _contentRenderer = new AdornmentLayerContentRenderer();
            }
            else
            {
                _contentRenderer = new DefaultContentRenderer();
            }

            // The name is fixed for the life of the instance, so several overlays on one grid can
            // each be found and removed by their own name.
            _overlayName = GetUniqueAndSafeFrameworkElementNameString();
        }

        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public double BackgroundOpacity
        {
            get { return (double)GetValue(BackgroundOpacityProperty); }
            set { SetValue(BackgroundOpacityProperty, value); }
        }

        public Duration FadeInOutDuration
        {
            get { return (Duration)GetValue(FadeInOutDurationProperty); }
            set { SetValue(FadeInOutDurationProperty, value); }
        }

        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        public bool IsModal
        {
            get { return (bool)GetValue(IsModalProperty); }
            set { SetValue(IsModalProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public int ZIndex
        {
            get { return (int)GetValue(ZIndexProperty); }
            set { SetValue(ZIndexProperty, value); }
        }


        internal protected string OverlayName
        {
            get { return _overlayName; }
        }

        protected int RenderingTier
        {
            get { return _renderingTier; }
        }

        /// <summary>
        /// Comes from the Behavior base. It has no grid until the behaviour is attached, so Show
        /// and Hide need attachment first.
        /// </summary>
        internal Grid AttachedObject
        {
            get { return AssociatedObject; }
        }

        internal IContentRenderer ContentPresenter
        {
            get { return _contentRenderer; }
        }

        /// <summary>
        /// The default renderer calls this on every Show and adds the returned element to the
        /// overlay.
        /// </summary>
        internal protected abstract UIElement GetContent();

        public static string GetUniqueAndSafeFrameworkElementNameString()
        {
            // GUID text contains hyphens and may start with a digit, and neither is allowed in an
            // element Name. The underscore prefix and the removed hyphens give a valid
            // 33-character name.
            return "_" + Guid.NewGuid().ToString().Replace("-", string.Empty);
        }


        /// <summary>
        /// These static callbacks receive the behaviour whose property changed and forward to its
        /// instance virtual, which lets subclasses override the reaction.
        /// </summary>
        static void OnBackgroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (((OverlayedGridBehavior)(d))).OnBackgroundChanged(e);
        }

        static void OnHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (((OverlayedGridBehavior)(d))).OnHeightChanged(e);
        }

        static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (((OverlayedGridBehavior)(d))).OnIsVisibleChanged(e);
        }

        static void OnWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (((OverlayedGridBehavior)(d))).OnWidthChanged(e);
        }

        static void OnZIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (((OverlayedGridBehavior)(d))).OnZIndexChanged(e);
        }

        protected virtual void OnBackgroundChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        protected virtual void OnHeightChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        protected virtual void OnIsVisibleChanged(DependencyPropertyChangedEventArgs e)
        {
            var newValue = (bool)e.NewValue;
            var oldValue = (bool)e.OldValue;

            // A value that did not actually change must not run Show twice or Hide with nothing
            // shown.
            if (newValue == oldValue)
            {
                return;
            }

            if (newValue)
            {
                // Show builds and adds a fresh overlay each time, and Hide removes the one found
                // under OverlayName.
                ContentPresenter.Show(this);
            }
            else
            {
                ContentPresenter.Hide(this);
            }
        }

        protected virtual void OnWidthChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        protected virtual void OnZIndexChanged(DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
