using System;
using System.Collections;
using System.Xml.Serialization;
using sk.allanix.sphere.gui;
using sk.allanix.sphere.gui.render;

namespace sk.allanix.sphere.environment
{
	/// <summary>
	/// Description of Space.
	/// 
	/// Attention: Space works with its graphical representation "Viewport", is tightly connctected to it
	/// 
	/// </summary>
	public class Space
	{
		public ArrayList Elements;  // _MAIN_ array with all the contents of the sphere
		public Element	Viewport;  // _VIEWPORT_ element describing sphere's view and some application and physical characteristics

		// selection array list holds multiply selected elements
		public ArrayList Selection;

		// used to index OBS elements guiding view trough them
		protected int	browsingindex;
		
		/// <summary>
		/// The viewport gets this space as its parent, so one Element should not be shared by two
		/// spaces.
		/// </summary>
		public Space( Element _viewport ) 
		{
			Elements = new ArrayList();
			Viewport = _viewport;
			
			Viewport.parent = this;
			Selection = new ArrayList();

			// -1 means no browsing position yet; the first browse call then starts from one end of
			// the list.
			browsingindex = -1;
			
		}
		
		/// <summary>
		/// Handles start at 1001, because the getter increments before returning.
		/// </summary>
		protected int nextId = 1000;
		public int NextId
		{get
			{
				// Each read consumes an id, so reading NextId only to inspect it skips a handle.
				nextId ++;return nextId;
			}
		}
		
		/// <summary>
		/// deselects all select objects
		/// </summary>
		public void Deselect()
		{
			 foreach( Element e in Selection )
			 {
			 	// Null entries are tolerated here, although AddToSelection never adds null.
			 	if( e!= null) e.isSelected =false;
			 }
			Selection.Clear();
		}
		
		/// <summary>
		/// adds element to multiselection
		/// </summary>
		/// <param name="e"></param>
		public void AddToSelection( Element e )
		{
			// Duplicates and null are ignored, so each element sits in Selection at most once.
			if( e!= null && !Selection.Contains(e) )
			{ 
				e.isSelected = true;
				Selection.Add( e );
			}
		}
		
		/// <summary>
		/// removes element from multiselection
		/// </summary>
		/// <param name="e"></param>
		public void RemoveFromSelection( Element e )
		{
			if( e!=null)
			{
				e.isSelected = false;
				Selection.Remove( e );
			}
		}
		
		/// <summary>
		/// returns number of the selected objects
		/// </summary>
		/// <returns></returns>
		public int SelectionCount()
		{	return Selection.Count;
		}
		
		/// <summary>
		/// return true if nothing is selected
		/// </summary>
		/// <returns></returns>
		public bool SelectionEmpty()
		{	return Selection.Count==0;
		}
		
		

// methods
		/**
		* gets element under id given
		*/		
		public Element GetElement( int id ) {
			foreach( Element et in Elements )
			{
				// A match on a piece of an element returns the owning element, and the first match
				// in list order wins.
				if(et.handle == id || et.IsPieceMine(id) ) return et;
					
			}
			return null;
			
		}
		
		/**
		* gets element under name given
		*/		
		public Element GetElement( String _name ) {
			foreach( Element et in Elements )
			{
				// Throws NullReferenceException if an element has a null name.
				if(et.name.Equals(_name) ) return et;
					
			}
			return null;
			
		}
		
	/**
	* sets the index starting point at the element given
	**/
		public void SetBrowsingIndex( Element e ) {
			for( int i = 0 ; i < Elements.Count; i++ ) {
				// If e is not in the list, browsingindex keeps its previous value.
				if( e.Equals(Elements[i]) ) 
				{ 
					browsingindex = i; 
					return;
				}
			}
		}		
		

		/**
 * adds element object to the space
 *
 * @param e element to be added
 */
			public virtual void AddElement( Element e ) {
				// Assigning a new handle overwrites any earlier one, so adding an element again
				// gives it a fresh id.
				e.handle = NextId;
				e.parent = this;
				Elements.Add( e );
			}
				
			/**
			 * Insert element object to the space, so it appears on the beginning of the composition atray of the Element
			 *
			 * @param e element to be added
			 */
				public virtual void InsertElement( Element e ) {
					e.handle = NextId;
					e.parent = this;
					// Inserting at the front shifts every index, so browsingindex can end up on a
					// different element.
					Elements.Insert(0,e );
				}
				
		/**
		 * removes element object from the space
		 * @param e element to be removed
		 */
			public virtual void RemoveElement( Element e ) {
				// The element is not removed from Selection and its parent is not cleared.
				Elements.Remove( e );
				
			}
			
		/**
		 * gets the previous indexed element in the space
		 *
		 * @return pointer to the previous indexed element in the space, or null
		 */
		
			public Element GetPrevElement() {
				// With an empty list there is nothing to browse, and the loop below would index
				// out of range.
				if( Elements.Count == 0 ) return null;
				int skip;
				if( browsingindex < 0 ) {
					// When the index is unset, the first step wraps to Count-1, so backward
					// browsing starts at the end.
					browsingindex=0;
					skip = 0;
				}else if( browsingindex >= Elements.Count ) {
					browsingindex=0;
					skip = 0;
				}else skip = browsingindex;
 
				// The loop stops on an indexed element or after one full lap back to skip. The
				// check after the loop then returns null if nothing is indexed.
				do {
					// step up 
					browsingindex--;
					// roundin
					if( browsingindex < 0 ) browsingindex=Elements.Count-1;
					// if all the elements exhausted, return null
					
					// skip uninformed
					// skip =0 ,or tripple click might cause incorrect display of initial item when tripple clicking very fast;
				} while( skip!=browsingindex && !((Element)Elements[browsingindex]).indexed );
				
				// return element
				if( ((Element)Elements[browsingindex]).indexed)
					return (Element)Elements[browsingindex];
				else
					return null;
	
			}
			
			public Element GetNextElement() {
				// With an empty list there is nothing to browse, and the loop below would index
				// out of range.
				if( Elements.Count == 0 ) return null;
				int skip;
				if( browsingindex >= Elements.Count ) {
					browsingindex=0;
					skip = 0;
				} else if( browsingindex < 0 ) {
					browsingindex=Elements.Count-1;
					// When the index is unset, the first step wraps to 0, so forward browsing
					// starts at the beginning.
					skip = browsingindex;
				} else skip = browsingindex;
				do {
					// step down 
					browsingindex++;
					// roundin
					if( browsingindex >= Elements.Count ) browsingindex=0;

					
					// skip =0 ,or tripple click might cause incorrect display of initial item when tripple clicking very fast;
				
					// skip uninformed
				} while(  skip != browsingindex && !((Element)Elements[browsingindex]).indexed );
				// return element
				if( ((Element)Elements[browsingindex]).indexed)
					return (Element)Elements[browsingindex];
				else 
					return null;
			
			}
			
			/**
		 	* Refreshes the space - eleements overload
		 	* for animated elements
		 	*/
		 	public virtual void Refresh() {}
			/// <summary>
			/// Bounds for element depth, presumably along the view axis. The units are those of the
			/// scene.
			/// </summary>
			public const float CONST_MINDEPTH = 2f;
			public const float CONST_MAXDEPTH = 40f;
	}
}
