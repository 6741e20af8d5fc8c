/*
 * Holds every user-interface string as a public field with an English default; a language subclass
 * overwrites fields in its constructor and inherits the rest unchanged. getAppStrings picks the
 * instance from a three-letter id and falls back to English for any other id. Callers read the
 * fields directly, so a new string needs a field here, and a translation is optional.
 */
using System;

namespace sk.allanix.sphere.texts
{
	public class AppStrings
	{
		/// <summary>
		/// The match is exact and case-sensitive, so "eng" or "Ger" fall to the last branch and get
		/// English; a null id throws NullReferenceException on Equals.
		/// </summary>
		public static AppStrings getAppStrings(string id)
		{
			if(id.Equals("ENG"))
				return new AppStrings();
			else if(id.Equals("GER"))
				return new sk.allanix.sphere.texts.languages.AppStrings_GER();
			else if(id.Equals("SVK"))
				return new sk.allanix.sphere.texts.languages.AppStrings_SVK();
			else
				return new AppStrings();
		}

		/// <summary>
		/// Holds two ids; getAppStrings also accepts SVK, which this array does not contain.
		/// </summary>
		public static string[] LANGUAGES = {"ENG","GER"};

		/// <summary>
		/// Each subclass sets its own id here, so LANGID shows which class was built and not the id
		/// asked for: "xyz" gives ENG.
		/// </summary>
		public string LANGID = "ENG";

		/// <summary>
		/// Captions for the dialog buttons.
		/// </summary>
		public string STR_OK			= "Ok";
		public string STR_CANCEL		= "Cancel";

		public string STR_EXPIRES		= "Expires:";

		public string STR_SYS			= "System";
		public string STR_LANG			= "Language:";

		public string STR_BRINGTOFRONT	= "Bring to front";
		public string STR_FULLSCREEN	= "Full screen";
		/// <summary>
		/// Separate labels for the default depth of icons and of apps.
		/// </summary>
		public string STR_ICONDEPTH		= "Default icon depth:";
		public string STR_APPDEPTH		= "Default app depth:";

		/// <summary>
		/// Captions for the map toggle, one for each state of the map.
		/// </summary>
		public string STR_SHOWMAP		= "Show Map";
		public string STR_HIDEMAP		= "Hide Map";

		public string STR_PREVWIN		= "Previous window";
		public string STR_NEXTWIN		= "Next window";
		public string STR_FOV			= "Field of view:";

		public string STR_STARTUP		= "Run at startup";
		public string STR_BACKGROUND	= "Background:";
		/// <summary>
		/// Choices for the background setting.
		/// </summary>
		public string STR_NONE			= "None";
		public string STR_GRIDONLY		= "Grid";
		public string STR_SYSWALLPAPER	= "System Wallpaper";

		public string STR_COLORS		= "Colors";
		public string STR_NAVCOLOR		= "Map Color";
		public string STR_SELECTCOLOR	= "Selection Color";
		public string STR_GRIDCOLOR		= "Grid Color";
		public string STR_INTERVAL		= "Update Interval (ms):";

		public string STR_TEXQUAL		= "Max Texture Quality:";
		/// <summary>
		/// Choices for the texture quality setting.
		/// </summary>
		public string STR_MID			= "Middle";
		public string STR_UHIGH		= "Ultra High";
		public string STR_HIGH			= "High";
		public string STR_LOW			= "Low";

		public string STR_KBOARD		= "Keyboard";
		public string STR_SEND2SPHERE		= "Send to sphere:";
		public string STR_HELP				= "Help";
		public string STR_MULTISELECT		= "Multiple select";
		/// <summary>
		/// STR_HELP1 to STR_HELP9 each describe one input action on the help screen.
		/// </summary>
		public string STR_HELP1				= "Move selected object or view back and forward";
		public string STR_HELP2				= "Rotate selected object or view";
		public string STR_HELP3				= "Rotate view (press)";
		public string STR_HELP4				= "Move view back and forward (scroll)";
		public string STR_HELP5				= "Select object and move";
		public string STR_HELP6				= "Activate object (double click)";
		public string STR_HELP7				= "Move selected object back or forward";
		public string STR_HELP8				= "Context menus";
		public string STR_HELP9				= "Rotate view";

		public string STR_EXIT 			= "Exit";
		public string STR_DEFAULTS		= "Defaults";
		public string STR_GRIDSNAP		= "Snap to grid";
		/// <summary>
		/// Progress messages shown while the application starts up.
		/// </summary>
		public string STR_INIT			= "Initializing...";
		public string STR_INITFORMS		= "Initializing forms...";
		public string STR_INITG			= "Initializing graphics...";
		public string STR_INITENV		= "Initializing environment...";

		public string STR_ARRANGEWIN	= "Cascade windows";
		public string STR_SHOWWIN		= "Tile windows";

		public string STR_REFRESH		= "Refresh";
		public string STR_LOADPIX		= "Load pictures";
		public string STR_RESET			= "Reset";
		public string STR_ROTATE		= "Rotate";
		public string STR_MOVE			= "Move";
		public string STR_PROPS			= "Properties";
		public string STR_OPEN			= "Open";
		public string STR_REMOVE		= "Remove";
		public string STR_MAKEACTIVE	= "Make active";
		public string STR_MAKEINACTIVE	= "Make inactive";
		public string STR_CENTERVIEW	= "Center View";

		public string STR_SURE	 		= "Are you sure?";

		public string STR_CHECKUPDATES		= "Check for updates on start";
		public string STR_CHECKNOW			= "Check now";
		public string STR_CHECKINGUPDATES	= "Checking for updates...";
		public string STR_UPDATING			= "Updating. Please wait...";
		/// <summary>
		/// The text ends with an open parenthesis and a colon rather than a full sentence.
		/// </summary>
		public string STR_VERSIONAVAILABLE	= "There is a new version avilable. Do you want to update? (you can manually download the new version from :";
		public string STR_UPDATERESTART		= "Update OK. Please restart";
		public string STR_ERRORUPDATE		= "Error updating. Please check your internet connection.";
		public string STR_NOUPDATE			= "No update available";


		public string STR_EXPIRED		= "This an unregistered version. You can get a full version at www.product-download.example. The application will now close.";
		public string STR_UNREGISTERED	= "UNREGISTERED";
		public string STR_ENTERREGQUESTION	= "Enter registration info?";
		public string STR_MUSTRESTART	= "The application has to be restarted";

		/// <summary>
		/// STR_FREE begins with a space so it can follow another word directly.
		/// </summary>
		public string STR_FREE				= " is FREEWARE";
		public string STR_SUPPORT			= "SUPPORT SPHERE - DONATE HERE!!!";
		/// <summary>
		/// STR_REGTO ends with a space for the same reason.
		/// </summary>
		public string STR_REGTO				= "Registered to: ";

		/// <summary>
		/// Labels and buttons of the registration dialog.
		/// </summary>
		public string STR_NAME				= "Name:";
		public string STR_SERIAL			= "Serial number:";
		public string STR_UNREGCOPY			= "This is an unregistered copy.";
		public string STR_ENTERREG			= "Please enter your registration info:";
		public string STR_REGISTER			= "Register";
		public string STR_CONTUNREG			= "Continue unregistered";
	}
}
