// Stand-in for WPF's PresentationCore, which Mono lacks: just the three types that GuiSettings
// holds, so that App_Start_Parameters can be built. Copied beside the start exe by the build;
// nothing compiles against it.
namespace System.Windows.Media
{
    public class Brush
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapFrame
    {
    }

    public class BitmapImage
    {
    }
}
