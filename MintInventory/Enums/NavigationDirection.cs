/*
 * Names three ways a navigation can move: forward, backwards or in place.
 */
namespace MintInventory.Enums
{
    public enum NavigationDirection
    {
        Forward,
        Backwards,
        InPlace,
    }
}
