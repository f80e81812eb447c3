/*
 * Holds one playing card: a number that picks its image file and the loaded bitmap, with ToString
 * returning the number as text.
 */
using System.Windows.Media.Imaging;

namespace mindreader1
{
    public class Card
    {
        private BitmapImage cardImage;
        public BitmapImage CardImage
        {
            get { return cardImage; }
            set { cardImage = value; }
        }
        private int srNo;
        public int SrNo
        {
            get { return srNo; }
            set { srNo = value; }
        }

        public override string ToString()
        {
            return SrNo.ToString();
        }
    }
}
