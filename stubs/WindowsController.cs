// Stand-in for the library that logs off, restarts, shuts down or suspends Windows: it reports
// the request on standard output and shuts nothing down.
namespace Org.Mentalis.Utilities
{
    public enum RestartOptions
    {
        LogOff,
        PowerOff,
        Reboot,
        Suspend,
        Hibernate
    }

    public class WindowsController
    {
        public static void ExitWindows(RestartOptions how, bool force)
        {
            System.Console.WriteLine("stand-in: ExitWindows(" + how + ", force=" + force + ") (nothing shuts down)");
        }
    }
}
