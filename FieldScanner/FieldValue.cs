/// <summary>A value held in one of a DeclaredFieldScanner's public fields.</summary>
internal sealed class FieldValue
{
	public FieldValue(object value)
	{
		this.Value = value;
	}

	public object Value { get; private set; }

	public override string ToString()
	{
		return this.Value == null ? "" : this.Value.ToString();
	}
}
