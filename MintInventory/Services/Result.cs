/*
 * Gives an outcome a message and a status, with a subclass that adds a data payload and an empty
 * variant typed as string.
 */
namespace MintInventory.Services
{
    internal class Result : IResult
    {
        /// <summary>
        /// Only ResultStatus.Success counts, so a result built with no arguments succeeds only if
        /// Success is the enum's zero value.
        /// </summary>
        public bool IsSuccess => Status == ResultStatus.Success;

        public string Message { get; set; }
        public ResultStatus Status { get; set; }

        public Result()
        {
        }

        public Result(string message, ResultStatus status)
        {
            Message = message;
            Status = status;
        }

    }

    internal class Result<TData> : Result, IResult<TData>
    {
        public TData Data { get; set; }

        public Result()
        {
        }

        public Result(TData data)
        {
            Data = data;
        }

        public Result(string message, ResultStatus status) : base(message, status)
        {
        }
    }

    internal class EmptyResult : Result<string>
    {
        public EmptyResult()
        {
        }
    }
}
