/*
 * Slovak strings: the constructor overwrites the inherited fields, many with Slovak text and some
 * with English that matches or nearly matches the base. STR_FREE and STR_SUPPORT are never
 * assigned here, so they keep the English defaults.
 */
namespace sk.allanix.sphere.texts.languages
{
	public class AppStrings_SVK : AppStrings
	{
		/// <summary>
		/// Base field initializers run before this body, so each assignment here replaces the
		/// English default on this instance.
		/// </summary>
		public AppStrings_SVK()
		{
			// LANGID becomes SVK, the same id getAppStrings maps to this class.
			LANGID		= "SVK";
			STR_OK		= "OK";
			STR_CANCEL 	= "Storno";
			STR_EXPIRES	= "Vyprší:";

			STR_SYS		= "Systém";
			STR_LANG	= "Jazyk:";

			// Several lines here and below set English text; where it equals the base value, the
			// line has the same effect as leaving the field out.
			STR_BRINGTOFRONT	= "Bring to front";
			STR_FULLSCREEN		= "Fullscreen";
			STR_ICONDEPTH		= "Default icon depth:";
			STR_APPDEPTH		= "Default app depth:";

			STR_SHOWMAP	= "Zobraz mapu";
			STR_HIDEMAP	= "Skryť mapu";

			STR_PREVWIN	= "Predošlé okno";
			STR_NEXTWIN	= "Ďalšie okno";
			STR_FOV		= "Uhol pohladu:";

			STR_STARTUP			= "Spustiť pri štarte";
			STR_BACKGROUND		= "Pozadie:";
			STR_NONE			= "Žiadne";
			STR_GRIDONLY		= "Sieť";
			STR_SYSWALLPAPER	= "Systémová tapeta";

			STR_COLORS		= "Farby";
			STR_NAVCOLOR		= "Farba mapy";
			STR_SELECTCOLOR		= "Selection Color";
			STR_GRIDCOLOR		= "Farba siete";
			STR_INTERVAL		= "Update Interval (ms):";

			STR_TEXQUAL		= "Max. kvalita textúr:";
			STR_MID		= "Stredná";
			STR_UHIGH		= "Veľmi vysoká";
			STR_HIGH		= "Vysoká";
			STR_LOW			= "Nízka";

			STR_KBOARD		= "Keyboard";
			STR_SEND2SPHERE		= "Send to sphere:";
			STR_HELP		= "Pomoc";
			STR_MULTISELECT		= "Multiple select";
			STR_HELP1		= "Move selected object or view back and forward";
			STR_HELP2		= "Rotate selected object or view";
			STR_HELP3		= "Rotate view (press)";
			STR_HELP4		= "Move view back and forward (scroll)";
			STR_HELP5		= "Select object and move";
			// Of the help lines, only STR_HELP6 and STR_HELP8 are in Slovak; the rest stay
			// English.
			STR_HELP6		= "Aktivovať objekt (dvojklik)";
			STR_HELP7		= "Move selected object back or forward";
			STR_HELP8		= "Kontextové menu";
			STR_HELP9		= "Rotate view";

			STR_EXIT		= "Koniec";
			STR_DEFAULTS		= "Defaults";
			STR_GRIDSNAP		= "Snap to grid";
			STR_INIT		= "Initializing...";
			STR_INITFORMS		= "Initializing forms...";
			STR_INITG		= "Initializing graphics...";
			STR_INITENV		= "Initializing environment...";

			STR_ARRANGEWIN		= "Cascade windows";
			STR_SHOWWIN		= "Tile windows";

			// Menu entries, mostly translated; STR_REMOVE and STR_CENTERVIEW stay in English.
			STR_REFRESH		= "Obnoviť";
			STR_LOADPIX		= "Nahrať obrázky";
			STR_RESET		= "Reset";
			STR_ROTATE		= "Otáčať";
			STR_MOVE		= "Posunúť";
			STR_PROPS		= "Vlastnosti";
			STR_OPEN		= "Otvoriť";
			STR_REMOVE		= "Remove";
			STR_MAKEACTIVE		= "Aktivuj";
			STR_MAKEINACTIVE	= "Deaktivuj";
			STR_CENTERVIEW		= "Center View";

			STR_SURE		= "Ste si istý?";

			STR_CHECKUPDATES		= "Check for updates on start";
			STR_CHECKNOW			= "Check now";
			STR_CHECKINGUPDATES		= "Checking for updates...";
			STR_UPDATING			= "Updating. Please wait...";
			STR_VERSIONAVAILABLE		= "There is a new version avilable. Do you want to update? (you can manually download the new version from :";
			STR_UPDATERESTART		= "Update OK. Please restart";
			STR_ERRORUPDATE			= "Error updating. Please check your internet connection.";
			STR_NOUPDATE			= "No update avilable";


			// The update and expiry messages stay in English; only the dialog labels from
			// STR_REGTO on are Slovak.
			STR_EXPIRED		= "This an unregistered version. You can get a full version at www.product-download.example. The application will now close.";
			STR_UNREGISTERED	= "UNREGISTERED";
			STR_ENTERREGQUESTION	= "Enter registration info?";
			STR_MUSTRESTART		= "The application has to be restarted";

			// STR_FREE and STR_SUPPORT are not set in this class, so this instance shows their
			// English text.
			STR_REGTO		= "Registrované na:";
			
			STR_NAME		= "Meno:";
			STR_SERIAL		= "Sériové číslo:";
			STR_UNREGCOPY		= "Neregistrovaná kópia.";
			STR_ENTERREG		= "Zadajte prosím registračné číslo:";
			STR_REGISTER		= "Registruj";
			STR_CONTUNREG		= "Pokračovať neregistrovaný";
		}
	}
}
