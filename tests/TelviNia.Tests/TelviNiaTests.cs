/*
 * xUnit tests for the TelviNia forms and labels. Private fields and one private method are reached
 * through reflection, because the values under test are not public. The tests cover how
 * `ShadowedLabel` splits marker segments, which products `AboutBox` puts on its labels, and the
 * `SplashScreen` lifecycle. The splash screen comes up and updates asynchronously, so that test
 * polls with short sleeps instead of reading at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TelviNia;
using Xunit;

namespace TelviNia.Tests
{
    public class TelviNiaTests
    {
        /// <summary>
        /// Reads a non-public instance field by name. A wrong name makes `GetField` return null and
        /// the call then throws.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Sets the label text, invokes the private `BuildCaptionStringList` and returns the text
        /// of each segment in order.
        /// </summary>
        private static List<string> Segments(string text)
        {
            ShadowedLabel label = new ShadowedLabel();
            label.Text = text;
            MethodInfo build = typeof(ShadowedLabel).GetMethod("BuildCaptionStringList", BindingFlags.NonPublic | BindingFlags.Instance);
            return ((List<CaptionString>)build.Invoke(label, null)).Select(cs => cs.StringText).ToList();
        }

        [Fact]
        public void ShadowedLabelSplitsMarkedSegments()
        {
            // A marked segment keeps its own markers in its text.
            Assert.Equal(new[] { "Name", "[^]TM[/^]", "1.0" }, Segments("Name[^]TM[/^]1.0"));
            // Text that starts with a marker yields an empty first segment, while empty text
            // yields no segments at all.
            Assert.Equal(new[] { "", "[^]TM[/^]" }, Segments("[^]TM[/^]"));
            Assert.Empty(Segments(""));
            // An unclosed marker after a closed one runs to the end of the text.
            Assert.Equal(new[] { "A", "[^]B[/^]", "C", "[^]D" }, Segments("A[^]B[/^]C[^]D"));
        }

        [Fact]
        public void AboutBoxShowsTheProductsHandedToIt()
        {
            // Per the assertions below, a true flag appends " (Evaluation)" to that product's
            // label.
            List<Product> products = new List<Product> { new Product("Viewer", "2.1", true), new Product("Editor", "1.0", false) };
            using (AboutBox box = new AboutBox("Tracker", products))
            {
                // The form is shown, laid out and pumped once, so the labels are filled before
                // they are read.
                box.Show();
                box.PerformLayout();
                Application.DoEvents();
                Assert.Equal("About Tracker", box.Text);
                Assert.Equal("Viewer[^]TM[/^]2.1 (Evaluation)", Field<ShadowedLabel>(box, "m_productNameLabel1").Text);
                Assert.Equal("Editor[^]TM[/^]1.0", Field<ShadowedLabel>(box, "m_productNameLabel2").Text);
                // With only two products, the third label stays empty.
                Assert.Equal("", Field<ShadowedLabel>(box, "m_productNameLabel3").Text);
                box.Close();
            }
        }

        [Fact]
        public void SplashScreenShowsUpdatesAndClosesWithItsOwner()
        {
            using (Form owner = new Form())
            {
                owner.Show();
                SplashScreen.ShowSplashScreen("Tracker", "1.0");
                SplashScreen splash = null;
                FieldInfo instance = typeof(SplashScreen).GetField("ms_splashScrn", BindingFlags.NonPublic | BindingFlags.Static);
                // Waits up to 200 × 25 ms (5 seconds), because `ShowSplashScreen` returns before
                // the static instance exists and has a handle.
                for (int i = 0; i < 200 && (splash == null || !splash.IsHandleCreated); i++)
                {
                    splash = (SplashScreen)instance.GetValue(null);
                    Thread.Sleep(25);
                }
                Assert.True(splash.IsHandleCreated);
                // The splash screen writes the trademark sign directly, where the about box uses
                // the `[^]TM[/^]` markers.
                Assert.Equal("Tracker™ 1.0", Field<ShadowedLabel>(splash, "m_productNameLabel").Text);

                SplashScreen.UpdateLoading("Loading Datasource...");
                Label loading = Field<Label>(splash, "m_loadingLabel");
                // The loading text changes later rather than at once, so it is polled the same
                // way.
                for (int i = 0; i < 200 && loading.Text != "Loading Datasource..."; i++)
                    Thread.Sleep(25);
                Assert.Equal("Loading Datasource...", loading.Text);

                // Closing clears the static instance and leaves `Progress` at 1.0.
                SplashScreen.CloseSplashScreen(owner);
                Assert.Null(instance.GetValue(null));
                Assert.Equal(1.0, SplashScreen.Progress);
            }
        }
    }
}
