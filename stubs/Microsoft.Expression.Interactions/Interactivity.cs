// Stand-in for the Expression Blend SDK (not served by NuGet): only what Lite/Client/tabItem and
// its XAML use, the Interaction.Triggers attached collection, the EventTrigger that fires on a
// named event of the element it is attached to, and the PlaySoundAction that it runs.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace Microsoft.Expression.Interactivity.Media
{
    public static class Interaction
    {
        private static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("Triggers", typeof(TriggerCollection), typeof(Interaction));

        public static TriggerCollection GetTriggers(DependencyObject element)
        {
            TriggerCollection triggers = (TriggerCollection)element.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection(element);
                element.SetValue(TriggersProperty, triggers);
            }
            return triggers;
        }
    }

    public class TriggerCollection : Collection<EventTrigger>
    {
        private readonly DependencyObject _Element;

        public TriggerCollection(DependencyObject element)
        {
            _Element = element;
        }

        protected override void InsertItem(int index, EventTrigger item)
        {
            base.InsertItem(index, item);
            item.Attach(_Element);
        }
    }

    [ContentProperty("Actions")]
    public class EventTrigger
    {
        private DependencyObject _Element;
        private string _EventName;

        public string EventName
        {
            get { return _EventName; }
            // Setting EventName again adds a further handler without removing the earlier one,
            // whereas the SDK's EventTrigger unregisters the old event first.
            set { _EventName = value; Hook(); }
        }

        public Collection<PlaySoundAction> Actions { get; } = new Collection<PlaySoundAction>();

        internal void Attach(DependencyObject element)
        {
            _Element = element;
            Hook();
        }

        private void Hook()
        {
            // With no EventName nothing is hooked here, whereas the SDK's EventTrigger defaults to
            // the Loaded event.
            if (_Element == null || string.IsNullOrEmpty(_EventName))
                return;
            EventInfo info = _Element.GetType().GetEvent(_EventName);
            info.AddEventHandler(_Element, Delegate.CreateDelegate(info.EventHandlerType, this, typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic)));
        }

        private void OnEvent(object sender, EventArgs e)
        {
            foreach (PlaySoundAction action in Actions)
                action.Invoke();
        }
    }

    public class PlaySoundAction
    {
        private readonly MediaPlayer _Player = new MediaPlayer();

        public Uri Source { get; set; }

        public double Volume { get; set; } = 0.5;

        public void Invoke()
        {
            if (Source == null)
                return;
            _Player.Open(Source);
            _Player.Volume = Volume;
            _Player.Play();
        }
    }
}
