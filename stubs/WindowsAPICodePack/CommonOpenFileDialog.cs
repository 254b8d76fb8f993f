// Stand-in for the Windows API Code Pack's CommonOpenFileDialog, written for this project:
// only the members the project calls, handing on to WPF's own Microsoft.Win32 dialogs.
namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult { None, Ok, Cancel }

    public class CommonOpenFileDialog
    {
        public bool IsFolderPicker { get; set; }
        public string InitialDirectory { get; set; }
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            bool? ok;
            if (IsFolderPicker)
            {
                var dialog = new Microsoft.Win32.OpenFolderDialog { InitialDirectory = InitialDirectory };
                ok = dialog.ShowDialog();
                if (ok == true) FileName = dialog.FolderName;
            }
            else
            {
                var dialog = new Microsoft.Win32.OpenFileDialog { InitialDirectory = InitialDirectory };
                ok = dialog.ShowDialog();
                if (ok == true) FileName = dialog.FileName;
            }
            return ok == true ? CommonFileDialogResult.Ok : CommonFileDialogResult.Cancel;
        }
    }
}
