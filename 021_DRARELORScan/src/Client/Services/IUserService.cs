/*
 * Holds the current user and a service factory, logs in asynchronously with account, password and
 * mode, and encrypts strings with a salt.
 */
using System;
using System.Threading.Tasks;
using DRARELOR.Scan.Interface;

namespace DRARELOR.Scan.Client.Services
{
    public interface IUserService
    {
        IUserInfo Current { get; set; }

        IServiceFactory _Factory { get; set; }

        Task<IUserInfo> Login4Async(String account, String password, String mode);

        String Encrypt4(String data, String salt, Boolean throwOnError);
    }
}
