namespace sk.allanix.sphere.gui.render
{
	/// <summary>
	/// Vertical alignment of rendered text.
	/// </summary>
	public enum FontVerticalAlignment
	{
		/// <summary>
		/// Middle is 0, not Top, so default(FontVerticalAlignment) is Middle.
		/// </summary>
		Top				= 1,
		Middle			= 0,
		Bottom			= 2
	}
}
