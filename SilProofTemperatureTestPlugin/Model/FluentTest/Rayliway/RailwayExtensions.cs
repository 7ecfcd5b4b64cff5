/*
 * Helpers for railway-style chaining over Result<T>. Plain functions are lifted into functions
 * that return a Result, and steps are linked so that a failure skips the rest and carries its
 * Exception to the end. Bind, Map and DoubleMap take a Result in, while TryCatch, Switch and Tee
 * adapt ordinary functions and actions.
 */
using System;

namespace SilProofTemperatureTestPlugin.Model.FluentTest.Rayliway {
    public static class RailwayExtensions {
        public static Func<T1, T3> Compose<T1, T2, T3>(this Func<T1, T2> g, Func<T2, T3> f) => x => f(g(x));

        /// <summary>
        /// On failure f is never called, and the same Error passes on under the new type V.
        /// </summary>
        public static Func<Result<T>, Result<V>> Bind<T, V>(this Func<T, Result<V>> f) => x => x.IsFailure ? Result.Failure<V>(x.Error) : f(x.Value);

        /// <summary>
        /// Any exception from f becomes a failed Result instead of escaping.
        /// </summary>
        public static Func<T, Result<V>> TryCatch<T, V>(this Func<T, Result<V>> f) {
            return x => {
                try {
                    return f(x);
                }
                catch (Exception ex) {
                    return Result.Failure<V>(ex);
                }
            };
        }

        public static Func<T, Result<V>> Switch<T, V>(this Func<T, V> f) => x => Result.Success(f(x));

        public static Func<T, T> Tee<T>(this Action<T> f) {
            return x => {
                f(x);
                return x;
            };
        }

        public static Func<Result<T>, Result<V>> DoubleMap<T, V>(this Func<T, V> success, Func<Exception, Exception> failure) {
            return x => x.IsFailure ? Result.Failure<V>(failure(x.Error)) : Result.Success<V>(success(x.Value));
        }

        public static Func<Result<T>, Result<V>> Map<T, V>(this Func<T, V> f) => x => x.IsFailure ? Result.Failure<V>(x.Error) : Result.Success(f(x.Value));

        /// <summary>
        /// Both switches always run on the same input, even when the first fails. Two failures are
        /// merged by aggregateFailure, one failure keeps its own error, and two successes are
        /// merged by aggregateSuccess.
        /// </summary>
        public static Func<U, Result<V>> Plus<U, V>(this Func<U, Result<V>> switch1, Func<U, Result<V>> switch2, Func<V, V, V> aggregateSuccess, Func<Exception, Exception, Exception> aggregateFailure) {
            return x => {
                Result<V> result1 = switch1(x);
                Result<V> result2 = switch2(x);

                return result1.IsSuccess && result2.IsSuccess
                    ? Result.Success(aggregateSuccess(result1.Value, result2.Value))
                    : (result1.IsSuccess && result2.IsFailure
                        ? Result.Failure<V>(result2.Error)
                        : (result1.IsFailure && result2.IsSuccess
                            ? Result.Failure<V>(result1.Error)
                            : Result.Failure<V>(aggregateFailure(result1.Error, result2.Error))));
            };
        }
    }
}
