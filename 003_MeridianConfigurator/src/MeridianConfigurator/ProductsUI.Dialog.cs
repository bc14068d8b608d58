using System;
using System.Drawing;

namespace MeridianConfigurator
{
    /// <summary>
    /// The window as the point-of-sale host uses it: a dialog (IDialog, ViewModal in
    /// ProductsUI.cs) and a guest window in the host's frame (IGuestView).
    /// </summary>
    public partial class ProductsUI
    {
        /// <summary>
        /// Shows the window on one price list of the host, the Object (an IRPriceList), without
        /// waiting for it to close: ProductsUI_Load then shows that list alone. A nonzero
        /// ViewInFrame makes the window a control for the host's frame (UsedAsControl).
        /// </summary>
        int UIACTIVEXLib.IDialog.View(object Object, int ParentWindow, int ViewInFrame)
        {
            RESTAURANTLib.IRPriceList priceList = Object as RESTAURANTLib.IRPriceList;
            if (priceList != null)
            {
                PriceList = priceList.PriceListEx as PriceListEx;
            }
            if (ViewInFrame != 0)
            {
                UsedAsControl();
            }
            Show();
            return 1;
        }

        string UIACTIVEXLib.IDialog.Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// The window takes no keys from the host's frame: 0 leaves them to the host.
        /// </summary>
        int UIACTIVEXLib.IGuestView.KeyDown(int nChar, int nRepCnt, int nFlags)
        {
            return 0;
        }

        /// <summary>
        /// The size the window had before the host first resized it.
        /// </summary>
        private Size OrgViewSize;

        void UIACTIVEXLib.IGuestView.ChangeWindowSize(int cx, int cy)
        {
            if (OrgViewSize.IsEmpty)
            {
                OrgViewSize = Size;
            }
            Size = new Size(cx, cy);
        }

        int UIACTIVEXLib.IGuestView.IsResizeable()
        {
            return 1;
        }

        void UIACTIVEXLib.IGuestView.GetOrgViewSize(out int cx, out int cy)
        {
            if (OrgViewSize.IsEmpty)
            {
                OrgViewSize = Size;
            }
            cx = OrgViewSize.Width;
            cy = OrgViewSize.Height;
        }

        string UIACTIVEXLib.IGuestView.GetWindowTitle()
        {
            return Text;
        }

        void UIACTIVEXLib.IGuestView.DestroyGuestWindow()
        {
            Close();
        }

        void UIACTIVEXLib.IGuestView.Activate(int Active)
        {
            if (Active != 0)
            {
                Activate();
            }
        }
    }
}
