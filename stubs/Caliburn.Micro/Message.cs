// Stand-in for Caliburn.Micro: the served Caliburn.Micro.Core 5 has only the async API and no WPF
// part, and the code calls the synchronous API. Only the members the code calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Media3D;

[assembly: XmlnsDefinition("http://www.caliburnproject.org", "Caliburn.Micro")]
[assembly: XmlnsDefinition("http://www.caliburnproject.org", "Caliburn.Micro.Xaml")]

namespace Caliburn.Micro
{
    /// <summary>What an action learns of the event that ran it.</summary>
    public class ActionExecutionContext
    {
        public FrameworkElement Source { get; set; }

        public EventArgs EventArgs { get; set; }
    }

    /// <summary>
    /// Message.Attach="[Event KeyUp] = [Action OnKeyUp($executionContext)]; ..." runs, on each
    /// named event of the element, the named public method of the action target: the nearest
    /// Action.TargetWithoutContext up the tree that has the method, else the element's DataContext.
    /// Arguments: $eventArgs, $executionContext, $source (the element itself), $dataContext (its DataContext).
    /// </summary>
    public static class Message
    {
        public static readonly DependencyProperty AttachProperty = DependencyProperty.RegisterAttached(
            "Attach", typeof(string), typeof(Message), new PropertyMetadata(null, OnAttachChanged));

        private static readonly DependencyProperty HandlersProperty = DependencyProperty.RegisterAttached(
            "Handlers", typeof(List<ActionHandler>), typeof(Message), new PropertyMetadata(null));

        private static readonly Regex MessagePattern = new Regex(
            @"^\s*\[\s*Event\s+(?<event>\w+)\s*\]\s*=\s*\[\s*Action\s+(?<method>\w+)\s*(\((?<args>[^)]*)\))?\s*\]\s*$");

        public static void SetAttach(DependencyObject d, string value)
        {
            d.SetValue(AttachProperty, value);
        }

        public static string GetAttach(DependencyObject d)
        {
            return (string)d.GetValue(AttachProperty);
        }

        private static ILog Log => LogManager.GetLog(typeof(Message));

        private static void OnAttachChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is FrameworkElement element))
                return;

            if (element.GetValue(HandlersProperty) is List<ActionHandler> previous)
                previous.ForEach(handler => handler.Unhook());

            var handlers = new List<ActionHandler>();
            foreach (var text in ((string)e.NewValue ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var match = MessagePattern.Match(text);
                if (!match.Success)
                {
                    Log.Warn("Message.Attach cannot read '{0}'.", text);
                    continue;
                }

                var args = match.Groups["args"].Value.Split(',').Select(a => a.Trim()).Where(a => a.Length > 0).ToArray();
                var handler = new ActionHandler(element, match.Groups["method"].Value, args);
                if (handler.Hook(match.Groups["event"].Value))
                    handlers.Add(handler);
            }

            element.SetValue(HandlersProperty, handlers);
        }

        private sealed class ActionHandler
        {
            private readonly FrameworkElement source;
            private readonly string methodName;
            private readonly string[] args;
            private EventInfo eventInfo;
            private Delegate handler;

            public ActionHandler(FrameworkElement source, string methodName, string[] args)
            {
                this.source = source;
                this.methodName = methodName;
                this.args = args;
            }

            public bool Hook(string eventName)
            {
                eventInfo = source.GetType().GetEvent(eventName);
                if (eventInfo == null)
                {
                    Log.Warn("Message.Attach: {0} has no event {1}.", source.GetType(), eventName);
                    return false;
                }

                // Bound through the MethodInfo so that (object, EventArgs) serves any event's handler type.
                handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, typeof(ActionHandler).GetMethod(nameof(OnEvent)));
                eventInfo.AddEventHandler(source, handler);
                return true;
            }

            public void Unhook()
            {
                eventInfo.RemoveEventHandler(source, handler);
            }

            public void OnEvent(object sender, EventArgs e)
            {
                foreach (var target in Targets())
                {
                    var method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
                    if (method == null)
                        continue;

                    method.Invoke(target, args.Select(a => Argument(a, e)).ToArray());
                    return;
                }

                Log.Warn("Message.Attach: no target of {0} has a method {1} taking {2} argument(s).", source, methodName, args.Length);
            }

            private IEnumerable<object> Targets()
            {
                for (var current = (DependencyObject)source; current != null; current = ParentOf(current))
                {
                    var target = Xaml.Action.GetTargetWithoutContext(current);
                    if (target != null)
                        yield return target;
                }

                if (source.DataContext != null)
                    yield return source.DataContext;
            }

            private static DependencyObject ParentOf(DependencyObject d)
            {
                var visualParent = d is Visual || d is Visual3D ? VisualTreeHelper.GetParent(d) : null;
                return visualParent ?? LogicalTreeHelper.GetParent(d);
            }

            private object Argument(string arg, EventArgs e)
            {
                switch (arg.ToLowerInvariant())
                {
                    case "$eventargs":
                        return e;
                    case "$executioncontext":
                        return new ActionExecutionContext { Source = source, EventArgs = e };
                    case "$source":
                        return source;
                    case "$datacontext":
                        return source.DataContext;
                    default:
                        Log.Warn("Message.Attach: unknown argument {0}.", arg);
                        return null;
                }
            }
        }
    }
}

// Kept out of namespace Caliburn.Micro so that code importing it still reads Action as System.Action;
// XAML reaches it through the same xmlns as Message.
namespace Caliburn.Micro.Xaml
{
    /// <summary>Names the object whose methods Message.Attach runs, without touching DataContext.</summary>
    public static class Action
    {
        public static readonly DependencyProperty TargetWithoutContextProperty = DependencyProperty.RegisterAttached(
            "TargetWithoutContext", typeof(object), typeof(Action), new PropertyMetadata(null));

        public static void SetTargetWithoutContext(DependencyObject d, object value)
        {
            d.SetValue(TargetWithoutContextProperty, value);
        }

        public static object GetTargetWithoutContext(DependencyObject d)
        {
            return d.GetValue(TargetWithoutContextProperty);
        }
    }
}
