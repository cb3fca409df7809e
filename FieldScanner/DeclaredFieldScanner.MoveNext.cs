internal sealed partial class DeclaredFieldScanner {
	private sealed partial class DeclaredFieldEnumerator : global::System.Collections.Generic.IEnumerator<FieldValue>, global::System.Collections.Generic.IEnumerable<FieldValue>, global::System.Collections.IEnumerable, global::System.Collections.IEnumerator, global::System.IDisposable
	{
		[global::System.Diagnostics.DebuggerHidden]
		public DeclaredFieldEnumerator(int state)
		{
			this.state = state;
			this.initialThreadId = global::System.Threading.Thread.CurrentThread.ManagedThreadId;
		}
		bool global::System.Collections.IEnumerator.MoveNext()
		{
			// State 0 means not started and 1 means an element was just returned; setting -1 first
			// leaves the enumerator finished if reflection throws.
			switch (this.state)
			{
			case 0:
				this.state = -1;
				// Only public instance fields declared on DeclaredFieldScanner itself are read,
				// not inherited ones.
				this.fields = typeof(global::DeclaredFieldScanner).GetFields(global::System.Reflection.BindingFlags.DeclaredOnly | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public);
				this.index = 0;
				break;
			case 1:
				this.state = -1;
				this.index++;
				break;
			default:
				return false;
			}
			// With three fields, calls return indexes 0, 1 and 2, and the fourth returns false; an
			// empty array ends on the first call.
			if (this.index >= this.fields.Length)
			{
				this.fields = null;
				return false;
			}
			// Each field's value is read from owner and cast, so a non-FieldValue value throws
			// here.
			this.current = (global::FieldValue)this.fields[this.index].GetValue(this.owner);
			this.state = 1;
			return true;
		}
	}
}
