/*
 * Checks the bookkeeping in Space. AddElement hands out handles, and InsertElement puts an element
 * first. Lookups work by handle, piece number and name. Selection ignores duplicates and nulls.
 * Browsing visits only indexed elements and wraps at both ends.
 */
using Xunit;
using sk.allanix.sphere.environment;

namespace sk.allanix.sphere.tests
{
	public class SpaceTests
	{
		/// <summary>
		/// Creates an element of the space without adding it to the space's list.
		/// </summary>
		private static Element Named(Space s, string name, bool indexed)
		{
			Element e = new Element(s);
			e.name = name;
			e.indexed = indexed;
			return e;
		}

		[Fact]
		public void AddInsertFindAndRemove()
		{
			Space s = new Space(new Element(null));
			Element a = Named(s, "a", true);
			Element b = Named(s, "b", true);
			Element c = Named(s, "c", true);
			s.AddElement(a);
			s.AddElement(b);
			s.InsertElement(c);
			// AddElement hands out handles from 1001 in the order the elements are added.
			Assert.Equal(1001, a.handle);
			Assert.Equal(1002, b.handle);
			Assert.Same(c, s.Elements[0]);
			Assert.Same(s, c.parent);

			int piece = b.RegisterPiece();
			// Piece numbers continue from the handle numbering instead of starting their own.
			Assert.Equal(1004, piece);
			Assert.True(b.IsPieceMine(piece));
			Assert.Same(b, s.GetElement(piece));
			Assert.Same(a, s.GetElement(1001));
			Assert.Same(b, s.GetElement("b"));
			Assert.Null(s.GetElement("x"));
			Assert.Null(s.GetElement(999));

			b.UnregisterPiece(piece);
			Assert.Null(s.GetElement(piece));
			s.RemoveElement(a);
			Assert.Null(s.GetElement(1001));
			Assert.Equal(2, s.Elements.Count);
		}

		[Fact]
		public void Selection()
		{
			Space s = new Space(new Element(null));
			Element a = Named(s, "a", true);
			Element b = Named(s, "b", true);
			Assert.True(s.SelectionEmpty());
			s.AddToSelection(a);
			// Adding an element twice, or adding null, leaves the count unchanged.
			s.AddToSelection(a);
			s.AddToSelection(null);
			s.AddToSelection(b);
			Assert.Equal(2, s.SelectionCount());
			Assert.True(a.isSelected);

			s.RemoveFromSelection(a);
			s.RemoveFromSelection(null);
			Assert.False(a.isSelected);
			Assert.Equal(1, s.SelectionCount());

			// Deselect clears isSelected on the elements still selected, as well as emptying the
			// selection.
			s.Deselect();
			Assert.False(b.isSelected);
			Assert.True(s.SelectionEmpty());
		}

		// u1, a, b, u2, c: the u elements are not indexed
		private static Space Browsable(out Element a, out Element b, out Element c)
		{
			Space s = new Space(new Element(null));
			a = Named(s, "a", true);
			b = Named(s, "b", true);
			c = Named(s, "c", true);
			s.AddElement(Named(s, "u1", false));
			s.AddElement(a);
			s.AddElement(b);
			s.AddElement(Named(s, "u2", false));
			s.AddElement(c);
			return s;
		}

		[Fact]
		public void Browsing()
		{
			Element a, b, c;
			Space s = Browsable(out a, out b, out c);
			// The first call skips u1 and starts at the first indexed element. After c it wraps to
			// a, and stepping back from a wraps to c.
			Assert.Same(a, s.GetNextElement());
			Assert.Same(b, s.GetNextElement());
			Assert.Same(c, s.GetNextElement());
			Assert.Same(a, s.GetNextElement());
			Assert.Same(c, s.GetPrevElement());

			s = Browsable(out a, out b, out c);
			// On a fresh space, stepping back starts from the last indexed element.
			Assert.Same(c, s.GetPrevElement());
			Assert.Same(b, s.GetPrevElement());
			Assert.Same(a, s.GetPrevElement());
			Assert.Same(c, s.GetPrevElement());

			// SetBrowsingIndex makes b the current element for both directions.
			s.SetBrowsingIndex(b);
			Assert.Same(c, s.GetNextElement());
			s.SetBrowsingIndex(b);
			Assert.Same(a, s.GetPrevElement());
		}

		[Fact]
		public void BrowsingNothingIndexed()
		{
			Space s = new Space(new Element(null));
			// With no indexed element, whether the space is empty or not, both directions return
			// null.
			Assert.Null(s.GetNextElement());
			Assert.Null(s.GetPrevElement());
			s.AddElement(Named(s, "u1", false));
			s.AddElement(Named(s, "u2", false));
			Assert.Null(s.GetNextElement());
			Assert.Null(s.GetPrevElement());
		}
	}
}
