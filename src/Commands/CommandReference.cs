using System;
using System.Windows;
using System.Windows.Input;

namespace AlleLix.Commands
{
    // We need to implement a freezable object so that the XAML properly handles data binding
    // between the button and our command. Otherwise, the button's "IsEnabled" property will
    // remain false because it won't know to re-check the CanExecute value after the path
    // has been provided to the source and target objects by the XAML. 

    public class CommandReference : Freezable, ICommand
    {
        /// <summary>
        /// Freezable requires this for cloning and freezing; it returns an empty instance, and WPF
        /// copies the dependency property values onto it.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new CommandReference();
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Held here so that commands keeping their handlers as weak references do not lose it.
        /// </summary>
        private readonly EventHandler forwardCanExecuteChanged;

        public CommandReference()
        {
            forwardCanExecuteChanged = (sender, e) =>
            {
                EventHandler handler = CanExecuteChanged;
                if (handler != null)
                    handler(sender, e);
            };
        }

        /// <summary>
        /// Returns false while no Command is bound, so a bound control stays disabled until the
        /// binding supplies one.
        /// </summary>
        public bool CanExecute(object parameter) //CanExecute method from the ICommand interface that allows us to verify that our command is ready to be executed.
        {
            if (Command != null)
                return Command.CanExecute(parameter);
            else
                return false;
        }

        public void Execute(object parameter)
        {
            Command.Execute(parameter);
        }

        /// <summary>
        /// Moves the forwarded CanExecuteChanged subscription from the old command to the new one.
        /// The forwarder raises this reference's event with the handlers it holds when it fires.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CommandReference commandRef = d as CommandReference;
            ICommand oldCommand = e.OldValue as ICommand;
            ICommand newCommand = e.NewValue as ICommand;

            if (oldCommand != null)
                oldCommand.CanExecuteChanged -= commandRef.forwardCanExecuteChanged;

            if (newCommand != null)
                newCommand.CanExecuteChanged += commandRef.forwardCanExecuteChanged;
        }

        public ICommand Command
        {
            get
            {
                return (ICommand)GetValue(CommandProperty);
            }
            set
            {
                SetValue(CommandProperty, value);
            }
        }

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command",
                                        typeof(ICommand),
                                        typeof(CommandReference),
                                        new PropertyMetadata(new PropertyChangedCallback(OnCommandChanged)));
    }
}
