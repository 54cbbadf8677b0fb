/*
 * Stand-in for FolderSelect.FolderSelectDialog, a Windows-only folder picker that no registry
 * serves: the same two members over WinForms' FolderBrowserDialog.
 */
using System;
using System.Windows.Forms;

namespace FolderSelect
{
    public class FolderSelectDialog
    {
        public string FileName { get; private set; } = "";

        public bool ShowDialog(IntPtr owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(Control.FromHandle(owner)) != DialogResult.OK)
                {
                    return false;
                }
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
