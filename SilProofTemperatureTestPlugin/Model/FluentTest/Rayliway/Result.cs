/*
 * Result<T> holds either a value or an Exception; the non-generic Result class creates both cases.
 */
using System;

namespace SilProofTemperatureTestPlugin.Model.FluentTest.Rayliway {
    public class Result {
        public static Result<T> Success<T>(T value) => new Result<T>(value, true, null);
        /// <summary>
        /// A failure keeps default(T) as Value, for example 0 for int, so read Value only after
        /// checking IsSuccess.
        /// </summary>
        public static Result<T> Failure<T>(Exception exception) => new Result<T>(default(T), false, exception);
    }

    public class Result<T> {
        public T Value { get; }
        public bool IsSuccess { get; }
        public bool IsFailure => !IsSuccess;
        public Exception Error { get; }

        internal Result(T value, bool isSuccess, Exception error) {
            Value = value;
            IsSuccess = isSuccess;
            Error = error;
        }
    }
}
