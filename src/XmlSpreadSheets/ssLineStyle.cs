namespace XmlSpreadSheets
{
	/// <summary>
	/// Вид линии грани
	/// </summary>
	public enum ssLineStyle
	{
		Continuous
	}
}
