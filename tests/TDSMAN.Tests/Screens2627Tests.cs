/*
 * Drives the main MDI window through its private menu items and link labels, reached by
 * reflection, and checks which child screen each action leaves open. ShowMain creates the test
 * database, registers the window in J_Var.frmMain and shows it. Every click is followed by
 * Application.DoEvents, so queued window messages run before the assertions. OnlyChild then
 * requires exactly one MDI child of the expected type, parented to the main window, visible and
 * with the expected caption. The last test overwrites a private static year field and restores it
 * in finally, so later tests see the build's value again.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.FormSys;
using TDSMAN.FormTrn;
using Xunit;
using TdsMan = TDSMAN.Classes.TDSMAN;

namespace TDSMAN.Tests
{
    /// <summary>
    /// The 2026-27 return screen and the two correction screens, opened behind the licence check from
    /// the main window's menu items, and the links that switch between a screen and its other version.
    /// </summary>
    public class Screens2627Tests
    {
        /// <summary>
        /// The menu items, link labels and protected handlers used below are not public, so every
        /// lookup needs these flags.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static mdiTDSMAN ShowMain()
        {
            TestDatabase.Create();
            var main = new mdiTDSMAN();
            // Set before Show, so the window is already registered when its load runs.
            J_Var.frmMain = main;
            main.Show();
            Application.DoEvents();
            return main;
        }

        static void ClickMenu(mdiTDSMAN main, string item)
        {
            ((ToolStripMenuItem)typeof(mdiTDSMAN).GetField(item, Private).GetValue(main)).PerformClick();
            Application.DoEvents();
        }

        static void ClickLink(Form screen, string link)
        {
            var label = (LinkLabel)screen.GetType().GetField(link, Private).GetValue(screen);
            // Invoking the protected OnLinkClicked with the label's first link raises LinkClicked
            // as a user click would. A label with no links throws here.
            typeof(LinkLabel).GetMethod("OnLinkClicked", Private).Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
            Application.DoEvents();
        }

        static T OnlyChild<T>(mdiTDSMAN main, string caption) where T : Form
        {
            // Single throws when no such child is open or more than one is, so each call also
            // proves the previous screen was closed.
            T screen = main.MdiChildren.OfType<T>().Single();
            Assert.Same(main, screen.MdiParent);
            Assert.True(screen.Visible);
            Assert.Equal(caption, screen.Text);
            return screen;
        }

        [Fact]
        public void RegularReturnItemsOpenThe2026_27ScreenAndExitClosesIt()
        {
            using (var main = ShowMain())
            {
                // Each item closes the screen an earlier item opened.
                ClickMenu(main, "mnuTForm24Q");
                OnlyChild<TrnRegularReturn_26_27>(main, "Form 138 (24Q)");
                ClickMenu(main, "mnuTForm26Q");
                OnlyChild<TrnRegularReturn_26_27>(main, "Form 140 (26Q)");
                ClickMenu(main, "mnuTForm27Q");
                OnlyChild<TrnRegularReturn_26_27>(main, "Form 144 (27Q)");
                ClickMenu(main, "mnuTForm27EQ");
                var screen = OnlyChild<TrnRegularReturn_26_27>(main, "Form 143 (27EQ)");

                screen.BtnExit.PerformClick();
                Application.DoEvents();
                // IsDisposed shows the screen was closed, not merely hidden.
                Assert.True(screen.IsDisposed);
                Assert.Empty(main.MdiChildren);
            }
        }

        [Fact]
        public void ItAct1961LinkOfThe2026_27ScreenOpensTheRegularReturnScreen()
        {
            using (var main = ShowMain())
            {
                ClickMenu(main, "mnuTForm26Q");
                var screen = OnlyChild<TrnRegularReturn_26_27>(main, "Form 140 (26Q)");

                ClickLink(screen, "lnkPre2627");
                Assert.True(screen.IsDisposed);
                // The caption of the older screen carries only the form name, without the form
                // number the newer screen shows.
                OnlyChild<TrnRegularReturn>(main, "Form 26Q");
                Assert.Single(main.MdiChildren);
            }
        }

        [Fact]
        public void MakeCorrectionsOpensThe2026_27CorrectionScreenAndItsLinksSwitchVersions()
        {
            using (var main = ShowMain())
            {
                ClickMenu(main, "mnuCorrTransactions");
                var screen = OnlyChild<Trn26QCorrectionReturn_2627>(main, "Make Corrections");

                ClickLink(screen, "lnkPre2627");
                Assert.True(screen.IsDisposed);
                // Both correction screens share the caption, so the type is what tells them apart.
                var old = OnlyChild<Trn26QCorrectionReturn>(main, "Make Corrections");

                ClickLink(old, "lnkPost2526");
                Assert.True(old.IsDisposed);
                screen = OnlyChild<Trn26QCorrectionReturn_2627>(main, "Make Corrections");

                // Exit reacts to the mouse click, as the designer wires it.
                typeof(Control).GetMethod("OnMouseClick", Private).Invoke(screen.BtnExit, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                // The click handler closes the form, and pumping messages lets the disposal finish
                // before the check.
                Application.DoEvents();
                Assert.True(screen.IsDisposed);
            }
        }

        [Fact]
        public void MakeCorrectionsOfAnEarlierPackageYearOpensTheOldCorrectionScreen()
        {
            // The package year is fixed in the build; an earlier year's build takes the other branch.
            FieldInfo year = typeof(TdsMan).GetField("PackageFAYear", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = year.GetValue(null);
            try
            {
                // Static fields take null as the target, and the boxed int must match the field's
                // type or SetValue throws.
                year.SetValue(null, 26);
                using (var main = ShowMain())
                {
                    ClickMenu(main, "mnuCorrTransactions");
                    var screen = OnlyChild<Trn26QCorrectionReturn>(main, "Make Corrections");
                    Assert.Single(main.MdiChildren);
                    screen.Close();
                }
            }
            finally { year.SetValue(null, saved); }
        }
    }
}
