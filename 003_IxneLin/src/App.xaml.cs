using System.Windows;

namespace IxneLin
{
    public partial class App : Application
    {
    }
}
