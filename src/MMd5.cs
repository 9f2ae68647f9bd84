using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    [StandardModule]
    public sealed class MMd5
    {
        /// <summary>
        /// The MD5 of the text as 32 lower-case hex digits. The .pdi and .cmi files start with
        /// such a hash as their signature.
        /// </summary>
        public static string codeMD5(string s)
        {
            string str = "";
            using (MD5 md5 = MD5.Create())
            {
                foreach (byte b in md5.ComputeHash(Encoding.ASCII.GetBytes(s)))
                {
                    str = str + b.ToString("x2");
                }
            }
            return str;
        }
    }
}
