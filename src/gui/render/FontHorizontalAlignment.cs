namespace sk.allanix.sphere.gui.render
{
	/// <summary>
	/// Horizontal alignment of rendered text.
	/// </summary>
	public enum FontHorizontalAlignment
	{
		/// <summary>
		/// Explicit values; keep them fixed if the integers are stored or compared anywhere.
		/// </summary>
		Left	= 0,
		Center	= 1,
		Right	= 2
	}
}
