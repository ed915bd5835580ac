using System.Windows;

namespace NewRowInEditMode
{
    public partial class App : Application
    {
    }
}
