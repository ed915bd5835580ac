using System.Windows;

namespace NewRowInEditMode
{
    public partial class App : System.Windows.Application
    {
    }
}
