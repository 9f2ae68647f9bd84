// Stand-in for the interface of the CIPS instrument (a device), which can't be had here.
namespace GARVOVAN
{
    public static class CipsAPICall
    {
        public static void OpenCipsAPI()
        {
            throw new System.NotImplementedException("#3");
        }
    }
}
