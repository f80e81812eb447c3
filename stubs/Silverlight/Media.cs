// Stand-in for Silverlight's pictures and animations: no renderer here.
namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        private Uri uriSource;
        public Uri UriSource
        {
            get { return uriSource; }
        }

        public BitmapImage(Uri uriSource)
        {
            this.uriSource = uriSource;
        }
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
        /// <summary>
        /// Begin does nothing here, while Silverlight's Begin starts the animation.
        /// </summary>
        public void Begin()
        {
        }

        public void Stop()
        {
        }
    }
}
