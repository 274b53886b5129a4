// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Caliburn.Core.Invocation;
using Caliburn.PresentationFramework.Filters;

namespace Caliburn.PresentationFramework.Actions
{
    /// <summary>
    /// Executes the actions (public methods) of one view model as a bound control would, honouring
    /// their filters: [Preview] guards, [Dependencies], [AsyncAction] (off the UI thread, with
    /// BlockInteraction) and [Rescue]. Plain class: runs without WPF; the binder uses it for
    /// buttons named after an action.
    /// </summary>
    public class ActionExecutor : IDisposable
    {
        private readonly object target;
        private readonly object sync = new object();
        private int blockingActions;
        private Dictionary<string, List<string>> guardedActions;

        public ActionExecutor(object target)
        {
            if (target == null) throw new ArgumentNullException("target");
            this.target = target;
            var notifier = target as INotifyPropertyChanged;
            if (notifier != null)
                notifier.PropertyChanged += OnTargetPropertyChanged;
        }

        public object Target
        {
            get { return target; }
        }

        /// <summary>True while an action with BlockInteraction runs.</summary>
        public bool IsBlocked
        {
            get { lock (sync) return blockingActions > 0; }
        }

        /// <summary>
        /// Raised with an action's name when its guard may have changed (a guard or dependency
        /// property changed), or with null when every action may have (blocking started or ended).
        /// </summary>
        public event Action<string> AvailabilityChanged;

        public bool CanExecute(string actionName)
        {
            var method = Actions(actionName).FirstOrDefault();
            return method != null && !IsBlocked && GuardsAllow(method);
        }

        /// <summary>
        /// Runs the action. The task's result is false when it was refused (a guard is false or
        /// interaction is blocked). An [AsyncAction] runs on the thread pool and the task ends when
        /// it returns; otherwise it runs here and the task is already complete. An exception goes to
        /// the [Rescue] method when there is one; otherwise it is thrown here (synchronous action)
        /// or faults the task.
        /// </summary>
        public Task<bool> Execute(string actionName, params object[] parameters)
        {
            parameters = parameters ?? new object[0];
            var method = Actions(actionName).FirstOrDefault(m => Accepts(m, parameters));
            if (method == null)
                throw new MissingMethodException(target.GetType().FullName, actionName);

            var async = (AsyncActionAttribute)Attribute.GetCustomAttribute(method, typeof(AsyncActionAttribute), true);
            var blocks = async != null && async.BlockInteraction;
            lock (sync)
            {
                if (blockingActions > 0 || !GuardsAllow(method))
                    return Task.FromResult(false);
                if (blocks)
                    blockingActions++;
            }

            if (async == null)
            {
                Invoke(method, parameters);
                return Task.FromResult(true);
            }

            if (blocks)
                RaiseAvailabilityChanged(null);
            return Task.Run(() => Invoke(method, parameters)).ContinueWith(run =>
            {
                if (blocks)
                {
                    lock (sync)
                        blockingActions--;
                    RaiseAvailabilityChanged(null);
                }
                run.GetAwaiter().GetResult();
                return true;
            }, TaskScheduler.Default);
        }

        public void Dispose()
        {
            var notifier = target as INotifyPropertyChanged;
            if (notifier != null)
                notifier.PropertyChanged -= OnTargetPropertyChanged;
        }

        private IEnumerable<MethodInfo> Actions(string actionName)
        {
            return target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name == actionName && !m.IsSpecialName && !m.ContainsGenericParameters);
        }

        private static bool Accepts(MethodInfo method, object[] parameters)
        {
            var expected = method.GetParameters();
            if (expected.Length != parameters.Length)
                return false;
            for (var i = 0; i < expected.Length; i++)
            {
                var type = expected[i].ParameterType;
                if (parameters[i] == null ? type.IsValueType && Nullable.GetUnderlyingType(type) == null : !type.IsInstanceOfType(parameters[i]))
                    return false;
            }
            return true;
        }

        private bool GuardsAllow(MethodInfo method)
        {
            foreach (PreviewAttribute preview in Attribute.GetCustomAttributes(method, typeof(PreviewAttribute), true))
            {
                if (!ReadGuard(preview.GuardName))
                    return false;
            }
            return true;
        }

        private bool ReadGuard(string guardName)
        {
            var type = target.GetType();
            var property = type.GetProperty(guardName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (property != null && property.PropertyType == typeof(bool))
                return (bool)property.GetValue(target, null);
            var method = type.GetMethod(guardName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (method != null && method.ReturnType == typeof(bool))
                return (bool)Invoke(method, new object[0], rescue: false);
            throw new InvalidOperationException(string.Format("{0} has no bool guard named '{1}'.", type.FullName, guardName));
        }

        private object Invoke(MethodInfo method, object[] parameters, bool rescue = true)
        {
            try
            {
                return method.Invoke(target, parameters);
            }
            catch (TargetInvocationException e)
            {
                if (!rescue || !Rescue(method, e.InnerException))
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                return null;
            }
        }

        /// <summary>Hands the exception to the rescue method of the action or of its class; false when there is none.</summary>
        private bool Rescue(MethodInfo action, Exception exception)
        {
            var rescue = (RescueAttribute)Attribute.GetCustomAttribute(action, typeof(RescueAttribute), true)
                         ?? (RescueAttribute)Attribute.GetCustomAttribute(target.GetType(), typeof(RescueAttribute), true);
            if (rescue == null)
                return false;

            var handler = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == rescue.MethodName && m.GetParameters().Length == 1
                                     && m.GetParameters()[0].ParameterType.IsInstanceOfType(exception));
            if (handler == null)
                return false;

            // The rescue method talks to the user: it runs on the UI thread.
            Caliburn.Core.Invocation.Execute.OnUIThread(() => Invoke(handler, new object[] { exception }, rescue: false));
            return true;
        }

        private void OnTargetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                RaiseAvailabilityChanged(null);
                return;
            }

            List<string> actions;
            if (GuardedActions().TryGetValue(e.PropertyName, out actions))
            {
                foreach (var action in actions)
                    RaiseAvailabilityChanged(action);
            }
        }

        /// <summary>For each guard or dependency property name, the actions whose guard reads it.</summary>
        private Dictionary<string, List<string>> GuardedActions()
        {
            if (guardedActions != null)
                return guardedActions;

            var map = new Dictionary<string, List<string>>();
            foreach (var method in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                var previews = (PreviewAttribute[])Attribute.GetCustomAttributes(method, typeof(PreviewAttribute), true);
                if (previews.Length == 0)
                    continue;
                var names = previews.Select(p => p.GuardName)
                    .Concat(((DependenciesAttribute[])Attribute.GetCustomAttributes(method, typeof(DependenciesAttribute), true)).SelectMany(d => d.Dependencies));
                foreach (var name in names.Distinct())
                {
                    List<string> actions;
                    if (!map.TryGetValue(name, out actions))
                        map[name] = actions = new List<string>();
                    if (!actions.Contains(method.Name))
                        actions.Add(method.Name);
                }
            }
            return guardedActions = map;
        }

        private void RaiseAvailabilityChanged(string actionName)
        {
            var handler = AvailabilityChanged;
            if (handler != null)
                handler(actionName);
        }
    }
}
