/*
 * Routes view navigation through one registered workflow object held in static state. Register
 * must run first; until then both NavigateTo overloads throw InvalidOperationException. The
 * two-argument overload stores its argument list, and the one-argument overload passes that stored
 * list on. Argument exposes the same list, so a list stays in effect for later navigations until
 * another one replaces it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daldania.Models;
using daldania.Presenters;
using daldania.Views;

namespace daldania
{
    public static class ApplicationController
    {
        private static INavigationWorkflow instance;
        private static SortedList<string, string> navigationArgument;

        public static void Register(INavigationWorkflow service)
        {
            if (service == null)
            {
                throw new ArgumentException();
            }

            instance = service;
        }

        public static void NavigateTo(string view)
        {
            if (instance == null)
            {
                throw new InvalidOperationException();
            }

            // The wait cursor is reset in the finally block, so it clears even when the workflow
            // throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                instance.NavigateTo(view, navigationArgument);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public static void NavigateTo(
            string view,
            SortedList<string, string> argument)
        {
            if (instance == null)
            {
                throw new InvalidOperationException();
            }

            navigationArgument = argument;
            NavigateTo(view);
        }

        public static SortedList<string, string> Argument
        {
            get
            {
                return navigationArgument;
            }
        }
    }
}
