/*
 * Lists menu entries. AppShell casts an int to this enum, so the order matters: Browse is 0, About
 * 1, Sales 2 and Export 3.
 */
namespace MintInventory.Models
{
    public enum MenuItemType
    {
        Browse,
        About,
        Sales,
        Export,
    }
}
