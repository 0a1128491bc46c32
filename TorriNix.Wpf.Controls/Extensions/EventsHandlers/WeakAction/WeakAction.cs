using System;
using System.Reflection;

namespace TorriNix.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate's target through a weak reference, so the holder does not keep the target
    /// alive; once the target is collected, calls do nothing.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;
        private readonly Delegate _static;

        protected WeakDelegate(Delegate callback)
        {
            if (callback.Target == null)
            {
                _static = callback;
            }
            else
            {
                _target = new WeakReference(callback.Target);
                _method = callback.Method;
            }
        }

        protected bool TryInvoke(object[] arguments, out object result)
        {
            result = null;
            if (_static != null)
            {
                result = _static.DynamicInvoke(arguments);
                return true;
            }
            var target = _target.Target;
            if (target == null)
            {
                return false;
            }
            result = _method.Invoke(target, arguments);
            return true;
        }
    }

    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action)
        {
        }

        public void Execute(T parameter) => TryInvoke(new object[] { parameter }, out _);
    }

    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func) : base(func)
        {
        }

        /// <summary>
        /// The function's result, or default(T) once its target is gone.
        /// </summary>
        public T Execute() => TryInvoke(new object[0], out var result) ? (T)result : default;
    }
}
