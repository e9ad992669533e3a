/*
 * Plain holder for a title and description, each a string that stays null until set; no checks are
 * done on assignment.
 */
namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public class ZALSALINInfoWindowData
    {
        private string title;
        private string descripiton;
        private string navigationImage;

        public ZALSALINInfoWindowData()
        {
        }

        public string Title { 
            get { return title; }
            set
            {
                title = value; 
            }
        }

        /// <summary>
        /// Reads and writes the descripiton field.
        /// </summary>
        public string Description { 
            get { return descripiton; }
            set
            {
                descripiton = value; 
            }
        }

    }
}
