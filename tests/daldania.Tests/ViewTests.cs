/*
 * Checks that the value list and the scrolling menu button and header label redraw after a change,
 * using real WinForms controls and no service. Each check goes through Redraws, which watches the
 * Invalidated event while a change runs.
 */
using System.Windows.Forms;
using daldania.Classes;
using daldania.Views;
using Daldania.Classes;
using Xunit;

namespace daldania.Tests
{
    /// <summary>
    /// The screens' own lists and scrolling captions, without the service.
    /// </summary>
    public class ViewTests
    {
        /// <summary>
        /// The handler is attached before the change runs and stays attached, so any invalidation
        /// raised during the change counts.
        /// </summary>
        private static bool Redraws(Control control, System.Action change)
        {
            bool redrawn = false;
            control.Invalidated += delegate { redrawn = true; };
            change();
            return redrawn;
        }

        [Fact]
        public void ValueListRedrawsAfterASearchThatFailed()
        {
            // The form is shown so the list has a handle. UpdateResults(null) stands for a failed
            // search, after which adding an item must still invalidate the list.
            LovView view = new LovView();
            view.Show();
            ListView list = (ListView)view.Controls.Find("lvLovResults", true)[0];
            view.UpdateResults(null);

            Assert.True(Redraws(list, () => list.Items.Add("P-200")));
            view.Close();
        }

        [Fact]
        public void MenuButtonAndHeaderTitleRedrawANewCaptionThatFits()
        {
            // Both captions are narrower than the 380-pixel controls, so they fit without
            // scrolling. DoEvents lets the first paint finish before the controls are watched.
            Form form = new Form { Width = 400 };
            MarqueeButton button = new MarqueeButton { Width = 380, Height = 45, Text = "Receiving" };
            MarqueeLabel label = new MarqueeLabel { Width = 380, Top = 50 };
            form.Controls.Add(button);
            form.Controls.Add(label);
            form.Show();
            Application.DoEvents();

            Assert.True(Redraws(button, () => button.Text = "Returns"));
            Assert.True(Redraws(label, () => label.Text = "Main menu"));
            form.Close();
        }
    }
}
