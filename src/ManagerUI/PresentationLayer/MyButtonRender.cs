using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace ManagerUI.PresentationLayer
{
    public class MyButtonRender : ColumnButtonRenderer
    {
        private System.Drawing.Image image_;

        public MyButtonRender() {
            // CellBounds makes the button fill the whole cell.
            SizingMode = OLVColumn.ButtonSizingMode.CellBounds;
            // The icon is loaded from the program's folder when the renderer is constructed; if the
            // file is absent, construction throws.
            image_ = System.Drawing.Image.FromFile(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "icolic.ico"));
        }

        /// <summary>
        /// Passes the same rectangle for both the button and the image, with focus off and the
        /// default push state.
        /// </summary>
        protected override void DrawImageAndText(Graphics g, Rectangle r) {
            // Draw the background of the button
            System.Windows.Forms.ButtonRenderer.DrawButton(g, r, image_, r, false, System.Windows.Forms.VisualStyles.PushButtonState.Default);
        }
    }
}
