/*
 * Hides a tree node's check box: the node's state image is cleared through the tree's TVM_SETITEM
 * message. Where the system has no such call (Mono), the failure is swallowed and the box stays.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ACV
{
    public static class TreeNodeExtensions
    {
        private const int TVIF_STATE = 0x0008;
        private const int TVIS_STATEIMAGEMASK = 0xF000;
        private const int TVM_SETITEM = 0x1100 + 63;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref TVITEM lParam);

        public static void HideCheckBox(this TreeNode node)
        {
            try
            {
                TVITEM item = new TVITEM();
                item.hItem = node.Handle;
                item.mask = TVIF_STATE;
                item.stateMask = TVIS_STATEIMAGEMASK;
                item.state = 0;
                SendMessage(node.TreeView.Handle, TVM_SETITEM, IntPtr.Zero, ref item);
            }
            catch
            {
            }
        }
    }
}
