/*
 * Tests that drive MainPage through the stub host, one fresh App per test. The constructor builds
 * and starts the App, which raises Startup and then the root's Loaded, and keeps the root page.
 * Each test then finds controls by their XAML names, clicks them through OnClick and checks texts,
 * pictures and radio states.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mindreader1.Tests
{
    public class MainPageTests
    {
        private MainPage page;

        public MainPageTests()
        {
            App app = new App();
            app.Start();
            page = (MainPage)app.RootVisual;
        }

        /// <summary>
        /// A name that is not found gives null, which this cast lets through for reference types;
        /// the test then fails only where the control is used.
        /// </summary>
        private T Named<T>(string name)
        {
            return (T)page.FindName(name);
        }

        private string Round()
        {
            return Named<TextBlock>("txtround").Text;
        }

        private void Click(string name)
        {
            Named<ButtonBase>(name).OnClick();
        }

        [Fact]
        public void StartDeals21DifferentCardsInRoundOne()
        {
            // Images img0 to img20 hold the deal; 21 distinct strings, each opening as a resource,
            // show that 21 separate existing pictures were dealt.
            Uri[] cards = Enumerable.Range(0, 21).Select(i => Named<Image>("img" + i).Source.UriSource).ToArray();
            Assert.Equal(21, cards.Select(card => card.OriginalString).Distinct().Count());
            Assert.All(cards, card => Assert.NotNull(Application.OpenResource(card)));
            Assert.Equal("Round 1", Round());
        }

        [Fact]
        public void ThreeChoicesRevealTheCardThoughtOf()
        {
            // The top card of column 2 goes to column 2, then to column 1.
            BitmapImage thought = Named<Image>("img7").Source;
            Click("rbcol2");
            Assert.Equal("Round 2", Round());
            Click("rbcol2");
            Assert.Equal("Round 3", Round());
            Click("rbcol1");
            Click("rbcol1");
            // After the fourth click the round text becomes the reveal caption.
            Assert.Equal("Your card is ", Round());
            // Same checks reference identity, so urcard must show the very BitmapImage object that
            // img7 held at the start, not merely one with an equal Uri.
            Assert.Same(thought, Named<Image>("urcard").Source);
            Assert.False(Named<RadioButton>("rbcol1").IsChecked);
        }

        [Fact]
        public void ReplayDealsANewGame()
        {
            Click("rbcol1");
            Click("rbcol3");
            // Clicking rbcol3 unchecked rbcol1, since a radio click unchecks every RadioButton in
            // its parent panel before checking itself.
            Assert.False(Named<RadioButton>("rbcol1").IsChecked);
            Click("btnreplay");
            Assert.Equal("Round 1", Round());
            Assert.Null(Named<Image>("urcard").Source);
            // IsChecked is bool?, so it is compared with false, which a null value would fail.
            Assert.All(new string[] { "rbcol1", "rbcol2", "rbcol3" }, name => Assert.True(Named<RadioButton>(name).IsChecked == false && Named<RadioButton>(name).IsEnabled));
        }

        [Fact]
        public void HowToPlayOpensTheRulesUntilOkOrCancel()
        {
            Click("btnhowto");
            InfoAbout rules = (InfoAbout)ChildWindow.OpenWindow;
            Assert.Equal("How to play", rules.Title);
            ((Grid)rules.Content).Children.OfType<Button>().Last().OnClick();
            Assert.True(rules.DialogResult);
            Click("btnhowto");
            rules = (InfoAbout)ChildWindow.OpenWindow;
            ((Button)rules.FindName("CancelButton")).OnClick();
            Assert.False(rules.DialogResult);
            // Setting DialogResult closes the window, so no child window is open any more.
            Assert.Null(ChildWindow.OpenWindow);
        }

        [Fact]
        public void AnErrorInAClickIsReportedAndThePageGoesOn()
        {
            StringWriter error = new StringWriter();
            Console.SetError(error);
            // The message holds a double quote and a line break to test how the report escapes
            // them.
            Named<Button>("btnreplay").Click += (sender, e) => { throw new Exception("a \"b\"\nc"); };
            Click("btnreplay");
            // The stub's Eval writes scripts to standard error, which this writer captures; a "b"
            // then newline then c must come out as a 'b' followed by a literal backslash-n and c.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc", error.ToString());
            Click("rbcol1");
            // OnClick rethrows any exception that the application does not mark as handled, so
            // reaching this line shows that the error was handled and that the page still takes
            // clicks.
            Assert.Equal("Round 2", Round());
        }
    }
}
