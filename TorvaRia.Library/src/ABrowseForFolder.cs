/*
 * Shows a modal folder picker owned by the given window. It returns true and sets the chosen path
 * when the user confirms with OK, and otherwise returns false with a null path.
 */
namespace TorvaRia
{
    internal class ABrowseForFolder
    {
        static public bool Show(System.Windows.Forms.IWin32Window owner, string prompt, out string path)
        {
            using (var fbd = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (System.Windows.Forms.DialogResult.OK == fbd.ShowDialog(owner))
                {
                    path = fbd.SelectedPath;
                    return true;
                }
                else
                {
                    path = null;
                    return false;
                }
            }
        }
    }
}
