namespace XmlSpreadSheets
{
	/// <summary>
	/// Положение грани ячейки
	/// </summary>
	public enum ssPosition
	{
		Left,
		Top,
		Right,
		Bottom
	}
}
