/*
 * Because the base shares the picker's binding context, SelectionChangedCommand can bind to the
 * page's view model. The command gets the item itself, not its index.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Mobile.Behaviors
{
    /// <summary>
    /// Runs SelectionChangedCommand with the picker's selected item when the selection changes.
    /// </summary>
    public class PickerCommandBehavior : BehaviorBase<Picker>
    {
        public static readonly BindableProperty SelectionChangedCommandProperty =
            BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(PickerCommandBehavior), null);

        public ICommand SelectionChangedCommand
        {
            get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
            set { SetValue(SelectionChangedCommandProperty, value); }
        }

        protected override void OnAttachedTo(Picker bindable)
        {
            base.OnAttachedTo(bindable);
            // Subscribed after the base call, so the binding context is already copied when the
            // first change arrives.
            bindable.SelectedIndexChanged += OnSelectedIndexChanged;
        }

        protected override void OnDetachingFrom(Picker bindable)
        {
            bindable.SelectedIndexChanged -= OnSelectedIndexChanged;
            base.OnDetachingFrom(bindable);
        }

        void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The item is read from the sender when the event fires. When the selection is cleared
            // SelectedItem is null, and CanExecute sees that same null.
            var item = ((Picker)sender).SelectedItem;
            if (SelectionChangedCommand != null && SelectionChangedCommand.CanExecute(item))
                SelectionChangedCommand.Execute(item);
        }
    }
}
