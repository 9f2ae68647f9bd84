// Stand-in for the interface of the CIPS instrument (a device), which can't be had here: there is
// no instrument to open, so opening it does nothing and the program runs without one.
namespace GARVOVAN
{
    public static class CipsAPICall
    {
        public static void OpenCipsAPI()
        {
        }
    }
}
