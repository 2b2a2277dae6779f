namespace XmlSpreadSheets
{
	/// <summary>
	/// Выравнивание по горизонтали
	/// </summary>
	public enum ssHorizontal
	{
		Left,
		Right,
		Center
	}
}
