// Stand-in for the Windows shell's COM object: it says which dialog it would open and changes
// nothing.
namespace Shell32
{
    public class ShellClass
    {
        public void SetTime()
        {
            System.Console.WriteLine("stand-in: Shell32.SetTime would open the system Date/Time dialog");
        }
    }
}
