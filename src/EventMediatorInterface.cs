using System;

namespace Torrimex.Navsuite.EventMediatorInterface
{
	// Marks a method as the handler of the published events of one type.
	public class EventHandlerAttribute : Attribute
	{
		public EventHandlerAttribute(Type eventType)
		{
			EventType = eventType;
		}

		public Type EventType { get; }
	}
}
