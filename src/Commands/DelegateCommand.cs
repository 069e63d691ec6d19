using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace AlleLix.Commands
{
    /// <summary>
    /// A command whose sole purpose is to 
    /// relay its functionality to other
    /// objects by invoking delegates. The
    /// default return value for the CanExecute
    /// method is 'true'.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        #region Fields

        /// <summary>
        /// There are two independent delegate pairs, and each constructor fills one of them. The
        /// explicit ICommand members ask both CanExecute checks and run the pair that was filled,
        /// so a command built either way works when a control binds it.
        /// </summary>
        readonly Action pExecuteMethod = null;
        readonly Func<bool> pCanExecuteMethod = null;
        bool pIsAutomaticRequeryDisabled = false;
        List<WeakReference> canExecuteChangedHandlers;
        private readonly Predicate<object> canExecute;
        private readonly Action<object> execute;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="DelegateCommand"/>.        
        /// </summary>
        public DelegateCommand() //Added
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="DelegateCommand"/>.        
        /// </summary>
        /// <param name="executeMethod"></param>
        public DelegateCommand(Action executeMethod) //Old method
            : this(executeMethod, null, false)
        {
        }

        /// <summary>
        /// Initalizes a new instance of <see cref="DelegateCommand"/>
        /// </summary>
        /// <param name="executeMethod"></param>
        /// <param name="canExecuteMethod"></param>
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod) //Added (canExecuteMethod)
            : this(executeMethod, canExecuteMethod, false)
        {
        }

        /// <summary>
        /// Creates a new command with parameterized execution logic.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
          : this()
        {
            // this() sets nothing else, so pExecuteMethod stays null and ICommand.Execute runs
            // this execute action instead.
            this.canExecute = canExecute;
            this.execute = execute;
        }


        /// <summary>
        /// All logic is defined here.
        /// </summary>
        /// <param name="executeMethod"></param>
        /// <param name="canExecuteMethod"></param>
        /// <param name="isAutomaticRequeryDisabled"></param>
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod, bool isAutomaticRequeryDisabled) //Old method
        {
            // A null execute delegate is rejected. A null canExecute is allowed and means the
            // command can always execute.
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            pExecuteMethod = executeMethod;
            pCanExecuteMethod = canExecuteMethod;
            pIsAutomaticRequeryDisabled = isAutomaticRequeryDisabled;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method to determine if the command can be executed
        /// </summary>
        public bool CanExecute()
        {
            if (pCanExecuteMethod != null)
            {
                return pCanExecuteMethod();
            }
            return true;
        }

        /// <summary>
        /// Method to determine if the parameterized command can be executed
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always executable.
            return canExecute == null || canExecute(parameter);
        }

        /// <summary>
        /// Execution of the command
        /// </summary>
        public void Execute()
        {
            if (pExecuteMethod != null)
            {
                pExecuteMethod();
            }
        }

        /// <summary>
        /// Execution of the parameterized command
        /// </summary>
        public void Execute(object parameter)
        {
            execute(parameter);
        }

        /// <summary>
        /// Property to enable or disable CommandManager's automatic requery on this command
        /// </summary>
        public bool IsAutomaticRequeryDisabled
        {
            get
            {
                return pIsAutomaticRequeryDisabled;
            }
            set
            {
                // Toggling passes the recorded handlers to CommandManagerHelper to detach them
                // from or reattach them to requery. Setting the same value does nothing.
                if (pIsAutomaticRequeryDisabled != value)
                {
                    if (value)
                    {
                        CommandManagerHelper.RemoveHandlersFromRequerySuggested(canExecuteChangedHandlers);
                    }
                    else
                    {
                        CommandManagerHelper.AddHandlersToRequerySuggested(canExecuteChangedHandlers);
                    }
                    pIsAutomaticRequeryDisabled = value;
                }
            }
        }


        /// <summary>
        /// Raises the CanExecuteChaged event.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged();
        }

        /// <summary>
        /// Protected virtual method to raise CanExecuteChanged event
        /// </summary>
        protected virtual void OnCanExecuteChanged()
        {
            // Notifies the recorded handlers directly, independent of CommandManager, so this
            // works even while automatic requery is disabled.
            CommandManagerHelper.CallWeakReferenceHandlers(canExecuteChangedHandlers);
        }
        #endregion

        #region ICommand Members

        /// <summary>
        /// ICommand.CanExecuteChanged implementation
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Handlers go to RequerySuggested only while automatic requery is on. They are
                // always recorded in the list, so RaiseCanExecuteChanged reaches them and
                // re-enabling requery can reattach them.
                if (!pIsAutomaticRequeryDisabled)
                {
                    CommandManager.RequerySuggested += value;
                }
                CommandManagerHelper.AddWeakReferenceHandler(ref canExecuteChangedHandlers, value, 2);
            }
            remove
            {
                // Mirrors add; the flag must be read the same way here, or a handler stays
                // attached to RequerySuggested.
                if (!pIsAutomaticRequeryDisabled)
                {
                    CommandManager.RequerySuggested -= value;
                }
                CommandManagerHelper.RemoveWeakReferenceHandler(canExecuteChangedHandlers, value);
            }
        }

        bool ICommand.CanExecute(object parameter)
        {
            // Each check is true when its own delegate is missing.
            return CanExecute() && CanExecute(parameter);
        }

        void ICommand.Execute(object parameter)
        {
            if (execute != null)
            {
                Execute(parameter);
            }
            else
            {
                Execute();
            }
        }

        #endregion
    }

    /// <summary>
    /// This class allows delegating the commanding logic to methods passed as parameters,
    /// and enables a View to bind commands to objects that are not part of the element tree.
    /// </summary>
    /// <typeparam name="T">Type of the parameter passed to the delegates</typeparam>
    public class DelegateCommand<T> : ICommand
    {
        #region Fields

        /// <summary>
        /// Typed variant of the parameterless pattern; the same requery and weak-handler rules
        /// apply.
        /// </summary>
        readonly Action<T> pExecuteMethod = null;
        readonly Func<T, bool> pCanExecuteMethod = null;
        bool pIsAutomaticRequeryDisabled = false;
        List<WeakReference> canExecuteChangedHandlers;

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, null, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
            : this(executeMethod, canExecuteMethod, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, bool isAutomaticRequeryDisabled)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            pExecuteMethod = executeMethod;
            pCanExecuteMethod = canExecuteMethod;
            pIsAutomaticRequeryDisabled = isAutomaticRequeryDisabled;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method to determine if the command can be executed
        /// </summary>
        public bool CanExecute(T parameter)
        {
            if (pCanExecuteMethod != null)
            {
                return pCanExecuteMethod(parameter);
            }
            return true;
        }

        /// <summary>
        /// Execution of the command
        /// </summary>
        public void Execute(T parameter)
        {
            if (pExecuteMethod != null)
            {
                pExecuteMethod(parameter);
            }
        }

        /// <summary>
        /// Raises the CanExecuteChaged event.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged();
        }

        /// <summary>
        /// Protected virtual method to raise CanExecuteChanged event
        /// </summary>
        protected virtual void OnCanExecuteChanged()
        {
            CommandManagerHelper.CallWeakReferenceHandlers(canExecuteChangedHandlers);
        }


        /// <summary>
        /// Property to enable or disable CommandManager's automatic requery on this command
        /// </summary>
        public bool IsAutomaticRequeryDisabled
        {
            get
            {
                return pIsAutomaticRequeryDisabled;
            }
            set
            {
                if (pIsAutomaticRequeryDisabled != value)
                {
                    if (value)
                    {
                        CommandManagerHelper.RemoveHandlersFromRequerySuggested(canExecuteChangedHandlers);
                    }
                    else
                    {
                        CommandManagerHelper.AddHandlersToRequerySuggested(canExecuteChangedHandlers);
                    }
                    pIsAutomaticRequeryDisabled = value;
                }
            }
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// ICommand.CanExecuteChanged implementation
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (!pIsAutomaticRequeryDisabled)
                {
                    CommandManager.RequerySuggested += value;
                }
                CommandManagerHelper.AddWeakReferenceHandler(ref canExecuteChangedHandlers, value, 2);
            }
            remove
            {
                if (!pIsAutomaticRequeryDisabled)
                {
                    CommandManager.RequerySuggested -= value;
                }
                CommandManagerHelper.RemoveWeakReferenceHandler(canExecuteChangedHandlers, value);
            }
        }

        bool ICommand.CanExecute(object parameter)
        {
            // if T is of value type and the parameter is not
            // set yet, then return false if CanExecute delegate
            // exists, else return true
            if (parameter == null &&
                typeof(T).IsValueType)
            {
                return (pCanExecuteMethod == null);
            }
            // Any parameter that is not a T throws InvalidCastException here.
            return CanExecute((T)parameter);
        }

        void ICommand.Execute(object parameter)
        {
            // A parameter that is not a T throws InvalidCastException. A null parameter, which
            // CanExecute allows when no predicate is set, runs the action with default(T).
            Execute(parameter == null ? default(T) : (T)parameter);
        }

        #endregion
    }
}
