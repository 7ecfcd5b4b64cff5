/*
 * Fluent entry points built on RailwayExtensions. Apply lifts the first step into a function that
 * returns a Result and catches exceptions. OnSuccess appends steps that run only after a success,
 * and OnFailure appends an error handler. Each call returns a new function, and nothing runs until
 * it is invoked with the input.
 */
using System;
using System.Linq;

namespace SilProofTemperatureTestPlugin.Model.FluentTest.Rayliway {
    public static class Rayliway {
        public static Func<T, Result<V>> Apply<T, V>(Func<T, Result<V>> f) => RailwayExtensions.TryCatch(f);
        public static Func<T, Result<T>> Apply<T>(Func<T, Result<T>> f) => RailwayExtensions.TryCatch(f);
        public static Func<T, Result<T>> Apply<T>(Action<T> f) => RailwayExtensions.TryCatch(RailwayExtensions.Switch(RailwayExtensions.Tee(f)));
        public static Func<T, Result<V>> Apply<T, V>(Func<T, V> f) => RailwayExtensions.TryCatch(RailwayExtensions.Switch(f));
        public static Func<T, Result<T>> Apply<T>(Func<T, T> f) => RailwayExtensions.TryCatch(RailwayExtensions.Switch(f));

        /// <summary>
        /// Each appended step is wrapped in TryCatch, so an exception inside it becomes a failure
        /// rather than breaking the chain.
        /// </summary>
        public static Func<T, Result<V>> OnSuccess<T, U, V>(this Func<T, Result<U>> f, Func<U, Result<V>> onSuccess) {
            return f.Compose(RailwayExtensions.Bind(onSuccess.TryCatch()));
        }
        public static Func<T, Result<V>> OnSuccess<T, U, V>(this Func<T, Result<U>> f, Func<U, V> onSuccess) {
            return f.Compose(RailwayExtensions.Bind(RailwayExtensions.Switch(onSuccess).TryCatch()));
        }
        public static Func<T, Result<V>> OnSuccess<T, V>(this Func<T, Result<V>> f, Action<V> onSuccess) {
            return f.Compose(RailwayExtensions.Bind((RailwayExtensions.Tee(onSuccess).Switch()).TryCatch()));
        }
        /// <summary>
        /// The steps are folded left with Plus, so a, b, c become Plus(Plus(a, b), c). An empty
        /// array makes Aggregate throw InvalidOperationException while the chain is being built.
        /// </summary>
        public static Func<T, Result<V>> OnSuccess<T, U, V>(this Func<T, Result<U>> f, Func<V, V, V> aggregateSuccess, Func<Exception, Exception, Exception> aggregateFailure, params Func<U, Result<V>>[] onSuccesses) {
            return f.Compose(RailwayExtensions.Bind(
                onSuccesses.Aggregate((f1,f2) => f1.Plus(f2, aggregateSuccess, aggregateFailure))
                ));
        }

        /// <summary>
        /// The success value passes through the identity from Unit unchanged; only the error is
        /// rewritten.
        /// </summary>
        public static Func<T, Result<V>> OnFailure<T, V>(this Func<T, Result<V>> f, Func<Exception, Exception> onFailure) => f.Compose(RailwayExtensions.DoubleMap(Unit<V>(), onFailure));
        /// <summary>
        /// The action runs on the error, and the same exception is kept.
        /// </summary>
        public static Func<T, Result<V>> OnFailure<T, V>(this Func<T, Result<V>> f, Action<Exception> onFailure) => f.Compose(RailwayExtensions.DoubleMap(Unit<V>(), onFailure.Tee()));
        private static Func<T, T> Unit<T>() {
            return t => t;
        }
    }
}
