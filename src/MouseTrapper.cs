/*
 * Keeps the mouse pointer confined to the monitor it is on, and frees it only while a chosen key
 * is held. Load reads stored options from Settings1 and calls SetupClip, which sets the clip to
 * the current screen's bounds and starts timer1; each timer1 tick reapplies Cursor.Clip. timer2
 * polls the chosen key: pressing it stops timer1 and clears the clip, and releasing it rebuilds
 * the clip on whatever screen the pointer reached and counts a crossing. The session count is
 * added to the stored total when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using IWshRuntimeLibrary;
using System.IO;
using System.Runtime.InteropServices;
using Mouse_Trapper.Properties;

namespace Mouse_Trapper
{
    public class MouseTrapper : Form
    {
        /// <summary>
        /// Drag state for the borderless form: true from MouseDown until MouseUp, with the cursor's
        /// offset from the form's corner kept in the two fields below.
        /// </summary>
        bool Mousedown;
        int xdifference;
        int ydifference;
        /// <summary>
        /// Index into Screen.AllScreens that ClippingRectangle was built from; timer1_Tick compares
        /// that screen's current size against the clip to spot a resolution change.
        /// </summary>
        int ScreenNumber;
        Rectangle ClippingRectangle;
        Settings1 settings = new Settings1();
        /// <summary>
        /// Text of the selected combo item ("Shift", "Ctrl" or "Escape"), which KeyConversion turns
        /// into a WPF Key on every timer2 tick.
        /// </summary>
        String PassportKeyVar;
        /// <summary>
        /// Set while the key is seen down, so timer2 handles the release only once per press.
        /// </summary>
        bool keycurrentlypressed;
        /// <summary>
        /// Crossings counted in this run only; it is added to settings.TotalCrossings in
        /// MouseTrapper_FormClosing.
        /// </summary>
        int NumberOfCrossing;
        /// <summary>
        /// The clip held when the key went down; after release it is compared with the rebuilt clip
        /// to tell whether the pointer changed screens.
        /// </summary>
        Rectangle PreviousClippingRectangle;
        /// <summary>
        /// Makes the recentring in timer1_Tick run once per stretch in which the input desktop
        /// can't be opened; it is reset once the desktop opens again.
        /// </summary>
        bool ScreenLockHandled = false;
        System.Windows.Input.KeyConverter KeyConversion = new System.Windows.Input.KeyConverter();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox StartWithWindows;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox StartInTray;
        private System.Windows.Forms.CheckBox TrackNumOfCrossings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.RichTextBox InfoBox;
        private System.Windows.Forms.Button SendToTrayButton;
        private System.Windows.Forms.Button ContinueButton;
        private System.Windows.Forms.ComboBox PassportKey;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox StartupCountText;
        private System.Windows.Forms.TextBox InstallationCount;

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr OpenInputDesktop(UInt32 dwFlags, bool fInherit, UInt32 dwDesiredAccess);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool CloseDesktop(IntPtr hDesktop);

        /// <summary>
        /// Treats a null handle from OpenInputDesktop as a locked screen. A handle that does open
        /// is closed at once, because the call is made on every timer1 tick.
        /// </summary>
        public bool IsLockScreenOn()
        {
            IntPtr hDesktop = OpenInputDesktop(0, false, 0);
            if (hDesktop == IntPtr.Zero)
                return true;
            else
            {
                CloseDesktop(hDesktop);
                return false;
            }
        }
        
           
        public MouseTrapper()
        {
           
           
           
            Mousedown = false;
            

            InitializeComponent();
            // Session switches such as lock and unlock also recentre the pointer and rebuild the
            // clip.
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler(GetMouseToPrimaryScreen);
        }

        void MouseButDown(object sender, MouseEventArgs e)
            {
            
            Mousedown = true;


            // For example, a cursor at (500,300) over a form at (450,200) gives offsets (50,100),
            // and MouseMoved subtracts these so the form keeps the same grip point while dragged.
            xdifference = System.Windows.Forms.Cursor.Position.X - Form.ActiveForm.Location.X;
            ydifference = System.Windows.Forms.Cursor.Position.Y - Form.ActiveForm.Location.Y;

            }

        void MouseButUp(object sender, MouseEventArgs e)
            {
            Mousedown = false;
            }

        void MouseMoved(object sender, MouseEventArgs e)
        {
            if (Mousedown == true)
            {
                int x = System.Windows.Forms.Cursor.Position.X - xdifference;
                int y = System.Windows.Forms.Cursor.Position.Y - ydifference;

                Form.ActiveForm.SetDesktopLocation(x, y);
            }
        }

        /// <summary>
        /// Finds which screen holds the pointer and clips to that screen. timer1 is not enabled in
        /// InitializeComponent, so the Start call here is what first turns enforcement on.
        /// </summary>
        void SetupClip()
        {
            Screen[] AllScreens = Screen.AllScreens;

            int CurrentScreenNumber = new CurrentScreen().CurrentScreenOfPointer(System.Windows.Forms.Cursor.Position, AllScreens);

            timer1.Stop();
            // The clip equals that screen's bounds, so the pointer can reach every pixel of that
            // monitor and none beyond it.
            ClippingRectangle = new Rectangle(AllScreens[CurrentScreenNumber].Bounds.Location,
                                                AllScreens[CurrentScreenNumber].Bounds.Size);
            ScreenNumber = CurrentScreenNumber;
            timer1.Start();
        }

        void GetMouseToPrimaryScreen(object sender, SessionSwitchEventArgs e)
        {
            MessageBox.Show("cool");
            timer1.Stop();
            // Half the primary screen's width and height, e.g. (960,540) on a 1920×1080 primary,
            // so SetupClip then picks the primary screen.
            System.Windows.Forms.Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);
            SetupClip();
        }
        
        void MouseTrapper_Load(object sender, EventArgs e)
        {
            // Clipping starts before any settings are read or shown.
            SetupClip();
            
            // The flag is cleared and saved at once, so the InfoBox and Continue button appear on
            // the first run only.
            if (settings.FirstTime == true)
            {
                this.ContinueButton.Visible = true;
                this.InfoBox.Visible = true;
                settings.FirstTime = false;
                settings.Save();

            }
            if (settings.TrackNumOfCrossings == true)
            {
                InstallationCount.Text = settings.TotalCrossings.ToString();
            }
            // Setting Checked to true raises StartWithWindows_CheckedChanged, so the Startup
            // shortcut is written again on each launch while the option is on.
            StartWithWindows.Checked = settings.StartWithWindows;
            StartInTray.Checked = settings.StartInTray;
            TrackNumOfCrossings.Checked = settings.TrackNumOfCrossings;
            // PassportKeyChoice must be a valid index into the three items; the explicit call
            // below makes sure PassportKeyVar is filled for timer2.
            PassportKey.SelectedIndex = settings.PassportKeyChoice;
            PassportKey_SelectedIndexChanged(this, e);
            

        } //initializes all settings and such

        void FirstShown( object sender , EventArgs e )
        {
            // The form is created minimized. It stays hidden in the tray if the option is on;
            // otherwise it sends an Alt keystroke and restores the window, and closes if either
            // step throws.
            if (settings.StartInTray == true)
            {
                SendToTrayButton_Click(this, e);
            }
            else
            {
                try
                {
                    System.Windows.Forms.SendKeys.Send("%");
                    this.WindowState = FormWindowState.Normal;
                }
                catch
                {
                    Close();
                }
            }


            
        }

        void ContinueButton_Click(object sender, EventArgs e)
        {
            ContinueButton.Visible = false;
            InfoBox.Visible = false;

        }

        void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Hides the form from the taskbar; TrayIcon_MouseClick reverses all three steps.
        /// </summary>
        void SendToTrayButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            this.ShowInTaskbar = false;
            TrayIcon.Visible = true;
        }

        void TrayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            TrayIcon.Visible = false;
        }

        void PassportKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            settings.PassportKeyChoice = PassportKey.SelectedIndex;
            settings.Save(); 
            PassportKeyVar = PassportKey.SelectedItem.ToString();

        }

        /// <summary>
        /// The setting is saved first. A .lnk to this executable is then written to or deleted from
        /// the user's Startup folder, and any failure is shown in a message box.
        /// </summary>
        void StartWithWindows_CheckedChanged(object sender, EventArgs e)
        {
            settings.StartWithWindows = StartWithWindows.Checked;
            settings.Save();

            IWshShortcut Shortcut;
            WshShell wshshell = new WshShell();
            


            string ShortcutLocationString = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + @"\Mouse Trapper.lnk";
            
            if (StartWithWindows.Checked == true)
            {
                try
                {
                    Shortcut = (IWshShortcut)wshshell.CreateShortcut(ShortcutLocationString);
                    Shortcut.TargetPath = Application.ExecutablePath; 
                    Shortcut.Save(); // saves the shortcut
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Sorry! There was an error:" + exc.ToString() + "\nThis was probably caused by inadequate permissions. \nIf problem persists email help@contact.example");
                }
            }

            if (StartWithWindows.Checked == false)
            {
                try
                {
                    // FileInfo.Delete does not throw when the shortcut is already absent.
                    System.IO.FileInfo TempFileInfo = new System.IO.FileInfo(ShortcutLocationString);
                    TempFileInfo.Delete();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Sorry! There was an error:" + exc.ToString() + "\nThis was probably caused by inadequate permissions. \nIf problem persists email help@contact.example");
                }
            }


        }
            
        void StartInTray_CheckedChanged(object sender, EventArgs e)
        {
            settings.StartInTray = StartInTray.Checked;
            settings.Save();
           
        }

        void TrackNumOfCrossings_CheckedChanged(object sender, EventArgs e)
        {
            settings.TrackNumOfCrossings = TrackNumOfCrossings.Checked;
            settings.Save();
        }
        
        /// <summary>
        /// Interval 1 ms. The clip is set again on every tick rather than once, so a clip cleared
        /// elsewhere is back on the next tick.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {

            if (IsLockScreenOn() == true)
            {
                if (ScreenLockHandled == false)
                {
                    System.Windows.Forms.Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);
                    timer1.Stop();
                    SetupClip();
                    ScreenLockHandled = true;
                }
            }
            else
            {
                ScreenLockHandled = false;

                // The count check protects the index if a monitor was removed. The size check
                // rebuilds the clip after a resolution change, e.g. 1920×1080 to 1280×720.
                if (Screen.AllScreens.Count() > ScreenNumber && Screen.AllScreens[ScreenNumber].Bounds.Size != ClippingRectangle.Size)
                {
                    SetupClip();
                }
                System.Windows.Forms.Cursor.Clip = ClippingRectangle;
            }
           
           
        }

        void timer2_Tick(object sender, EventArgs e)
        {

            // While the key is held, every tick saves the unchanged clip, keeps timer1 stopped and
            // sets an empty clip, which leaves the pointer free.
            if (System.Windows.Input.Keyboard.IsKeyDown((System.Windows.Input.Key)KeyConversion.ConvertFromString(PassportKeyVar)) == true)
            {
                PreviousClippingRectangle = ClippingRectangle;
                keycurrentlypressed = true;
                timer1.Stop();
                
                System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
            }
            // Needs both the release and the flag, so a key that is merely up does not call
            // SetupClip on every tick.
            if (System.Windows.Input.Keyboard.IsKeyUp((System.Windows.Input.Key)KeyConversion.ConvertFromString(PassportKeyVar)) == true && keycurrentlypressed == true)
            {
                keycurrentlypressed = false;
                SetupClip();
                // A press that ends on the same screen is not counted. The installation figure
                // shows the stored total plus this session's count.
                if(TrackNumOfCrossings.Checked == true && (ClippingRectangle != PreviousClippingRectangle))
                {
                    NumberOfCrossing++;
                    StartupCountText.Text = NumberOfCrossing.ToString();
                    InstallationCount.Text = Convert.ToString(NumberOfCrossing + settings.TotalCrossings);
                }
            }
        }

        /// <summary>
        /// The stored total includes this session only after this save.
        /// </summary>
        void MouseTrapper_FormClosing(object sender, FormClosingEventArgs e)
        {
            settings.TotalCrossings += NumberOfCrossing;
            settings.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only timer2 starts enabled here. BackColor equals TransparencyKey, so just the
        /// background image and the controls are drawn, and the form's own mouse handlers move the
        /// borderless window.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MouseTrapper));
            this.label1 = new System.Windows.Forms.Label();
            this.StartWithWindows = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.StartInTray = new System.Windows.Forms.CheckBox();
            this.TrackNumOfCrossings = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.StartupCountText = new System.Windows.Forms.TextBox();
            this.InstallationCount = new System.Windows.Forms.TextBox();
            this.SendToTrayButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.InfoBox = new System.Windows.Forms.RichTextBox();
            this.ContinueButton = new System.Windows.Forms.Button();
            this.PassportKey = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(32, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mouse Trapper";
            // 
            // StartWithWindows
            // 
            this.StartWithWindows.AutoSize = true;
            this.StartWithWindows.BackColor = System.Drawing.Color.White;
            this.StartWithWindows.Location = new System.Drawing.Point(27, 137);
            this.StartWithWindows.Name = "StartWithWindows";
            this.StartWithWindows.Size = new System.Drawing.Size(120, 17);
            this.StartWithWindows.TabIndex = 1;
            this.StartWithWindows.Text = "Start With Windows";
            this.toolTip1.SetToolTip(this.StartWithWindows, "If checked, I will start with windows. I highly recommend this.");
            this.StartWithWindows.UseVisualStyleBackColor = false;
            this.StartWithWindows.CheckedChanged += new System.EventHandler(this.StartWithWindows_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(24, 201);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "What key permits pointer to";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(24, 218);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "cross screens:";
            // 
            // StartInTray
            // 
            this.StartInTray.AutoSize = true;
            this.StartInTray.BackColor = System.Drawing.Color.White;
            this.StartInTray.Location = new System.Drawing.Point(27, 159);
            this.StartInTray.Name = "StartInTray";
            this.StartInTray.Size = new System.Drawing.Size(138, 17);
            this.StartInTray.TabIndex = 1;
            this.StartInTray.Text = "Start In Tray (minimized)";
            this.toolTip1.SetToolTip(this.StartInTray, "If checked, I will keep track of the mileage of your mouse. I will reset this num" +
        "ber when I start up.");
            this.StartInTray.UseVisualStyleBackColor = false;
            this.StartInTray.CheckedChanged += new System.EventHandler(this.StartInTray_CheckedChanged);
            // 
            // TrackNumOfCrossings
            // 
            this.TrackNumOfCrossings.AutoSize = true;
            this.TrackNumOfCrossings.BackColor = System.Drawing.Color.Transparent;
            this.TrackNumOfCrossings.Location = new System.Drawing.Point(27, 181);
            this.TrackNumOfCrossings.Name = "TrackNumOfCrossings";
            this.TrackNumOfCrossings.Size = new System.Drawing.Size(156, 17);
            this.TrackNumOfCrossings.TabIndex = 1;
            this.TrackNumOfCrossings.Text = "Track Number Of Crossings";
            this.toolTip1.SetToolTip(this.TrackNumOfCrossings, "If checked, I will keep track of the number of times the mouse crosses into anoth" +
        "er screen. I will reset this value when I start up.");
            this.TrackNumOfCrossings.UseVisualStyleBackColor = false;
            this.TrackNumOfCrossings.CheckedChanged += new System.EventHandler(this.TrackNumOfCrossings_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.StartupCountText);
            this.panel1.Controls.Add(this.InstallationCount);
            this.panel1.Controls.Add(this.SendToTrayButton);
            this.panel1.Controls.Add(this.CloseButton);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(22, 234);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(153, 83);
            this.panel1.TabIndex = 5;
            // 
            // StartupCountText
            // 
            this.StartupCountText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StartupCountText.Location = new System.Drawing.Point(94, 40);
            this.StartupCountText.Name = "StartupCountText";
            this.StartupCountText.Size = new System.Drawing.Size(49, 13);
            this.StartupCountText.TabIndex = 4;
            // 
            // InstallationCount
            // 
            this.InstallationCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InstallationCount.Location = new System.Drawing.Point(95, 24);
            this.InstallationCount.Name = "InstallationCount";
            this.InstallationCount.Size = new System.Drawing.Size(49, 13);
            this.InstallationCount.TabIndex = 4;
            // 
            // SendToTrayButton
            // 
            this.SendToTrayButton.Location = new System.Drawing.Point(66, 59);
            this.SendToTrayButton.Name = "SendToTrayButton";
            this.SendToTrayButton.Size = new System.Drawing.Size(87, 23);
            this.SendToTrayButton.TabIndex = 2;
            this.SendToTrayButton.Text = "Send To Tray";
            this.SendToTrayButton.UseVisualStyleBackColor = true;
            this.SendToTrayButton.Click += new System.EventHandler(this.SendToTrayButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(3, 59);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(57, 23);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "-Since Installation:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "-Since Startup:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(-2, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(155, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Total  Permited Crossings:";
            // 
            // InfoBox
            // 
            this.InfoBox.Location = new System.Drawing.Point(22, 104);
            this.InfoBox.Name = "InfoBox";
            this.InfoBox.Size = new System.Drawing.Size(153, 213);
            this.InfoBox.TabIndex = 6;
            this.InfoBox.Text = resources.GetString("InfoBox.Text");
            this.InfoBox.Visible = false;
            // 
            // ContinueButton
            // 
            this.ContinueButton.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.ContinueButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ContinueButton.Location = new System.Drawing.Point(105, 292);
            this.ContinueButton.Name = "ContinueButton";
            this.ContinueButton.Size = new System.Drawing.Size(64, 23);
            this.ContinueButton.TabIndex = 7;
            this.ContinueButton.Text = "Continue\r\n";
            this.ContinueButton.UseVisualStyleBackColor = false;
            this.ContinueButton.Visible = false;
            this.ContinueButton.Click += new System.EventHandler(this.ContinueButton_Click);
            // 
            // PassportKey
            // 
            this.PassportKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PassportKey.FormattingEnabled = true;
            this.PassportKey.Items.AddRange(new object[] {
            "Shift",
            "Ctrl",
            "Escape"});
            this.PassportKey.Location = new System.Drawing.Point(105, 215);
            this.PassportKey.Name = "PassportKey";
            this.PassportKey.Size = new System.Drawing.Size(67, 21);
            this.PassportKey.TabIndex = 8;
            this.toolTip1.SetToolTip(this.PassportKey, "Please choose what key you want to press to let the mouse pointer cross screens.");
            this.PassportKey.SelectedIndexChanged += new System.EventHandler(this.PassportKey_SelectedIndexChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 100;
            // 
            // TrayIcon
            // 
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Text = "Fear not, I\'m right here with you!";
            this.TrayIcon.Visible = true;
            this.TrayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 50;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // MouseTrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Purple;
            this.BackgroundImage = global::Mouse_Trapper.Properties.Resources.MouseTrapperBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(193, 356);
            this.ControlBox = false;
            this.Controls.Add(this.ContinueButton);
            this.Controls.Add(this.InfoBox);
            this.Controls.Add(this.PassportKey);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TrackNumOfCrossings);
            this.Controls.Add(this.StartInTray);
            this.Controls.Add(this.StartWithWindows);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(193, 356);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(193, 356);
            this.Name = "MouseTrapper";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Mouse Trapper";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Purple;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MouseTrapper_FormClosing);
            this.Load += new System.EventHandler(this.MouseTrapper_Load);
            this.Shown += new System.EventHandler(this.FirstShown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseButDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMoved);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseButUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
