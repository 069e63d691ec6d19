using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace AlleLix.Commands
{
    /// <summary>
    /// Keeps the CanExecuteChanged handlers of DelegateCommand by weak reference, so a command
    /// does not keep the controls bound to it alive, and moves them on and off
    /// CommandManager.RequerySuggested.
    /// </summary>
    internal class CommandManagerHelper
    {
        /// <summary>
        /// Makes the list, with room for DefaultListSize handlers, when it does not exist yet.
        /// </summary>
        internal static void AddWeakReferenceHandler(ref List<WeakReference> Handlers, EventHandler Handler, int DefaultListSize)
        {
            if (Handlers == null)
            {
                Handlers = (DefaultListSize > 0 ? new List<WeakReference>(DefaultListSize) : new List<WeakReference>());
            }
            Handlers.Add(new WeakReference(Handler));
        }

        /// <summary>
        /// Drops the given handler and every handler that has been collected.
        /// </summary>
        internal static void RemoveWeakReferenceHandler(List<WeakReference> Handlers, EventHandler Handler)
        {
            if (Handlers != null)
            {
                for (int i = Handlers.Count - 1; i >= 0; i--)
                {
                    EventHandler existingHandler = Handlers[i].Target as EventHandler;
                    if (existingHandler == null || existingHandler == Handler)
                    {
                        Handlers.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Invokes the live handlers and drops the collected ones. The live handlers are gathered
        /// first, so a handler that unsubscribes while it runs does not disturb the loop.
        /// </summary>
        internal static void CallWeakReferenceHandlers(List<WeakReference> Handlers)
        {
            if (Handlers != null)
            {
                List<EventHandler> lstCallees = new List<EventHandler>();
                for (int i = Handlers.Count - 1; i >= 0; i--)
                {
                    EventHandler handler = Handlers[i].Target as EventHandler;
                    if (handler == null)
                    {
                        Handlers.RemoveAt(i);
                    }
                    else
                    {
                        lstCallees.Insert(0, handler);
                    }
                }

                foreach (EventHandler handler in lstCallees)
                {
                    handler(null, EventArgs.Empty);
                }
            }
        }

        internal static void AddHandlersToRequerySuggested(List<WeakReference> Handlers)
        {
            if (Handlers != null)
            {
                foreach (WeakReference handlerRef in Handlers)
                {
                    EventHandler handler = handlerRef.Target as EventHandler;
                    if (handler != null)
                    {
                        CommandManager.RequerySuggested += handler;
                    }
                }
            }
        }

        internal static void RemoveHandlersFromRequerySuggested(List<WeakReference> Handlers)
        {
            if (Handlers != null)
            {
                foreach (WeakReference handlerRef in Handlers)
                {
                    EventHandler handler = handlerRef.Target as EventHandler;
                    if (handler != null)
                    {
                        CommandManager.RequerySuggested -= handler;
                    }
                }
            }
        }
    }
}
