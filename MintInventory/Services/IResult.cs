/*
 * Describes an operation result with a success flag, a message and a status. The generic form adds
 * a typed Data payload.
 */
namespace MintInventory.Services
{
    interface IResult
    {
        bool IsSuccess { get; }

        string Message { get; set; }

        ResultStatus Status { get; set; }
    }

     interface IResult<TData> : IResult
    {
        TData Data { get; set; }
    }
}
