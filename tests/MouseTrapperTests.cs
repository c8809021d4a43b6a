/*
 * Drives the whole program end to end: each test launches the real entry point on a background
 * thread, reads the form's private fields by reflection and uses xdotool to press keys and move
 * the pointer on the X display. The constructor gives every test a fresh working directory,
 * freshly saved default settings with the introduction switched off, the pointer at 100,100 and no
 * lock variable. Dispose closes a program that is still running and then fails the test if an
 * exception was recorded on any thread. Tests run one at a time because they share the pointer,
 * the environment, the working directory and the static thrown field.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mouse_Trapper.Tests
{
    // Runs on the two-screen display of stubs/display.sh: screen 0 is 800x600 at 0,0 and screen 1
    // is 640x480 at 800,0.
    public class MouseTrapperTests : IDisposable
    {
        /// <summary>
        /// Every crossing moves along y=100, which lies inside both screens because screen 1 is
        /// only 480 high.
        /// </summary>
        static readonly Rectangle Screen0 = new Rectangle(0, 0, 800, 600);
        static readonly Rectangle Screen1 = new Rectangle(800, 0, 640, 480);
        /// <summary>
        /// Static because both the static ThreadException handler and the program thread write it;
        /// Dispose asserts it is still null.
        /// </summary>
        static Exception thrown;
        MouseTrapper form;
        Thread program;

        static MouseTrapperTests()
        {
            // Registered once per process, so exceptions raised in the form's message loop are
            // recorded instead of being lost.
            Application.ThreadException += (sender, e) => thrown = e.Exception;
        }

        public MouseTrapperTests()
        {
            // Clears the lock flag here too, so a lock left by an earlier test does not reach this
            // one.
            Environment.SetEnvironmentVariable("INPUT_DESKTOP_LOCKED", null);
            thrown = null;
            // A fresh empty directory per test, so files written relative to it, such as the
            // shortcut, never survive into another test.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Given(s => s.FirstTime = false);
            Cursor.Position = new Point(100, 100);
        }

        public void Dispose()
        {
            // Skipped when the program has already ended, as after the close button test.
            if (program != null && program.IsAlive)
                Close();
            Environment.SetEnvironmentVariable("INPUT_DESKTOP_LOCKED", null);
            Assert.Null(thrown);
        }

        static void Given(Action<Settings1> set)
        {
            Settings1 settings = new Settings1();
            // DefaultValue is converted to each property's type, so every setting is reset before
            // the test's own values are applied.
            foreach (SettingsProperty property in settings.Properties)
                settings[property.Name] = Convert.ChangeType(property.DefaultValue, property.PropertyType);
            // Set before the callback runs, so a test can still turn the introduction back on.
            settings.FirstTime = false;
            set(settings);
            settings.Save();
        }

        // Runs the program as it starts, Program.Main on a thread of its own, and waits for its window.
        void Start()
        {
            program = new Thread(() =>
            {
                try
                {
                    // Invoking the entry point means startup takes the same path as a real launch,
                    // including reading the saved settings.
                    typeof(MouseTrapper).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception e)
                {
                    // An exception on this thread would not fail the test by itself, so it is
                    // stored for Dispose to check.
                    thrown = e;
                }
            });
            program.Start();
            // Also stops when the thread ends, so a Main that exits without opening a window does
            // not leave this loop spinning.
            while (Application.OpenForms.Count == 0 && program.IsAlive)
                Thread.Sleep(50);
            form = (MouseTrapper)Application.OpenForms[0];
            // Gives the window time to appear and the timer time to tick before the test asserts
            // anything.
            Thread.Sleep(500);
        }

        void Close()
        {
            On(form.Close);
            // Closing the main form must make Main return within five seconds.
            Assert.True(program.Join(5000));
        }

        void Restart()
        {
            Close();
            Start();
        }

        // Acts on the program's own thread, then lets its timers tick.
        void On(Action action)
        {
            // Controls may only be touched on their own thread, so the action is queued there and
            // waited on for up to five seconds.
            Assert.True(form.BeginInvoke(action).AsyncWaitHandle.WaitOne(5000));
            Wait();
        }

        static void Wait()
        {
            Thread.Sleep(300);
        }

        static string Xdotool(string arguments)
        {
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadToEnd returns only when xdotool has exited and closed its output, so each
            // command finishes before the next one starts.
            string output = xdotool.StandardOutput.ReadToEnd();
            Wait();
            return output;
        }

        // Whether the window manager shows the program's window.
        static bool OnScreen()
        {
            // The title is anchored at both ends so that only this exact window name matches;
            // empty output means no visible window.
            return Xdotool("search --onlyvisible --name \"^Mouse Trapper$\"") != "";
        }

        // Holds the key, moves the pointer to x on the top row, and lets the key go.
        static void Cross(string key, int x)
        {
            Xdotool("keydown " + key);
            // The move and the key release are sent in one command, so the pointer travels while
            // the key is still held.
            Xdotool("mousemove " + x + " 100 keyup " + key);
        }

        T Field<T>(string name)
        {
            // The name must match a private instance field exactly; otherwise GetField returns
            // null and the call throws.
            return (T)typeof(MouseTrapper).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void StartOpensTheWindowAndTraps()
        {
            Start();
            Assert.True(OnScreen());
            Assert.Equal(new Size(193, 356), form.BackgroundImage.Size);
            Assert.True(Field<System.Windows.Forms.Timer>("timer1").Enabled);
        }

        [Fact]
        public void IntroductionShowsOnTheFirstLaunchOnly()
        {
            Given(s => s.FirstTime = true);
            Start();
            Assert.True(Field<RichTextBox>("InfoBox").Visible && Field<Button>("ContinueButton").Visible);
            On(Field<Button>("ContinueButton").PerformClick);
            Assert.False(Field<RichTextBox>("InfoBox").Visible || Field<Button>("ContinueButton").Visible);
            Restart();
            Assert.False(Field<RichTextBox>("InfoBox").Visible || Field<Button>("ContinueButton").Visible);
        }

        [Fact]
        public void TrapsThePointerOnTheScreenItIsOn()
        {
            Cursor.Position = new Point(900, 100);
            Start();
            // 900,100 lies inside screen 1, so the program clips to screen 1 at startup.
            Assert.Equal(Screen1, Field<Rectangle>("ClippingRectangle"));
        }

        [Fact]
        public void ReclipsWhenTheScreenSizeChanges()
        {
            Start();
            // A clipping rectangle that no longer equals the current screen's bounds is what a
            // resolution change produces; the next tick has to restore Screen0.
            On(() => typeof(MouseTrapper).GetField("ClippingRectangle", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new Rectangle(0, 0, 640, 480)));
            Assert.Equal(Screen0, Field<Rectangle>("ClippingRectangle"));
        }

        [Fact]
        public void CurrentScreenOfPointerPicksTheScreenHoldingThePoint()
        {
            CurrentScreen current = new CurrentScreen();
            // Contains excludes the right and bottom edges, so 799,599 is the last pixel of screen
            // 0 and 800,0 the first pixel of screen 1.
            Assert.Equal(0, current.CurrentScreenOfPointer(new Point(799, 599), Screen.AllScreens));
            Assert.Equal(1, current.CurrentScreenOfPointer(new Point(800, 0), Screen.AllScreens));
        }

        [Fact]
        public void LockScreenCentresThePointerOnThePrimaryScreenOncePerLock()
        {
            Cursor.Position = new Point(900, 100);
            Start();
            // Each tick opens the input desktop; its handle must be closed again.
            int handles = Directory.GetFileSystemEntries("/proc/self/fd").Length;
            Thread.Sleep(1000);
            Assert.InRange(Directory.GetFileSystemEntries("/proc/self/fd").Length, 0, handles + 10);
            Environment.SetEnvironmentVariable("INPUT_DESKTOP_LOCKED", "1");
            Wait();
            // 400,300 is the centre of the 800x600 primary screen.
            Assert.Equal(new Point(400, 300), Cursor.Position);
            Assert.Equal(Screen0, Field<Rectangle>("ClippingRectangle"));
            // A move made while the screen is still locked must stay where it is: the pointer is
            // centred only when a lock begins.
            Cursor.Position = new Point(900, 100);
            Wait();
            Assert.Equal(new Point(900, 100), Cursor.Position);

            // Unlocking re-arms the centring, so the next lock centres the pointer again.
            Environment.SetEnvironmentVariable("INPUT_DESKTOP_LOCKED", null);
            Wait();
            Environment.SetEnvironmentVariable("INPUT_DESKTOP_LOCKED", "1");
            Wait();
            Assert.Equal(new Point(400, 300), Cursor.Position);
        }

        [Fact]
        public void HoldingThePassportKeyLetsThePointerCross()
        {
            Start();
            Xdotool("keydown shift");
            // While the key is held the timer is stopped, so the pointer is not clipped.
            Assert.False(Field<System.Windows.Forms.Timer>("timer1").Enabled);
            Xdotool("mousemove 900 100 keyup shift");
            Assert.True(Field<System.Windows.Forms.Timer>("timer1").Enabled);
            Assert.Equal(Screen1, Field<Rectangle>("ClippingRectangle"));
        }

        [Fact]
        public void ChosenPassportKeyIsSavedRestoredAndPolled()
        {
            Start();
            // Index 2 is Escape, as the assertion after the restart shows.
            On(() => Field<ComboBox>("PassportKey").SelectedIndex = 2);
            Restart();
            Assert.Equal("Escape", Field<ComboBox>("PassportKey").SelectedItem);
            // Shift is no longer the chosen key, so the pointer stays clipped to screen 0.
            Cross("shift", 900);
            Assert.Equal(Screen0, Field<Rectangle>("ClippingRectangle"));
            Cross("Escape", 900);
            Assert.Equal(Screen1, Field<Rectangle>("ClippingRectangle"));
        }

        [Fact]
        public void TrackedCrossingsAreCountedAndTheTotalSavedOnClose()
        {
            Given(s => { s.TrackNumOfCrossings = true; s.TotalCrossings = 5; });
            Start();
            Assert.Equal("5", Field<TextBox>("InstallationCount").Text);
            Cross("shift", 900);
            // The second move stays on screen 1, so it crosses nothing: this run counts 1 and the
            // total goes from 5 to 6.
            Cross("shift", 1000);
            Assert.Equal("1", Field<TextBox>("StartupCountText").Text);
            Assert.Equal("6", Field<TextBox>("InstallationCount").Text);
            // The new total is kept in memory and written to the settings only on close.
            Assert.Equal(5, new Settings1().TotalCrossings);
            Restart();
            Assert.Equal("6", Field<TextBox>("InstallationCount").Text);
        }

        [Fact]
        public void CrossingsAreNotCountedWhenUntracked()
        {
            Start();
            Cross("shift", 900);
            Assert.Equal("", Field<TextBox>("StartupCountText").Text);
        }

        [Fact]
        public void StartWithWindowsCreatesAndDeletesTheShortcut()
        {
            Start();
            On(() => Field<CheckBox>("StartWithWindows").Checked = true);
            // The shortcut file holds the executable's path.
            Assert.Equal(Application.ExecutablePath, File.ReadAllText(@"\Mouse Trapper.lnk"));
            Restart();
            Assert.True(Field<CheckBox>("StartWithWindows").Checked);
            On(() => Field<CheckBox>("StartWithWindows").Checked = false);
            Assert.False(File.Exists(@"\Mouse Trapper.lnk"));
        }

        [Fact]
        public void StartInTrayIsSavedAndTheNextStartGoesToTheTray()
        {
            Start();
            On(() => Field<CheckBox>("StartInTray").Checked = true);
            Restart();
            Assert.True(Field<CheckBox>("StartInTray").Checked);
            // Mono maps a form created minimized as a normal window, so only leaving the taskbar shows.
            Assert.False(form.ShowInTaskbar);
        }

        [Fact]
        public void SendToTrayHidesTheWindowAndTheTrayIconRestoresIt()
        {
            Start();
            On(Field<Button>("SendToTrayButton").PerformClick);
            Assert.False(OnScreen());
            Assert.True(Field<NotifyIcon>("TrayIcon").Visible);
            // OnMouseClick is protected, so a left click on the tray icon is raised through
            // reflection.
            On(() => typeof(NotifyIcon).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field<NotifyIcon>("TrayIcon"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }));
            Assert.True(OnScreen());
        }

        [Fact]
        public void CloseButtonEndsTheProgramAndSavesTheTotal()
        {
            Given(s => { s.TrackNumOfCrossings = true; s.TotalCrossings = 5; });
            Start();
            Cross("shift", 900);
            On(Field<Button>("CloseButton").PerformClick);
            // The close button must end Main and save the total, 5 plus the one crossing.
            Assert.True(program.Join(1000));
            Assert.Equal(6, new Settings1().TotalCrossings);
        }

        [Fact]
        public void DraggingTheWindowMovesIt()
        {
            Start();
            Point start = form.Location;
            Xdotool("mousemove " + (start.X + 20) + " " + (start.Y + 20) + " mousedown 1");
            Xdotool("mousemove " + (start.X + 70) + " " + (start.Y + 50) + " mouseup 1");
            // A drag of 50 by 30 pixels must move the window by the same amount.
            Assert.Equal(new Point(start.X + 50, start.Y + 30), form.Location);
        }
    }
}
