// Stand-in for Microsoft.WindowsMobile.Forms.CameraCaptureDialog, the handheld's camera. The
// desktop has no camera: the user picks an image file in place of taking the picture, and
// FileName names that file.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
    public class CameraCaptureDialog : IDisposable
    {
        private readonly OpenFileDialog dialog = new OpenFileDialog();

        public CameraCaptureDialog()
        {
            dialog.Title = "Camera";
            dialog.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All files|*.*";
        }

        public string FileName
        {
            get { return dialog.FileName; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }
}
