/*
 * Keeps material items in an in-memory list behind IDataStore, matching them by MaterialID; each
 * task is already complete and every change reports true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MintInventory.Models;
namespace MintInventory.Services
{
	public class MockDataStore : IDataStore<MaterialItem>
	{
		List<MaterialItem> items;
		public MockDataStore()
		{
			items = new List<MaterialItem>();
			
		}
		public async Task<bool> AddItemAsync(MaterialItem item)
		{
			items.Add(item);
			return await Task.FromResult(true);
		}
		public async Task<bool> UpdateItemAsync(MaterialItem item)
		{
			// With no match _item is null, nothing is removed and the item is just added, so an
			// update also inserts.
			var _item = items.Where((MaterialItem arg) => arg.MaterialID == item.MaterialID).FirstOrDefault();
			items.Remove(_item);
			items.Add(item);
			return await Task.FromResult(true);
		}
		public async Task<bool> DeleteItemAsync(int id)
		{
			// An unknown id leaves the list unchanged but still returns true.
			var _item = items.Where((MaterialItem arg) => arg.MaterialID == id).FirstOrDefault();
			items.Remove(_item);
			return await Task.FromResult(true);
		}
		public async Task<MaterialItem> GetItemAsync(int id)
		{
			return await Task.FromResult(items.FirstOrDefault(s => s.MaterialID == id));
		}
		public async Task<IEnumerable<MaterialItem>> GetItemsAsync(bool forceRefresh = false)
		{
			// Hands back the live list itself, not a copy.
			return await Task.FromResult(items);
		}
	}
}
