using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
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

        private T Named<T>(string name)
        {
            return (T)page.FindName(name);
        }

        private string Round()
        {
            return Named<TextBlock>("txtround").Text;
        }

        [Fact]
        public void StartDeals21DifferentCardsInRoundOne()
        {
            Uri[] cards = Enumerable.Range(0, 21).Select(i => Named<Image>("img" + i).Source.UriSource).ToArray();
            Assert.Equal(21, cards.Select(card => card.OriginalString).Distinct().Count());
            Assert.All(cards, card => Assert.NotNull(Application.OpenResource(card)));
            Assert.Equal("Round 1", Round());
        }
    }
}
