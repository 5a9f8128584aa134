// Part of the working replacement for MvvmCross 5 (written from the project's callers): the Messenger plugin.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        /// <summary>
        /// Drops the sender and accepts null, unlike MvvmCross, whose MvxMessage keeps it as Sender
        /// and throws on a null one.
        /// </summary>
        protected MvxMessage(object sender)
        {
        }
    }

    public sealed class MvxSubscriptionToken : IDisposable
    {
        private readonly Action _unsubscribe;

        public MvxSubscriptionToken(Action unsubscribe)
        {
            _unsubscribe = unsubscribe;
        }

        public void Dispose() => _unsubscribe();
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    /// <summary>Delivers each message at once, on the publishing thread, to the subscribers of its type and base types.</summary>
    public class MvxMessengerHub : IMvxMessenger
    {
        private readonly object _lock = new object();
        private readonly Dictionary<Guid, (Type Type, Action<MvxMessage> Action)> _subscriptions = new Dictionary<Guid, (Type, Action<MvxMessage>)>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            var id = Guid.NewGuid();
            // Holds the action strongly until the token is disposed, unlike MvvmCross, which by
            // default subscribes weakly.
            lock (_lock) _subscriptions[id] = (typeof(TMessage), m => deliveryAction((TMessage)m));
            return new MvxSubscriptionToken(() => Remove(id));
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<Action<MvxMessage>> actions;
            lock (_lock)
                actions = _subscriptions.Values.Where(s => s.Type.IsInstanceOfType(message)).Select(s => s.Action).ToList();
            actions.ForEach(a => a(message));
        }

        private void Remove(Guid id)
        {
            lock (_lock) _subscriptions.Remove(id);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded() => Mvx.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
    }
}
