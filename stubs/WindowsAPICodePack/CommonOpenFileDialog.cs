// Stand-in for the Windows API Code Pack's CommonOpenFileDialog, written for this project:
// only the members the project calls, handing on to WPF's own Microsoft.Win32.OpenFolderDialog
// (the project only picks folders: it always sets IsFolderPicker).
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
            var dialog = new Microsoft.Win32.OpenFolderDialog { InitialDirectory = InitialDirectory };
            if (dialog.ShowDialog() != true)
                return CommonFileDialogResult.Cancel;
            FileName = dialog.FolderName;
            return CommonFileDialogResult.Ok;
        }
    }
}
