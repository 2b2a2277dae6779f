namespace XmlSpreadSheets
{
	/// <summary>
	/// Выравнивание по вертикали
	/// </summary>
	public enum ssVertical
	{
		Top
	}
}
