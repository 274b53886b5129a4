namespace Pribenia.Telefi.Client.Infrastructure.UI.Gadgets.Containers
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Media.Media3D;

	/// <summary>
	///     A canvas that supports dragging and snapping of its child elements.
	/// </summary>
	public class GadgetEnvironment : Canvas
	{
		#region Attributs

		/// <summary>
		///     Bottom snap rectangle. Assigned a value during Arrange.
		/// </summary>
		private Rect _BottomSnapRect;

		/// <summary>
		///     The element currently being dragged. Null if no drag is in progress.
		/// </summary>
		private UIElement _ElementBeingDragged;

		/// <summary>
		/// Set only once a mouse-down has found a draggable child. Mouse moves are ignored until
		/// then.
		/// </summary>
		private bool _IsDragInProgress;

		/// <summary>
		///     Left snap rectangle. Assigned a value during Arrange.
		/// </summary>
		private Rect _LeftSnapRect;

		/// <summary>
		///     Determines whether the horizontal offset will be left or right when the dragged element
		///     is rendered within this canvas.
		/// </summary>
		private bool _ModifyLeftOffset;

		/// <summary>
		///     Determines whether the vertical offset will be top or bottom when the dragged element
		///     is rendered within this canvas.
		/// </summary>
		private bool _ModifyTopOffset;

		/// <summary>
		///     Used to hold the mouse offset from the drag element's origin.
		/// </summary>
		private Point _OriginalCursorLocation;

		/// <summary>
		///     Stores the horizontal offset of the dragged element when the drag began.
		/// </summary>
		private double _OriginalHorizontalOffset;

		/// <summary>
		///     Stores the vertical offset of the dragged element when the drag began.
		/// </summary>
		private double _OriginalVerticalOffset;

		/// <summary>
		///     Right snap rectangle. Assigned a value during Arrange.
		/// </summary>
		private Rect _RightSnapRect;

		/// <summary>
		///     Top snap rectangle. Assigned a value during Arrange.
		/// </summary>
		private Rect _TopSnapRect;

		#endregion

		#region Dependency properties

		/// <summary>
		///     Identifies the SnapThreshold dependency property.
		/// </summary>
		public static readonly DependencyProperty SnapThresholdProperty;

		/// <summary>
		///     Identifies the AllowDragging dependency property.
		/// </summary>
		public static readonly DependencyProperty AllowDraggingProperty;

		/// <summary>
		///     Identifies the AllowDragOutOfView dependency property.
		/// </summary>
		public static readonly DependencyProperty AllowDragOutOfViewProperty;

		/// <summary>
		///     Identifies the CanBeDragged dependency property.
		/// </summary>
		public static readonly DependencyProperty CanBeDraggedProperty;
		#endregion

		/// <summary>
		/// SnapThreshold defaults to 20. CanBeDragged defaults to true, so every child is draggable
		/// unless it opts out.
		/// </summary>
		static GadgetEnvironment()
		{
			// Register the SnapThreshold property.
			SnapThresholdProperty = DependencyProperty.RegisterAttached("SnapThreshold", typeof (double), typeof (GadgetEnvironment),
			                                                                              new FrameworkPropertyMetadata(20.0, FrameworkPropertyMetadataOptions.AffectsRender));

			AllowDraggingProperty = DependencyProperty.Register("AllowDragging", typeof (bool), typeof (GadgetEnvironment), new PropertyMetadata(true));

			// Register the AllowDragOutOfView property.
			AllowDragOutOfViewProperty = DependencyProperty.Register("AllowDragOutOfView", typeof (bool), typeof (GadgetEnvironment), new UIPropertyMetadata(false));

			// Register the CanBeDragged property.
			CanBeDraggedProperty = DependencyProperty.RegisterAttached("CanBeDragged", typeof (bool), typeof (GadgetEnvironment), new UIPropertyMetadata(true));
		}

		public GadgetEnvironment()
		{
			// The snap rectangles are only recomputed here. A new SnapThreshold takes effect at
			// the next size change.
			SizeChanged += GadgetEnvironment_SizeChanged;
		}

		/// <summary>
		///     Returns a boolean indicating whether or not the specified user interface element can be dragged within a Canvas.
		/// </summary>
		/// <param name="uiElement">Returns true if the element can be dragged; otherwise, false.</param>
		public static bool GetCanBeDragged(UIElement uiElement)
		{
			if (uiElement == null) return false;
			return (bool) uiElement.GetValue(CanBeDraggedProperty);
		}

		/// <summary>
		///     Sets a boolean value indicating whether or not the specified user interface element can be dragged within a Canvas.
		/// </summary>
		/// <param name="uiElement">The UI element.</param>
		/// <param name="value">True if the element can be dragged, false otherwise.</param>
		public static void SetCanBeDragged(UIElement uiElement, bool value)
		{
			if (uiElement == null) return;
			uiElement.SetValue(CanBeDraggedProperty, value);
		}

		/// <summary>
		///     Gets a value indicating which side of the dragged element to modify.
		/// </summary>
		/// <param name="side1"></param>
		/// <param name="side2"></param>
		/// <param name="useSide1">On return, this value will be true if side1 should modified; otherwise, false.</param>
		/// <returns>Returns the original offset of the element.</returns>
		private static double ResolveOffset(double side1, double side2, out bool useSide1)
		{
			// Canvas offsets are NaN when unset. Left or Top wins; Right or Bottom is used only
			// when the first side is unset; with neither set, the result is 0 on the first side.
			// Example: Left unset, Right 30 gives 30 with useSide1 false.
			useSide1 = true;
			double result;
			if (Double.IsNaN(side1))
			{
				if (Double.IsNaN(side2))
					result = 0;
				else
				{
					result = side2;
					useSide1 = false;
				}
			}
			else
				result = side1;

			return result;
		}

		protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseLeftButtonDown(e);
			// Reset first, so a press on empty space or on a non-draggable child leaves no drag
			// active.
			_IsDragInProgress = false;
			// Position relative to the canvas; every move is measured from this point.
			_OriginalCursorLocation = e.GetPosition(this);

			// Identify the element that is being dragged.
			ElementBeingDragged = FindCanvasChild(e.Source as DependencyObject);

			// If nothing is being dragged there is nothing else to do here.
			if (ElementBeingDragged == null)
				return;

			// Get the horizontal and vertical offsets
			var leftOffset = GetLeft(ElementBeingDragged);
			var rightOffset = GetRight(ElementBeingDragged);
			var topOffset = GetTop(ElementBeingDragged);
			var bottomOffset = GetBottom(ElementBeingDragged);

			// Save the original horizontal and vertical offset of the dragged element.
			// These will be used to update the location of the dragged element when
			// the drag operation ends.
			_OriginalHorizontalOffset = ResolveOffset(leftOffset, rightOffset, out _ModifyLeftOffset);
			// Records which side each axis will be written to for the rest of the drag.
			_OriginalVerticalOffset = ResolveOffset(topOffset, bottomOffset, out _ModifyTopOffset);

			// If a drag is in progress, stop the event from being passed along.
			e.Handled = true;

			// Set drag in progress flag.
			_IsDragInProgress = true;
		}

		protected override void OnPreviewMouseMove(MouseEventArgs e)
		{
			base.OnPreviewMouseMove(e);

			// If an element is not being dragged or if dragging hasn't been enabled,
			// then there is nothing to do.
			if (ElementBeingDragged == null || !_IsDragInProgress)
				return;

			// When the Right or Bottom offset is written, the delta is subtracted, because that
			// offset grows toward the opposite edge. Example: Right 30 and a cursor move of +10
			// gives Right 20.
			var cursorLocation = e.GetPosition(this);

			// These values will store the new offsets of the drag element.
			double newHorizontalOffset, newVerticalOffset;

			// Determine if we need to adjust the offset for the left or for the right
			if (_ModifyLeftOffset)
				newHorizontalOffset = _OriginalHorizontalOffset + (cursorLocation.X - _OriginalCursorLocation.X);
			else
				newHorizontalOffset = _OriginalHorizontalOffset - (cursorLocation.X - _OriginalCursorLocation.X);

			// Determine if we need to adjust the offset for the top or for the bottom
			if (_ModifyTopOffset)
				newVerticalOffset = _OriginalVerticalOffset + (cursorLocation.Y - _OriginalCursorLocation.Y);
			else
				newVerticalOffset = _OriginalVerticalOffset - (cursorLocation.Y - _OriginalCursorLocation.Y);

			// Clamping tests the left or top edge before the right or bottom edge. On each axis
			// only one edge is corrected. Example: canvas width 500, element width 100, computed
			// Left 450: the right edge at 550 exceeds 500, so Left becomes 400.
			if (!AllowDragOutOfView)
			{
				// Get the bounding rect of the drag element.
				var elemRect = CalculateDragElementRect(newHorizontalOffset, newVerticalOffset);

				//If the element is being dragged out of the viewable area, 
				//determine what the real x and y offset should be in order to keep 
				//as much of the element visible as possible.
				var outOfHorzView = elemRect.Left < 0 || elemRect.Right > ActualWidth;
				var outOfVertView = elemRect.Top < 0 || elemRect.Bottom > ActualHeight;

				if (outOfHorzView)
				{
					if (elemRect.Left < 0)
						newHorizontalOffset = _ModifyLeftOffset ? 0 : ActualWidth - elemRect.Width;
					else if (elemRect.Right > ActualWidth)
						newHorizontalOffset = _ModifyLeftOffset ? ActualWidth - elemRect.Width : 0;
				}
				if (outOfVertView)
				{
					if (elemRect.Top < 0)
						newVerticalOffset = _ModifyTopOffset ? 0 : ActualHeight - elemRect.Height;
					else if (elemRect.Bottom > ActualHeight)
						newVerticalOffset = _ModifyTopOffset ? ActualHeight - elemRect.Height : 0;
				}
			}

			// Set the new offset of the dragged element. This is done through different means depending
			// on whether or not we are modifying the bottom/right or top/left offset.
			if (_ModifyLeftOffset)
				SetLeft(ElementBeingDragged, newHorizontalOffset);
			else
				SetRight(ElementBeingDragged, newHorizontalOffset);

			if (_ModifyTopOffset)
				SetTop(ElementBeingDragged, newVerticalOffset);
			else
				SetBottom(ElementBeingDragged, newVerticalOffset);

			// The region is cleared before snapping because SnapElement treats an existing region
			// as sticky. Without the reset, a snapped container could never leave its edge.
			if (ElementBeingDragged is IGadgetContainer)
			{
				var gadgetContainer = ElementBeingDragged as IGadgetContainer;
				gadgetContainer.RegionEnvironment = RegionEnvironment.NotSet;
				SnapElement(gadgetContainer);
			}                   
		}

		/// <summary>
		/// Any button release ends the drag. The property setter also releases mouse capture.
		/// </summary>
		protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseUp(e);
			// Release the dragged element.
			ElementBeingDragged = null;
		}

		/// <summary>
		///     Gets or set a boolean value indicating whether or not the child elements can be dragged.
		/// </summary>
		public bool AllowDragging
		{
			get { return (bool) GetValue(AllowDraggingProperty); }
			set { SetValue(AllowDraggingProperty, value); }
		}

		/// <summary>
		///     Gets or sets a boolean value indicating whether or not elements can be dragged outside the visible area of the canvas.
		/// </summary>
		public bool AllowDragOutOfView
		{
			get { return (bool) GetValue(AllowDragOutOfViewProperty); }
			set { SetValue(AllowDragOutOfViewProperty, value); }
		}

		/// <summary>
		///     Gets or sets the element that is currently being dragged.
		/// </summary>
		public UIElement ElementBeingDragged
		{
			get
			{
				// While AllowDragging is false, this reads null even if a field is still set, so
				// turning it off mid-drag stops further moves.
				if (!AllowDragging)
					return null;
				return _ElementBeingDragged;
			}
			// Capture on the previous element is always released first. Only elements with
			// CanBeDragged true are kept and captured; null yields false, so it simply clears the
			// drag.
			protected set
			{
				// Release the previous element being dragged.
				if (_ElementBeingDragged != null)
					_ElementBeingDragged.ReleaseMouseCapture();

				if (!AllowDragging)
				{
					_ElementBeingDragged = null;
					return;
				}

				// Set and capture the newly dragged element if it can be dragged.
				if (GetCanBeDragged(value))
				{
					_ElementBeingDragged = value;
					// With capture, moves and the release keep reaching the element, and tunnel
					// through this canvas, even after the cursor leaves it.
					_ElementBeingDragged.CaptureMouse();
				}
				else
				{
					_ElementBeingDragged = null;
				}
			}
		}

		/// <summary>
		///     Gets or sets the size of the region which gadget container will be align at left, right, top or bottom of GadgetEnvironment.
		/// </summary>
		public double SnapThreshold
		{
			get { return (double) GetValue(SnapThresholdProperty); }
			set { SetValue(SnapThresholdProperty, value); }
		}

		/// <summary>
		///     Ensures the zindexes of all children are such that the specified element is on top of the z-order.
		/// </summary>
		/// <param name="element">The targeted element. Cannot be null.</param>
		public void BringToFront(UIElement element)
		{
			UpdateZOrder(element, true);
		}

		/// <summary>
		///     Searches up the visual or logical tree until it finds a user interface element that is this element's parent.
		/// </summary>
		public UIElement FindCanvasChild(DependencyObject depObj)
		{
			// Walks up from the event source to the direct child of this canvas. Returns null when
			// the source lies in no child, including the canvas itself.
			while (depObj != null)
			{
				var elem = depObj as UIElement;
				if (elem != null && Children.Contains(elem))
					break;

				// If the current element is a part of the visual tree, then we need to call the
				// VisualTreeHelper class to find its parent. Otherwise, we need to call the LogicalTreeHelper
				// class to find its parent.
				if (depObj is Visual || depObj is Visual3D)
					depObj = VisualTreeHelper.GetParent(depObj);
				else
					depObj = LogicalTreeHelper.GetParent(depObj);
			}
			return depObj as UIElement;
		}

		/// <summary>
		///     Ensures the zindexes of all children are such that the specified element is on bottom of the z-order.
		/// </summary>
		/// <param name="element">The targeted element. Cannot be null.</param>
		public void SendToBack(UIElement element)
		{
			UpdateZOrder(element, false);
		}

		/// <summary>
		///     Returns a rectangle that represents the element being dragged if it were dropped at the specified offset location.
		/// </summary>
		/// <param name="newHorizOffset">The new horizontal offset of the dragged element.</param>
		/// <param name="newVertOffset">The new vertical offset of the dragged element.</param>
		private Rect CalculateDragElementRect(double newHorizOffset, double newVertOffset)
		{
			if (ElementBeingDragged == null)
				throw new InvalidOperationException("ElementBeingDragged is null.");

			// RenderSize is the size from the last arrange.
			var elemSize = ElementBeingDragged.RenderSize;
			double x, y;

			// Converts Right or Bottom offsets into top-left coordinates. Example: canvas width
			// 500, Right 30, element width 100 gives x 370.
			if (_ModifyLeftOffset)
				x = newHorizOffset;
			else
				x = ActualWidth - newHorizOffset - elemSize.Width;

			if (_ModifyTopOffset)
				y = newVertOffset;
			else
				y = ActualHeight - newVertOffset - elemSize.Height;

			return new Rect(new Point(x, y), elemSize);
		}

		private void GadgetEnvironment_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Rectangles are rebuilt before relocation, so re-snapping uses the new size.
			SetSnapRectanges(e.NewSize);
			RelocateSnappedContainers();
		}

		private void RelocateSnappedContainers()
		{
			foreach (var child in Children)
			{
				if (child is IGadgetContainer)
				{
					var childGadgetContainer = child as IGadgetContainer;

					// Only containers already holding a region are moved. Their region is sticky,
					// so a right-snapped container stays on the right edge after a resize.
					if (!childGadgetContainer.RegionEnvironment.Equals(RegionEnvironment.NotSet))
						SnapElement(childGadgetContainer);
				}
			}
		}

		private void SetSnapRectanges(Size size)
		{
			// Left and Right strips span the full height. Top and Bottom strips leave out the
			// corners. Example: 800x600 with threshold 20 gives left (0,0,20,600), right
			// (780,0,20,600), top (20,0,760,20) and bottom (20,580,760,20).
			_LeftSnapRect.Location = new Point(0, 0);
			_LeftSnapRect.Size = new Size(SnapThreshold, size.Height);

			_RightSnapRect.Location = new Point(size.Width - SnapThreshold, 0);
			_RightSnapRect.Size = new Size(SnapThreshold, size.Height);

			_TopSnapRect.Location = new Point(SnapThreshold, 0);
			_TopSnapRect.Size = new Size(size.Width - SnapThreshold*2, SnapThreshold);

			_BottomSnapRect.Location = new Point(SnapThreshold, size.Height - SnapThreshold);
			_BottomSnapRect.Size = new Size(size.Width - SnapThreshold*2, SnapThreshold);
		}

		private void SnapElement(IGadgetContainer gadgetContainer)
		{
			var gadgetControl = gadgetContainer as UIElement;

			if (gadgetControl != null)
			{
				// Position comes from Left and Top only.
				var gadgetControlRect = new Rect
				                        {
				                        	X = GetLeft(gadgetControl),
				                        	Y = GetTop(gadgetControl),
				                        	Size = gadgetControl.RenderSize
				                        };

				// Tests run in the order Left, Right, Top, Bottom. An element touching both the
				// left and top strips snaps left. Only one coordinate is set; the other keeps its
				// value.
				if (_LeftSnapRect.IntersectsWith(gadgetControlRect) ||
				    gadgetContainer.RegionEnvironment.Equals(RegionEnvironment.Left))
				{
					SetLeft(gadgetControl, 0);
					gadgetContainer.RegionEnvironment = RegionEnvironment.Left;
				}
				else if (_RightSnapRect.IntersectsWith(gadgetControlRect) ||
				         gadgetContainer.RegionEnvironment.Equals(RegionEnvironment.Right))
				{
					// Example: canvas width 800 and element width 100 gives Left 700.
					SetLeft(gadgetControl, ActualWidth - gadgetControlRect.Width);
					gadgetContainer.RegionEnvironment = RegionEnvironment.Right;
				}
				else if (_TopSnapRect.IntersectsWith(gadgetControlRect) ||
				         gadgetContainer.RegionEnvironment.Equals(RegionEnvironment.Top))
				{
					SetTop(gadgetControl, 0);
					gadgetContainer.RegionEnvironment = RegionEnvironment.Top;
				}
				else if (_BottomSnapRect.IntersectsWith(gadgetControlRect) ||
				         gadgetContainer.RegionEnvironment.Equals(RegionEnvironment.Bottom))
				{
					SetTop(gadgetControl, ActualHeight - gadgetControlRect.Height);
					gadgetContainer.RegionEnvironment = RegionEnvironment.Bottom;
				}
			}
		}

		/// <summary>
		///     Ensures the zindexes of all children are such that the specified element is on top of or at the bottom of the
		///     z-order of the canvas.
		/// </summary>
		/// <param name="element">The targeted element. Cannot be null.</param>
		/// <param name="bringToFront">True to bring it to the front, false to send it to the back.</param>
		private void UpdateZOrder(UIElement element, bool bringToFront)
		{
			// A null element or one that is not a child of this canvas throws.
			if (element == null)
				throw new ArgumentNullException("element");
			if (!Children.Contains(element))
				throw new ArgumentException("Must be a child element of the Canvas.", "element");

			// Determine the Z-index for the element given.
			int orgZindex = -1; // set to -1 so we can tell later if it wasn't set to a valid value
			if (bringToFront)
			{
				// Loop through all of the elements and count the visible ones.
				foreach (UIElement child in Children)
				{
					// Collapsed children are not counted. With 4 visible children, the element
					// brought to front gets 3.
					if (child.Visibility != Visibility.Collapsed)
						++orgZindex;
				}
			}
			else
			{
				// Set the z-index to 0 so that it is at the back of all other elements.
				orgZindex = 0;
			}

			// If we are going to send an element to the back of the z-order then we want to increment
			// all of the z indexes that will be displayed on top of it.
			var increment = orgZindex == 0 ? +1 : -1;

			// The element's z-index before the change. Only children on the far side of it are
			// shifted by one, so the others keep their relative order.
			var newZindex = GetZIndex(element);
			foreach (UIElement child in Children)
			{
				if (child == element)
				{
					SetZIndex(element, orgZindex);
				}
				else
				{
					var oldZindex = GetZIndex(child);
					if ((bringToFront && newZindex < oldZindex) || (!bringToFront && oldZindex < newZindex))
						SetZIndex(child, oldZindex + increment);
				}
			}
		}
	}
}
