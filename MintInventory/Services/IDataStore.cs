/*
 * Defines a generic asynchronous store that adds, updates, deletes and fetches items, with items
 * addressed by int id. ItemsPage deletes through it using an item's MaterialID.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MintInventory.Services
{
    public interface IDataStore<T>
    {
        Task<bool> AddItemAsync(T item);
        Task<bool> UpdateItemAsync(T item);
        Task<bool> DeleteItemAsync(int id);
        Task<T> GetItemAsync(int id);
        /// <summary>
        /// forceRefresh is false unless the caller asks otherwise.
        /// </summary>
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
