/*
 * Exercises login, the menu, site switching, shortcut keys and capture sessions end to end against
 * the local service that the shared "service" collection fixture starts once. xUnit builds a new
 * SessionTests for each test, and the constructor logs in again each time. The service's data and
 * the static Configuration, ApplicationController and WebAccessProvider are shared across tests,
 * so one test can see what an earlier one saved. The fixture's recording workflow observes
 * navigation in place of real views. Several tests set the static navigation argument first and
 * then build the presenter that reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using daldania.Helpers;
using daldania.Models;
using daldania.Presenters;
using daldania.Views;
using Xunit;

namespace daldania.Tests
{
    /// <summary>
    /// Login, menu, site switch, shortcuts and capture sessions against the stand-in service.
    /// </summary>
    [Collection("service")]
    public class SessionTests
    {
        private readonly ServiceFixture service;

        /// <summary>
        /// The settings are reloaded and the site is cleared before logging in, so login itself has
        /// to pick the site; the menu test later expects it to be S01. The login notification text
        /// is passed as the assertion message, so a failed login reports the service's reason.
        /// </summary>
        public SessionTests(ServiceFixture service)
        {
            this.service = service;
            Configuration.LoadApplicationSettings();
            Configuration.LoadShortcutSettings();
            Configuration.Site = null;
            MenuView view = new MenuView();
            Assert.True(new LoginModel(view).Login("alice", "alice123", service.Server, Const.LOGIN_WEB), view.Notification?.Text);
        }

        /// <summary>
        /// Keeps the view data that InitializeView receives, so a test can read what the login
        /// screen would fill in on the next start.
        /// </summary>
        private class LoginForm : ILoginView
        {
            public LoginViewData Data;
            public void InitializeView(LoginViewData viewData) { Data = viewData; }
            public void Notify(string message, int type) { }
            public void NotifyReset() { }
            public void Clear() { }
        }

        [Fact]
        public void LoginKeepsTheSettingsForTheNextStartAndOpensTheMenu()
        {
            LoginView view = new LoginView();
            new LoginPresenter(view, new LoginModel(view)).ValidateLogin("alice", "alice123", service.Server);

            // A successful validation ends on the menu. The stored password differs from what was
            // typed. Yet a new presenter with no model still fills in the server and the plain
            // password, so the stored form can be read back.
            Assert.Equal("menu", service.Navigation.Views.Last());
            Assert.Equal("alice", Configuration.ApplicationSettings["username"]);
            Assert.NotEqual("alice123", Configuration.ApplicationSettings["password"]);
            LoginForm next = new LoginForm();
            new LoginPresenter(next, null).InitializeView();
            Assert.Equal(service.Server, next.Data.Server);
            Assert.Equal("alice123", next.Data.Password);
        }

        /// <summary>
        /// Each row pairs one failure with the resource key of its message. A null server means the
        /// fixture's address, so only the password is wrong in the first row. Port 1 on loopback is
        /// expected to refuse the connection.
        /// </summary>
        [Theory]
        [InlineData("alice", "wrong", null, "ERROR_InvalidCredentials")]
        [InlineData("alice", "alice123", "server name", "ERROR_MalformedServerAddress")]
        [InlineData("alice", "alice123", "http://127.0.0.1:1", "ERROR_Connection")]
        public void LoginReportsEachFailureByItsCause(string user, string password, string server, string error)
        {
            LoginView view = new LoginView();
            Assert.False(new LoginModel(view).Login(user, password, server ?? service.Server, Const.LOGIN_WEB));
            Assert.Equal(Configuration.GetStringResource(error), view.Notification.Text);
        }

        [Fact]
        public void MenuOpensFoldersAndReturnsToTheirParent()
        {
            MenuView view = new MenuView();
            MenuPresenter presenter = new MenuPresenter(view, new MenuModel(view));
            Assert.Equal("S01", Configuration.Site);

            // Level 0 with an empty parent gives the top folders. Level 1 under "1" lists Returns,
            // which has its own submenu, and Receive goods. Level 2 under "2" reports
            // grandParentId "1", the id a step back up would use.
            Assert.Equal(new[] { "Receiving", "Count stock" }, presenter.GetMenu(0, "").Select(m => m["label"]));
            List<SortedList<string, string>> receiving = presenter.GetMenu(1, "1");
            Assert.Equal(new[] { "Returns", "Receive goods" }, receiving.Select(m => m["label"]));
            Assert.Equal("TRUE", receiving[0]["hasSubMenu"]);
            Assert.Equal("1", presenter.GetMenu(2, "2")[0]["grandParentId"]);
            Assert.Null(presenter.menuId);
        }

        [Fact]
        public void MenuShowsAnErrorPassedBackToItOnce()
        {
            // The error is passed with an "E:" prefix that the presenter strips before showing it.
            // It then removes the key, so returning to the menu later does not show the same error
            // again.
            ApplicationController.NavigateTo("menu", new SortedList<string, string> { { "error", "E:Process is gone" } });
            MenuView view = new MenuView();
            new MenuPresenter(view, new MenuModel(view)).InitializeView();

            Assert.Equal("Process is gone", view.Notification.Text);
            Assert.False(ApplicationController.Argument.ContainsKey("error"));
        }

        [Fact]
        public void SwitchSiteListsEverySite()
        {
            List<SortedList<string, string>> sites = new SwitchSiteModel(new SwitchSiteView()).Sites();
            Assert.Equal(new[] { "S01 - Main warehouse", "S02 - Service centre" }, sites.Select(s => s["site"] + " - " + s["siteDesc"]));
        }

        /// <summary>
        /// BaseView turns key presses into actions through the shortcut settings and hands them to
        /// HandleShortcuts, which this subclass only records. Press calls OnKeyPress directly, so
        /// no window or focus is needed.
        /// </summary>
        private class KeyView : BaseView
        {
            public readonly List<int> Actions = new List<int>();
            public override void HandleShortcuts(int action) { Actions.Add(action); }
            public void Press(char key) { OnKeyPress(new KeyPressEventArgs(key)); }
        }

        [Fact]
        public void SavedShortcutsDriveTheKeysOfEveryView()
        {
            // 117 is the character code of 'u', so after saving, 'u' means undo. Enter gives save
            // from the loaded settings, and 'x' maps to no action, so exactly two actions are
            // recorded.
            new SettingsPresenter(new SettingsView()).Save(new SortedList<string, string> { { "undo", "117" }, { "lov", "" } }, Const.SETTINGS_SHORTCUTS);
            Assert.Equal("117", Configuration.ShortcutSettings["undo"]);

            KeyView view = new KeyView();
            view.Press('u');
            view.Press('\r');
            view.Press('x');
            Assert.Equal(new[] { Const.ACTION_UNDO, Const.ACTION_SAVE }, view.Actions);
        }

        /// <summary>
        /// The process arguments must be in place before InitializeView, because the presenter
        /// reads them from the navigation argument. processName is simply set to the id. The site
        /// is fixed to S01 for every session started here.
        /// </summary>
        private ProcessPresenter Start(string processId, int configId, ProcessView view)
        {
            ApplicationController.NavigateTo("process", new SortedList<string, string> {
                { "configId", configId.ToString() }, { "processId", processId }, { "processName", processId } });
            Configuration.Site = "S01";
            ProcessPresenter presenter = new ProcessPresenter(view, new ProcessModel(view));
            presenter.InitializeView();
            return presenter;
        }

        [Fact]
        public void ProcessRunsItemByItemThroughItsLoopToCompletion()
        {
            ProcessView view = new ProcessView();
            ProcessPresenter presenter = Start("COUNT", 1, view);
            Assert.Equal("Location", presenter.DataItem.Key);

            // Trace: "a1" is stored as "A1" and moves on to Quantity. "many" is refused as not a
            // number and stays on Quantity. "5" loops back to Location. Undo returns to Quantity,
            // and "7" replaces the 5, so the grid holds only A1 and 7. Exit loop skips to Counted,
            // and saving that item completes the session.
            presenter.PerformAction(Const.ACTION_SAVE, "a1");
            presenter.PerformAction(Const.ACTION_SAVE, "many");
            Assert.Equal(Configuration.GetStringResource("ERROR_WrongNumberFormat"), view.Notification.Text);
            Assert.Equal("Quantity", presenter.DataItem.Key);
            presenter.PerformAction(Const.ACTION_SAVE, "5");
            Assert.Equal("Location", presenter.DataItem.Key);
            presenter.PerformAction(Const.ACTION_UNDO);
            Assert.Equal("Quantity", presenter.DataItem.Key);
            presenter.PerformAction(Const.ACTION_SAVE, "7");
            presenter.PerformAction(Const.ACTION_EXIT_LOOP);
            Assert.Equal("Counted", presenter.DataItem.Key);
            presenter.PerformAction(Const.ACTION_SAVE, "2026-12-14-10.30.00");

            // A completed session must not appear among the parked ones.
            Assert.Equal("Session " + presenter.SessionId + " is completed.", view.Notification.Text);
            List<SortedList<string, string>> grid = new ProcessModel(view).Grid(presenter.SessionId);
            Assert.Equal(new[] { "A1", "7", "2026-12-14-10.30.00" }, grid.Select(r => r["dataItemValue"]));
            Assert.DoesNotContain(Parked("S01"), s => s["sessionId"] == presenter.SessionId.ToString());
        }

        private List<SortedList<string, string>> Parked(string site)
        {
            // Uses a fresh model each time, so every call asks the service again.
            return new ContinueSessionModel(new ContinueSessionView()).ParkedSessions(site);
        }

        [Fact]
        public void ValueListNarrowsByFilterAndTheServiceRefusesOtherValues()
        {
            ProcessView view = new ProcessView();
            ProcessPresenter presenter = Start("RECEIVE", 2, view);
            presenter.PerformAction(Const.ACTION_SAVE, "o-1");

            // After the order is entered, the value list for Part narrows "nut" to one entry. A
            // value outside the list is refused by the service with a message naming the item, and
            // the presenter stays on Part.
            List<SortedList<string, string>> lov = new LovModel(view).Search("nut", presenter.SessionId);
            Assert.Equal("P-200", lov.Single()["value"]);
            presenter.PerformAction(Const.ACTION_SAVE, "P-999");
            Assert.Equal("Value P-999 is not in the list of values of Part.", view.Notification.Text);
            Assert.Equal("Part", presenter.DataItem.Key);
        }

        [Fact]
        public void ParkedSessionIsListedForItsSiteAndResumesAtItsNextItem()
        {
            ProcessView view = new ProcessView();
            ProcessPresenter first = Start("RECEIVE", 2, view);
            first.PerformAction(Const.ACTION_SAVE, "o-2");
            first.PerformAction(Const.ACTION_SAVE, "P-100");
            // The menu action parks the session after its order and part and navigates back to the
            // menu. The second session is left through Menu() with nothing saved and is expected
            // not to be listed. Parked sessions are listed only for their own site.
            first.PerformAction(Const.ACTION_MENU);
            Assert.Equal("menu", service.Navigation.Views.Last());
            ProcessPresenter empty = Start("COUNT", 1, new ProcessView());
            empty.Menu();

            string id = first.SessionId.ToString();
            Assert.Contains(Parked("S01"), s => s["sessionId"] == id && s["menuLabel"] == "Receive goods");
            Assert.DoesNotContain(Parked("S01"), s => s["sessionId"] == empty.SessionId.ToString());
            Assert.DoesNotContain(Parked("S02"), s => s["sessionId"] == id);

            // StartSession sets up the navigation argument that the next ProcessPresenter reads.
            // The resumed session continues at Quantity, takes its name from the menu label, and
            // already has its two saved lines.
            new ContinueSessionPresenter(new ContinueSessionView(), null).StartSession(id);
            ProcessView resumed = new ProcessView();
            ProcessPresenter presenter = new ProcessPresenter(resumed, new ProcessModel(resumed));
            presenter.InitializeView();
            Assert.Equal("Quantity", presenter.DataItem.Key);
            Assert.Equal("Receive goods", presenter.ProcessName);
            Assert.Equal(2, new ProcessModel(resumed).Grid(presenter.SessionId).Count);
        }

        [Fact]
        public void PhotoAndSignatureAreStoredOnTheirLinesAndABrokenImageShowsTheError()
        {
            ProcessView view = new ProcessView();
            ProcessPresenter presenter = Start("RECEIVE", 2, view);
            foreach (string value in new[] { "o-3", "P-300", "2" }) presenter.PerformAction(Const.ACTION_SAVE, value);
            // Any bytes will do as the photo; the data file is simply at hand. It is stored
            // against data item 4 of the current session.
            byte[] photo = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
            ProcessModel model = new ProcessModel(view);
            Assert.True(model.SaveBlob(presenter.SessionId, 4, photo));
            Assert.Equal(Configuration.GetStringResource("TEXT_PhotoSaved"), view.Notification.Text);

            // Resuming rebuilds the presenter, which lands on the signature item. A null signature
            // is reported as not saved, and three bytes are accepted.
            new ContinueSessionPresenter(new ContinueSessionView(), null).StartSession(presenter.SessionId.ToString());
            presenter = new ProcessPresenter(view, model);
            presenter.InitializeView();
            Assert.Equal(Const.SIGNATURE, presenter.DataItem.Type);
            presenter.PerformAction(Const.ACTION_SAVE, null);
            Assert.Equal(Configuration.GetStringResource("TEXT_SignatureNotSaved"), view.Notification.Text);
            presenter.PerformAction(Const.ACTION_SAVE, new byte[] { 1, 2, 3 });
            Assert.Equal(Configuration.GetStringResource("TEXT_SignatureSaved"), view.Notification.Text);

            List<SortedList<string, string>> grid = model.Grid(presenter.SessionId);
            // Rows 3 and 4 (zero-based) are the photo and the signature. GetBlob must return the
            // photo bytes unchanged.
            Assert.Equal(new[] { Const.BLOB_IMAGE, Const.SIGNATURE }, grid.Skip(3).Select(r => r["dataItemType"]));
            Assert.Equal(photo, model.GetBlob(grid[3]["dataItemSessionId"], "4", grid[3]["dataItemValue"]));
            // The notification is cleared first, so the error can only come from ShowBlob. Its
            // argument has the form "session;item;value". The three signature bytes are not a
            // loadable image, so the load error is shown.
            view.NotifyReset();
            presenter.ShowBlob(grid[4]["dataItemSessionId"] + ";5;" + grid[4]["dataItemValue"]);
            Assert.Equal(Configuration.GetStringResource("ERROR_LoadBlob"), view.Notification.Text);
        }

        [Fact]
        public void ProcessThatCannotStartReturnsToTheMenuWithTheError()
        {
            ProcessView view = new ProcessView();
            // A process the site does not offer sends the presenter back to the menu and passes
            // the service's message as the error argument.
            Start("NOPE", 9, view);
            Assert.Equal("menu", service.Navigation.Views.Last());
            Assert.Equal("Process NOPE is not available on site S01.", ApplicationController.Argument["error"]);
        }

        [Fact]
        public void FailedCallIsShownAsAConnectionError()
        {
            // Reset drops the cached connection state, so the next call uses the refused port.
            // DefaultSite then yields null and shows the connection error.
            WebAccessProvider.Reset();
            WebAccessProvider.Url = "http://127.0.0.1:1/";
            MenuView view = new MenuView();
            Assert.Null(new MenuModel(view).DefaultSite());
            Assert.Equal(Configuration.GetStringResource("ERROR_Connection"), view.Notification.Text);
        }
    }
}
