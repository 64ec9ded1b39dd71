// Stand-in for the MetroFramework library (not served by any registry): its progress bar.
namespace MetroFramework.Controls
{
    public class MetroProgressBar : System.Windows.Forms.ProgressBar
    {
    }
}
