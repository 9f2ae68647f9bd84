// Stand-in for the outside FtpCMI library (its FTP client class clsFTP), which can't be had.
// The program only constructs it (Globals.ftpServer); no member of it is called.
namespace FtpCMI
{
    public class clsFTP
    {
    }
}
