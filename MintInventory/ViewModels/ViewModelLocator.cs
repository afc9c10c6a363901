/*
 * Holds a route constant; the static constructor and Init have empty bodies.
 */
using Xamarin.Forms;

namespace MintInventory.ViewModels
{
    internal class ViewModelLocator
    {
        private const string DEFAULT_ROUTE = "//root/";

        static ViewModelLocator()
        {
        }
        private static void Init()
        {
        }
    }
}
