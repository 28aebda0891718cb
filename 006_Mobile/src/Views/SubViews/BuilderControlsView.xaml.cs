/*
 * A Xamarin.Forms panel of product-builder buttons, where the list of product operations decides
 * which buttons show. Each constructor first hides every button, and the list constructor then
 * reveals only the stack matching each operation. Tap handlers cast BindingContext to
 * MultiSurfaceProductBuilderViewModel and either call into it or open a sub-view, then set
 * HasContent to true. BindingContext must therefore be that view model before any tap. When
 * BindingContext changes, it is passed on to the font size and font colour views.
 */
#region

using System;
using System.Collections.Generic;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Models;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace Mobile.Views.SubViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BuilderControlsView : ContentView
	{
		public delegate Theme GetSelectedThemeEvent();

		public StackLayout RotateControlStack { get => RotateControl; }

		public StackLayout ReplaceControlStack { get => ReplaceControl; }

		public StackLayout ThemeColorStack { get => ColorView; }

		public StackLayout CornerTypeStack { get => CornerType; }

		public StackLayout EditTextStack { get => EditTextControl; }

		public StackLayout FontFamilyStack { get => FontFamilyControl; }

		public StackLayout FontColorStack { get => FontColorControl; }

		public StackLayout FontSizeStack { get => FontSizeControl; }

		private NameViewPairing _nameViewPairing;
		private ProductOperationTab _productOperationTab;

		public FlexLayout ParentControlLayout { get => ControlsView;  }

		public GetSelectedThemeEvent GetSelectedTheme;

		public BuilderControlsView ()
		{
			InitializeComponent ();
			DisableAllOperations();
		}

		public BuilderControlsView (List<ProductOperation> operations)
		{
			InitializeComponent ();
			DisableAllOperations();

			// Operations with no case here leave their button hidden, and a repeated operation
			// only sets the same flag again. A null list throws here.
			foreach (var productOperation in operations)
			{
				switch (productOperation)
				{
					case ProductOperation.RotatePhoto:
						RotateControl.IsVisible = true;
						break;
					case ProductOperation.ReplacePhoto:
						ReplaceControl.IsVisible = true;
						break;
					case ProductOperation.ChangeColor:
						ColorView.IsVisible = true;
						break;
					case ProductOperation.CornerType:
						CornerType.IsVisible = true;
						break;
					case ProductOperation.EditText:
						EditTextControl.IsVisible = true;
						break;
					case ProductOperation.FontFamily:
						FontFamilyControl.IsVisible = true;
						break;
					case ProductOperation.FontColor:
						FontColorControl.IsVisible = true;
						break;
					case ProductOperation.FontSize:
						FontSizeControl.IsVisible = true;
						break;
				}
			}
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// Forms raises this with "BindingContext" whenever the context is replaced. Forwarding
			// it keeps FontSizeView and FontColorView on the same view model as this panel.
			if (propertyName == "BindingContext")
			{
				FontSizeView.BindingContext = BindingContext;
				FontColorView.BindingContext = BindingContext;
			}
		}

		private void RotateControl_Tapped(object sender, EventArgs e)
		{
			var viewModel = (MultiSurfaceProductBuilderViewModel) BindingContext;

			viewModel.RotateImage(true);
		}

		private void ReplacePhoto_Tapped(object sender, EventArgs e)
		{
			((MultiSurfaceProductBuilderViewModel) BindingContext).ReplacePhoto();
		}

		private void ThemeColor_Tapped(object sender, EventArgs e)
		{
			// Hides the colour and corner buttons so the picker takes their place. Each call adds
			// a new ThemeColorView to ControlsView.
			CornerType.IsVisible = false;
			ColorView.IsVisible = false;

			ThemeColorView themeColorView = new ThemeColorView();
			themeColorView.BindingContext = BindingContext;

			ControlsView.Children.Add(themeColorView);

			((MultiSurfaceProductBuilderViewModel) BindingContext).HasContent = true;
		}

		private void CornerType_Tapped(object sender, EventArgs e)
		{
			CornerType.IsVisible = false;
			ColorView.IsVisible = false;
			// No BindingContext is set on this view, so it inherits ControlsView's context through
			// normal Forms propagation.
			ControlsView.Children.Add(new CornerTypeView());

			((MultiSurfaceProductBuilderViewModel) BindingContext).HasContent = true;
		}

		private void DisableAllOperations()
		{
			RotateControl.IsVisible = false;
			ReplaceControl.IsVisible = false;
			CornerType.IsVisible = false;
			ColorView.IsVisible = false;
			FontColorControl.IsVisible = false;
			FontFamilyControl.IsVisible = false;
			FontSizeControl.IsVisible = false;
			EditTextControl.IsVisible = false;

			// FontSizeView is a sub-view, not an operation button. Hiding it here lets
			// SetCurrentControlView close it when another view is shown.
			FontSizeView.IsVisible = false;
		}
		private void FontFamily_Tapped(object sender, EventArgs e)
		{
			var viewmodel = (MultiSurfaceProductBuilderViewModel) BindingContext;

			viewmodel.FontFamilyButtonTapped();
		}

		private void FontColor_Tapped(object sender, EventArgs e)
		{
			SetCurrentControlView(FontColorView);

			((MultiSurfaceProductBuilderViewModel) BindingContext).HasContent = true;
		}

		private void SetCurrentControlView(View view)
		{
			// Hides every operation button and FontSizeView before showing the chosen view. For
			// example, a font size tap leaves only FontSizeView visible.
			DisableAllOperations();
			view.IsVisible = true;
		}

		private void EditText_Tapped(object sender, EventArgs e)
		{
			var viewmodel = (MultiSurfaceProductBuilderViewModel) BindingContext;
			viewmodel.EditText();
		}

		private void FontSize_Tapped(object sender, EventArgs e)
		{
			SetCurrentControlView(FontSizeView);

			((MultiSurfaceProductBuilderViewModel) BindingContext).HasContent = true;
		}
	}
}
