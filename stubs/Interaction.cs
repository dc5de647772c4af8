// Stand-in for the Microsoft.Xaml.Behaviors.Wpf package, which NuGet here does not serve:
// only what the views use, an event of an element running a command, built on WPF's Freezables
// so that the bindings inside find the element's DataContext and names.
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;

namespace Microsoft.Xaml.Behaviors
{
    public static class Interaction
    {
        // Not named "Triggers", so that XAML reads the collection through GetTriggers.
        private static readonly DependencyProperty TriggerListProperty = DependencyProperty.RegisterAttached("TriggerList", typeof(FreezableCollection<EventTrigger>), typeof(Interaction));

        public static FreezableCollection<EventTrigger> GetTriggers(DependencyObject obj)
        {
            var triggers = (FreezableCollection<EventTrigger>)obj.GetValue(TriggerListProperty);
            if (triggers == null)
            {
                triggers = new FreezableCollection<EventTrigger>();
                ((INotifyCollectionChanged)triggers).CollectionChanged += (s, e) =>
                {
                    // Only additions are handled, so a trigger removed from the list stays
                    // subscribed to its event; the real library detaches triggers on removal.
                    if (e.Action == NotifyCollectionChangedAction.Add)
                    {
                        foreach (EventTrigger trigger in e.NewItems)
                        {
                            trigger.Attach(obj);
                        }
                    }
                };
                obj.SetValue(TriggerListProperty, triggers);
            }
            return triggers;
        }
    }

    [ContentProperty("Actions")]
    public class EventTrigger : Freezable
    {
        public static readonly DependencyProperty ActionsProperty = DependencyProperty.Register("Actions", typeof(FreezableCollection<InvokeCommandAction>), typeof(EventTrigger));

        /// <summary>
        /// A plain property with no default here, so it cannot be bound and a trigger without it
        /// throws on attach; the real EventTrigger makes it a dependency property that defaults to
        /// Loaded.
        /// </summary>
        public string EventName { get; set; }
        public FreezableCollection<InvokeCommandAction> Actions { get { return (FreezableCollection<InvokeCommandAction>)GetValue(ActionsProperty); } }

        public EventTrigger()
        {
            SetValue(ActionsProperty, new FreezableCollection<InvokeCommandAction>());
        }

        internal void Attach(DependencyObject target)
        {
            var eventInfo = target.GetType().GetEvent(EventName);
            var handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, ((Action<object, EventArgs>)OnEvent).Method);
            eventInfo.AddEventHandler(target, handler);
        }

        private void OnEvent(object sender, EventArgs e)
        {
            foreach (InvokeCommandAction action in Actions)
            {
                action.Invoke();
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new EventTrigger();
        }
    }

    public class InvokeCommandAction : Freezable
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(InvokeCommandAction));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(InvokeCommandAction));

        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }

        internal void Invoke()
        {
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new InvokeCommandAction();
        }
    }
}
