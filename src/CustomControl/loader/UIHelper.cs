/*
 * Shows and hides a loader control over the main window's base grid, and turns every Button under
 * a given visual element on or off. StartLoader and StopLoader run their work on the dispatcher
 * passed to them. Both depend on MainWindowBaseGrid having been set first. DisableControls and
 * EnableControls find their buttons with the recursive FindVisualChildren walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleLix.CustomControl.loader
{
    public class UIHelper
    {

        /// <summary>
        /// Null until assigned, so StartLoader and StopLoader fail if they are called before this
        /// is set.
        /// </summary>
        public static Grid MainWindowBaseGrid = null;
        public static loader LoaderControl = new loader();

        public static void StartLoader(System.Windows.Threading.Dispatcher CurrentDispatcher)
        {
            // Invoke blocks until the loader has been made and added on the dispatcher's thread,
            // which owns the grid, whatever thread calls this.
            CurrentDispatcher.Invoke(new Action(() =>
            {
                // Each call makes a new loader, so StopLoader only removes the one made by the
                // latest StartLoader.
                LoaderControl = new loader();
                LoaderControl.VerticalAlignment = VerticalAlignment.Center;
                LoaderControl.HorizontalAlignment = HorizontalAlignment.Center;
                // Spanning ten rows and columns lets the loader cover a grid of up to that size.
                Grid.SetRowSpan(LoaderControl, 10);
                Grid.SetColumnSpan(LoaderControl, 10);
                MainWindowBaseGrid.Children.Add(LoaderControl);
            }));
        }

        public static void StopLoader(System.Windows.Threading.Dispatcher CurrentDispatcher)
        {
            CurrentDispatcher.Invoke(new Action(() =>
            {
                MainWindowBaseGrid.Children.Remove(LoaderControl);
            }));
        }

        public static void DisableControls(object ParentControl)
        {
            // If the argument is not a DependencyObject, the cast gives null and no buttons are
            // found.
            foreach (Button item in FindVisualChildren<Button>(ParentControl as DependencyObject))
            {
                item.IsEnabled = false;
            }
        }

        public static void EnableControls(object ParentControl)
        {
            foreach (Button item in FindVisualChildren<Button>(ParentControl as DependencyObject))
            {
                item.IsEnabled = true;
            }
        }

        //FindVisualChildren
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                // The walk is depth-first: each matching child comes before its own descendants.
                // It keeps searching under a match, so nested buttons are found too.
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
    }
}
