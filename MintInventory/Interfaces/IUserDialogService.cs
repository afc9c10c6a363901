/*
 * Defines the contract for showing and hiding a loading indicator.
 */
namespace MintInventory.Interfaces
{
    public interface IUserDialogService
    {
        void ShowLoading();

        void HideLoading();
    }
}
