/*
 * Checked drives the text: any change, from a tap or a binding, sets a check mark or empty text. A
 * tap flips Checked first and then raises the event and runs the command, so both see the new
 * value.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// Check box drawn as a bordered button: a tap toggles Checked, raises CheckedChanged and runs
    /// CheckedCommand with the new value.
    /// </summary>
    public class CheckBox : Button
    {
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((CheckBox)b).Text = (bool)n ? "\u2713" : string.Empty);

        public static readonly BindableProperty CheckedCommandProperty =
            BindableProperty.Create(nameof(CheckedCommand), typeof(ICommand), typeof(CheckBox), null);

        public event EventHandler<EventArgs> CheckedChanged;

        public CheckBox()
        {
            // Matches the unchecked default, because propertyChanged does not run for the default
            // value.
            Text = string.Empty;
            // The value of the assignment, the new state, is what OnCheckedChanged receives.
            Clicked += (s, e) => OnCheckedChanged(Checked = !Checked);
        }

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        public ICommand CheckedCommand
        {
            get { return (ICommand)GetValue(CheckedCommandProperty); }
            set { SetValue(CheckedCommandProperty, value); }
        }

        public int BorderRadius
        {
            get { return CornerRadius; }
            set { CornerRadius = value; }
        }

        /// <summary>
        /// Reached only from a tap; setting Checked from code or a binding raises neither the event
        /// nor the command.
        /// </summary>
        void OnCheckedChanged(bool value)
        {
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            if (CheckedCommand != null && CheckedCommand.CanExecute(value))
                CheckedCommand.Execute(value);
        }
    }
}
