// Stand-in for Boo's runtime (Boo.Lang is not served by NuGet): the two generator base classes that
// src/simple.cs names. A generator's enumerator steps through MoveNext over its own state.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	[Serializable]
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	[Serializable]
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected T _current;

		protected int _state;

		public T Current => _current;

		object IEnumerator.Current => _current;

		public abstract bool MoveNext();

		public void Reset() => throw new NotSupportedException();

		public void Dispose()
		{
		}

		// Hands out a value and goes on at the given state next time.
		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		// Ends the generator in the given state.
		protected bool YieldDefault(int state)
		{
			_state = state;
			_current = default;
			return false;
		}
	}
}
