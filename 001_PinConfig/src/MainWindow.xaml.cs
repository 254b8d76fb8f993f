/*
 * Fields for the main WPF window: a scale transform, the chosen module list, button brushes and a
 * static reference shared process-wide.
 */
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        ScaleTransform scaleTransform;

        ModuleList selectedModuleList;
        Brush[] BtnBrushArray;

        public static MainWindow mainWindow;
    }
}
