/*
 * Runs the 21-card mind-reading trick. The constructor draws 21 distinct card numbers and loads
 * their images, and page load deals them into three columns of seven. Each column pick regathers
 * the columns with the chosen one in the middle and redeals; after the third pick the card at
 * index 10 is revealed. Replay resets the round and draws a new set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace mindreader1
{
    public partial class MainPage : UserControl
    {
        List<int> nos = new List<int>();
        /// <summary>
        /// Current deck order; position p is shown in column p mod 3, row p div 3.
        /// </summary>
        List<Card> col = new List<Card>();
        int count = 0;
        
        public MainPage()
        {
            InitializeComponent();
            PopulateCards();
            Loaded += new RoutedEventHandler(MainPage_Loaded);
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            ShowCards();
        }

        public void PopulateCards()
        {
            nos.Clear();
            // Loops until 21 distinct values are gathered; Next's upper bound is exclusive, so
            // numbers run 0 to 50.
            Random r = new Random(DateTime.Now.Millisecond);
            int n = r.Next(1, 51);
            while (nos.Count != 21)
            {
                n = r.Next(0, 51);
                if (!nos.Contains(n))
                    nos.Add(n);
            }
            col.Clear();
            for (int i = 0; i < nos.Count; i++)
            {
                Card c = new Card();
                c.SrNo = nos[i];
                // Needs an embedded PNG named after every number that can be drawn.
                c.CardImage = new BitmapImage(new Uri("/mindreader1;component/cardsrc/" + c.SrNo.ToString() + ".png", UriKind.RelativeOrAbsolute));
                col.Add(c);
            }
        }

        private void ShowCards()
        {
            // img0–img6 form the first column from indices 0,3,…,18, img7–img13 the second from
            // 1,4,…,19, img14–img20 the third from 2,5,…,20.
            img0.Source = col[0].CardImage;
            img1.Source = col[3].CardImage;
            img2.Source = col[6].CardImage;
            img3.Source = col[9].CardImage;
            img4.Source = col[12].CardImage;
            img5.Source = col[15].CardImage;
            img6.Source = col[18].CardImage;
            img7.Source = col[1].CardImage;
            img8.Source = col[4].CardImage;
            img9.Source = col[7].CardImage;
            img10.Source = col[10].CardImage;
            img11.Source = col[13].CardImage;
            img12.Source = col[16].CardImage;
            img13.Source = col[19].CardImage;
            img14.Source = col[2].CardImage;
            img15.Source = col[5].CardImage;
            img16.Source = col[8].CardImage;
            img17.Source = col[11].CardImage;
            img18.Source = col[14].CardImage;
            img19.Source = col[17].CardImage;
            img20.Source = col[20].CardImage;
        }

        private void rbcol_Click(object sender, RoutedEventArgs e)
        {
            // Shuffle runs before the redraw because it reads which column is checked. After pick
            // one the card lies in 7..13, after two in 9..11, after three at 10.
            Shuffle();
            count++;
            ShowCards();
            txtround.Text = "Round " + (count + 1);
            if (count > 2)
            {
                sb1.Begin();
                txtround.Text = "Your card is ";
                urcard.Source = col[10].CardImage;
                // Clearing and disabling the column choices stops further rounds until replay.
                rbcol1.IsChecked=rbcol2.IsChecked=rbcol3.IsChecked=false;
                rbcol1.IsEnabled=rbcol2.IsEnabled=rbcol3.IsEnabled=false;
            }
        }

        private void Shuffle()
        {
            // Splits the deck by position mod 3 into the three displayed columns.
            Card[] c1 = new Card[7];
            Card[] c2 = new Card[7];
            Card[] c3 = new Card[7];
            for (int i = 0; i < 7; i++)
            {
                 c1[i] = col[i * 3];
                 c2[i] = col[i * 3 + 1];
                 c3[i] = col[i * 3 + 2];
            }
            col.Clear();
            // The chosen column goes between the other two.
            if (rbcol1.IsChecked == true)
            {
                col.AddRange(c2);
                col.AddRange(c1);
                col.AddRange(c3);
            }
            else if (rbcol2.IsChecked == true)
            {
                col.AddRange(c1);
                col.AddRange(c2);
                col.AddRange(c3);
            }
            else if (rbcol3.IsChecked == true)
            {
                col.AddRange(c1);
                col.AddRange(c3);
                col.AddRange(c2);
            }
        }

        private void btnhowto_Click(object sender, RoutedEventArgs e)
        {
            InfoAbout i = new InfoAbout();
            i.Show();
        }

        private void btnreplay_Click(object sender, RoutedEventArgs e)
        {
            // Stops the reveal storyboard begun on the third pick.
            sb1.Stop();
            count = 0;
            txtround.Text = "Round 1";
            rbcol1.IsChecked = rbcol2.IsChecked = rbcol3.IsChecked = false;
            rbcol1.IsEnabled = rbcol2.IsEnabled = rbcol3.IsEnabled = true;
            urcard.Source = null;
            PopulateCards();
            ShowCards();
        }

    }
}
