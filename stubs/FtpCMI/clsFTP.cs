// Stand-in for the outside FtpCMI library (its FTP client class clsFTP), which can't be had.
// The program constructs it (Globals.ftpServer) and FrmFTPCMISetting keeps the server's name
// and login in it; nothing connects, so there is no network.
namespace FtpCMI
{
    public class clsFTP
    {
        public string Host = "";
        public string UserName = "";
        public string Password = "";
    }
}
