using System.Collections;
using System.Collections.Generic;

internal sealed partial class DeclaredFieldScanner
{
	/// <summary>The values of the scanner's public declared instance fields, in declaration order.</summary>
	public IEnumerable<FieldValue> DeclaredFields()
	{
		DeclaredFieldEnumerator enumerator = new DeclaredFieldEnumerator(-2);
		enumerator.owner = this;
		return enumerator;
	}

	private sealed partial class DeclaredFieldEnumerator
	{
		// -2: not yet handed out as an enumerator, 0: before the scan, 1: at a field, -1: ended.
		private int state;
		private int initialThreadId;
		private global::System.Reflection.FieldInfo[] fields;
		private int index;
		private FieldValue current;
		public DeclaredFieldScanner owner;

		FieldValue IEnumerator<FieldValue>.Current { get { return this.current; } }

		object IEnumerator.Current { get { return this.current; } }

		void IEnumerator.Reset()
		{
			throw new global::System.NotSupportedException();
		}

		void global::System.IDisposable.Dispose()
		{
		}

		/// <summary>This object itself on the first call from the creating thread; else a fresh enumerator.</summary>
		IEnumerator<FieldValue> IEnumerable<FieldValue>.GetEnumerator()
		{
			if (this.state == -2 && this.initialThreadId == global::System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				this.state = 0;
				return this;
			}
			DeclaredFieldEnumerator enumerator = new DeclaredFieldEnumerator(0);
			enumerator.owner = this.owner;
			return enumerator;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<FieldValue>)this).GetEnumerator();
		}
	}
}
