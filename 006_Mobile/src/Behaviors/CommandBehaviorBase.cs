using System.Windows.Input;
using Xamarin.Forms;

namespace Mobile.Behaviors
{
    /// <summary>
    /// Behavior that runs Command with the arguments of an event of the view it is attached to.
    /// </summary>
    public class CommandBehaviorBase<T> : BehaviorBase<T> where T : BindableObject
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CommandBehaviorBase<T>), null);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected void Execute(object parameter)
        {
            if (Command != null && Command.CanExecute(parameter))
                Command.Execute(parameter);
        }
    }
}
