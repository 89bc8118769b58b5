using System;
using System.Collections.Generic;
using System.Reflection;
using Torrimex.Navsuite.EventMediatorInterface;

namespace Torrimex.Navsuite.EventMediator
{
	// Hands each published event to the subscribers' methods marked as handlers of its type, each parameter from the event's property of that name.
	public static class EventMediatorFacade
	{
		private static readonly List<object> _subscribers = new List<object>();

		public static void Subscribe(object subscriber)
		{
			lock (_subscribers)
				_subscribers.Add(subscriber);
		}

		public static void Publish(EventArgs e)
		{
			object[] subscribers;
			lock (_subscribers)
				subscribers = _subscribers.ToArray();
			foreach (object subscriber in subscribers)
				foreach (MethodInfo method in subscriber.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (method.GetCustomAttribute<EventHandlerAttribute>()?.EventType == e.GetType())
						method.Invoke(subscriber, Array.ConvertAll(method.GetParameters(), p => e.GetType().GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase).GetValue(e)));
		}
	}
}
