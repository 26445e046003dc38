/*
 * Shows a borderless splash form on its own STA foreground thread with its own message loop, and
 * holds the single instance in static fields. ShowSplashScreen builds the form and starts that
 * thread. UpdateLoading forwards itself to that thread with BeginInvoke, while the Progress setter
 * writes fields directly. CloseSplashScreen sets the fade-out flag, waits for the handle, runs
 * KillMe through Invoke so that Close ends Application.Run, then disposes the form and clears the
 * static reference.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TelviNia
{
    public partial class SplashScreen : Form
    {
        /// <summary>
        /// Null means no splash exists: ShowSplashScreen may then create one, CloseSplashScreen and
        /// UpdateLoading do nothing, and Progress reports 1.0.
        /// </summary>
        private static SplashScreen ms_splashScrn;
        private static Thread ms_thread;

        private bool m_fadeIn;
        private bool m_fadeOut;
        /// <summary>
        /// The Progress setter moves the old maximum here before it stores the new one.
        /// </summary>
        private double m_completionFraction;
        private double m_maxCompletionFraction;
        /// <summary>
        /// Starts at 1x1 because LinearGradientBrush throws on a rectangle with zero width or
        /// height, and this rectangle serves as both the gradient bounds and the fill area.
        /// </summary>
        private Rectangle m_progress;

        public SplashScreen()
            : this("Test Product")
        {

        }

        public SplashScreen(string SELVOVANProductName)
        {
            InitializeComponent();
            this.m_productNameLabel.Text = SELVOVANProductName + "™";

            m_progress = new Rectangle(0, 0, 1, 1);
            m_completionFraction = 0.0;
            m_maxCompletionFraction = 0.0;

            this.m_fadeIn = false;
            this.m_fadeOut = false;
        }

        public SplashScreen(string SELVOVANProductName, string version)
            :this(SELVOVANProductName)
        {
            this.m_productNameLabel.Text += " " + version;
        }

        // A static method to create the thread and 
        // launch the SplashScreen.
        static public void ShowSplashScreen(string SELVOVANProductName)
        {
            // Make sure it's only launched once.
            if (ms_splashScrn != null)
                return;

            ms_splashScrn  = new SplashScreen(SELVOVANProductName);

            ms_splashScrn.m_fadeIn = true;

            ms_thread = new Thread(
                new ThreadStart(ShowForm));
            ms_thread.Name = "SplashScreen";
            // As a foreground thread it keeps the process alive until the splash form closes.
            ms_thread.IsBackground = false;
            // The Windows Forms message loop needs a single-threaded apartment, and this must be
            // set before Start.
            ms_thread.SetApartmentState(ApartmentState.STA);
            ms_thread.Priority = ThreadPriority.AboveNormal; 
            ms_thread.Start();
        }

        static public void ShowSplashScreen(string SELVOVANProductName, string version)
        {
            // Make sure it's only launched once.
            if (ms_splashScrn != null)
                return;

            ms_splashScrn = new SplashScreen(SELVOVANProductName, version);

            ms_splashScrn.m_fadeIn = true;

            ms_thread = new Thread(
                new ThreadStart(ShowForm));
            ms_thread.Name = "SplashScreen";
            ms_thread.IsBackground = false;
            ms_thread.SetApartmentState(ApartmentState.STA);
            ms_thread.Priority = ThreadPriority.AboveNormal; 
            ms_thread.Start();
        }

        static public void CloseSplashScreen(Form owner)
        {
            CloseSplashScreen();
            // Activates the owner after the splash is gone, so the main form comes to the front.
            owner.Activate();
        }

        static public void CloseSplashScreen()
        {
            // don't do this if no splash to close
            if (ms_splashScrn == null)
                return;

            ms_splashScrn.m_fadeOut = true;
            // The splash thread creates the window handle; Invoke needs it to exist.
            while (!ms_splashScrn.IsHandleCreated)
                Thread.Sleep(0);
            // Invoke blocks until KillMe has run on the splash thread, so the form is closed
            // before it is disposed here.
            ms_splashScrn.Invoke(new EventHandler(ms_splashScrn.KillMe));

            ms_splashScrn.Dispose();
            ms_splashScrn = null;
        }

        public void KillMe(object sender, System.EventArgs e)
        {
            ms_thread = null;
            Close();
        }

        // A private entry point for the thread.
        static private void ShowForm()
        {
            // Application.Run shows the form and pumps messages on this thread until the form
            // closes.
            if (ms_splashScrn != null)
                Application.Run(ms_splashScrn);
        }

        public static double Progress 
        { 
            get
            {
                if (ms_splashScrn != null)
                {
                    return ms_splashScrn.m_maxCompletionFraction;
                }
                else
                {
                    return 1.0;
                }
            }
            set
            {
                if (ms_splashScrn != null)
                {
                    // Setting 0.3 and then 0.6 leaves completion at 0.3 and the maximum at 0.6,
                    // which the getter reports.
                    ms_splashScrn.m_completionFraction = ms_splashScrn.m_maxCompletionFraction;
                    ms_splashScrn.m_maxCompletionFraction = value;
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            UpdateSplashScreen();
        }

        private delegate void UpdateSplashScreenHandler();

        /// <summary>
        /// Off the splash thread, it queues itself with BeginInvoke and returns without waiting. On
        /// that thread, each call is one step. Fade-in adds 0.05 opacity until it reaches 1.0.
        /// Fade-out subtracts 0.1 and closes and disposes the form at 0, which takes ten steps from
        /// full opacity. Otherwise both flags are cleared and Update flushes pending paints.
        /// </summary>
        private void UpdateSplashScreen()
        {
            if (this.InvokeRequired)
            {
                UpdateSplashScreenHandler updateDelegate = new UpdateSplashScreenHandler(UpdateSplashScreen);
                this.BeginInvoke(updateDelegate);
            }
            else
            {
                this.SuspendLayout();

                if (this.m_fadeIn == true && 1.0 > this.Opacity)
                {
                    this.Opacity += 0.05;
                }
                else if (this.m_fadeOut == true)
                {
                    this.Opacity -= 0.1;
                    // Clearing fade-in keeps later steps in this branch instead of raising the
                    // opacity again.
                    this.m_fadeIn = false;

                    if (0 >= this.Opacity)
                    {
                        this.Close();
                        this.Dispose();
                    }
                }
                else
                {
                    this.m_fadeOut = false;
                    this.m_fadeIn = false;

                    Update();
                }

                this.ResumeLayout();
            }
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
        /// The fill is skipped for a zero-width clip, since nothing then needs repainting.
        /// </summary>
        private void pnlStatus_Paint(object sender, PaintEventArgs e)
        {
            if (e.ClipRectangle.Width > 0)
            {
                LinearGradientBrush statusLoad = new LinearGradientBrush(
                    m_progress,
                    Color.FromArgb(58, 96, 151),
                    Color.FromArgb(181, 237, 254),
                    LinearGradientMode.Horizontal);

                e.Graphics.FillRectangle(statusLoad, m_progress);
            }
        }

        /// <summary>
        /// On the splash thread it sets and repaints the label, then advances one fade step.
        /// </summary>
        public static void UpdateLoading(string text)
        {
            if (ms_splashScrn != null)
            {
                if (ms_splashScrn.InvokeRequired)
                {
                    UpdateLoadingHandler handler = new UpdateLoadingHandler(SplashScreen.UpdateLoading);
                    ms_splashScrn.BeginInvoke(handler, new object[] { text });
                    return;
                }
                ms_splashScrn.m_loadingLabel.Text = text;
                ms_splashScrn.m_loadingLabel.Refresh();
                ms_splashScrn.UpdateSplashScreen();
            }
        }

        private delegate void DrawLoadingLabelCallback();
        private delegate void UpdateLoadingHandler(string text);

        /// <summary>
        /// The designer keeps the labels hidden until the form is first shown.
        /// </summary>
        private void SplashScreen_Shown(object sender, EventArgs e)
        {
            this.m_productNameLabel.Visible = true;
            this.m_loadingLabel.Visible = true;
        }
    }
}
