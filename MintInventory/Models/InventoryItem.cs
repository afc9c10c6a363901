/*
 * Holds one stock record: a material, its warehouse and agency, and the quantity on hand.
 */
namespace MintInventory.Models
{
    public class InventoryItem
    {
        public int AgencyID { get; set; }
        public int MaterialID { get; set; }
        public string MaterialName { get; set; }
        public int WareHouseID { get; set; }
        public string WarehouseName { get; set; }
        public int OnHandQuantity { get; set; }

    }
}
