/*
 * Holds a single image for a view to show.
 */
using System.Drawing;

namespace daldania.Views
{
    public class BlobViewData : BaseViewData
    {
        public Image Image;
    }
}
