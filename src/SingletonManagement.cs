using System;
using System.Collections.Generic;

namespace Torrimex.Navsuite.SingletonManagement
{
	public enum InstantiationState { Instatiating, Instantiated }

	// Records how far the instantiation of each singleton type has got.
	public static class SingletonRegistry
	{
		private static readonly Dictionary<Type, InstantiationState> _states = new Dictionary<Type, InstantiationState>();

		public static void SetInstantiationState(Type type, InstantiationState state)
		{
			lock (_states)
				_states[type] = state;
		}
	}
}
