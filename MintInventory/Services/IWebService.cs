/*
 * Declares asynchronous GET, POST, PUT and DELETE calls. Each takes a base URL, an action and
 * string parameters, and returns a string. ResultStatus separates success, error and network
 * error.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MintInventory.Services
{
    interface IWebService
    {
        /// <summary>
        /// The type parameter does not change the string return type, so callers such as APIManager
        /// deserialize the result themselves.
        /// </summary>
        Task<string> GetAsync<T>(string BaseUrl, string action, Dictionary<string, string> parameters);

        Task<string> PostAsync<T>(string BaseUrl, string action, Dictionary<string, string> parameters);

        Task<string> PutAsync<T>(string BaseUrl, string action, Dictionary<string, string> parameters);

        Task<string> DeleteAsync<T>(string BaseUrl, string action, Dictionary<string, string> parameters);
    }

    enum ResultStatus
    {
        Success,
        Error,
        NetworkError
    }
}
