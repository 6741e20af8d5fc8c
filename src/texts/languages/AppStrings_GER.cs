/*
 * German interface text. The constructor fills the string fields inherited from AppStrings, so
 * code that creates this class and reads those fields through an AppStrings reference gets German
 * labels, menu entries, help lines, start-up progress messages, and update and registration
 * messages. The constructor does nothing besides these assignments.
 */
using System;

namespace sk.allanix.sphere.texts.languages
{
	/// <summary>
	/// German application strings.
	/// </summary>
	public class AppStrings_GER: AppStrings
	{
		public AppStrings_GER()
		{
			// LANGID is set in the same constructor as the texts, so every instance carries its
			// language code along with the matching strings.
			LANGID					= "GER";
			
			STR_OK					= "OK";	
			STR_CANCEL				= "Abbrechen";	
			STR_EXPIRES				= "Abläuft:";	
			STR_SYS					= "System";	
			STR_LANG				= "Sprache:";	
			STR_BRINGTOFRONT		= "Im Vorgrund bringen";
			STR_FULLSCREEN				= "Vollbild";
			
			STR_ICONDEPTH			= "Vorgabe Piktogramm Tiefe:";
			STR_APPDEPTH			= "Vorgabe Applikationstiefe:";
			STR_SHOWMAP				= "Karte zeigen";
			STR_HIDEMAP				= "Karte ausblenden";
			// Labels for stepping back and forth through windows, next to the map show and hide
			// pair above.
			STR_PREVWIN				= "Vorheriges Fenster";
			STR_NEXTWIN				= "Nächstes Fenster";
			
			STR_FOV					= "Bildfeld:";
			STR_STARTUP				= "Beim Start ablaufen";
			STR_BACKGROUND			= "Hintergrund :";
			STR_NONE				= "Kein";		
			STR_GRIDONLY			= "Netz";		
			STR_SYSWALLPAPER		= "System Tapete";		
			STR_COLORS				= "Farben";	
			STR_NAVCOLOR			= "Farbe vom Karte";	
			STR_SELECTCOLOR			= "Wahlfarbe";	
			STR_GRIDCOLOR			= "Netz Farbe";	
			// The spaces before "(ms)" are part of the value and appear exactly as written. The
			// label gives the refresh interval in milliseconds.
			STR_INTERVAL			= "Wiederholrate   (ms):";	
			STR_TEXQUAL				= "Max. Textur Qualität:";	
			STR_MID					= "Mittel";	
			STR_UHIGH				= "Sehr Hoch";	
			STR_HIGH				= "Hoch";	
			STR_LOW					= "Niedrig";	
			STR_KBOARD				= "Tastatur";	
			STR_SEND2SPHERE			= "Im Sphere hereinschicken:";	
			STR_HELP				= "Hilfe";	
			STR_MULTISELECT			= "Vielfach Auswahl";	
			// The nine help lines are told apart only by number. Each describes a view or object
			// action, and some add the mouse gesture in parentheses.
			STR_HELP1				= "Beweg ausgewählte Objekt oder sieh zurück und vorwärts";	
			STR_HELP2				= "Ausgewählte Objekt rotieren oder ansehen";	
			STR_HELP3				= "Ansicht rotieren (drücken)";	
			STR_HELP4				= "Ansicht zurück und vorwärts bewegen (abrollen)";	
			STR_HELP5				= "Objekt auswählen und bewegen";	
			STR_HELP6				= "Objekt aktivieren (Doppelklick)";	
			STR_HELP7				= "Ausgewählte Objekt nach vorne und hinten bewegen";	
			STR_HELP8				= "Kontextmenü";	
			STR_HELP9				= "Ansicht rotieren";	
			
			STR_EXIT				= "Ende";
			STR_DEFAULTS			= "Standarddienst.";
			
			STR_GRIDSNAP			= "Snap to grid";
			
			// INIT MESSAGES
			STR_INIT				= "Initialisieren...";	
			// The start-up messages share the "Initialisieren" prefix, followed by the stage being
			// prepared.
			STR_INITFORMS			= "Initialisieren -  Formulare...";	
			STR_INITG				= "Initialisieren - Graphik...";	
			STR_INITENV				= "Initialisieren - Umgebung...";
			
			// FILE MENU
			STR_ARRANGEWIN			= "Kaskade";	
			STR_SHOWWIN				= "Alle Fenster ansehen";	
			STR_REFRESH				= "Erneuern";	
			STR_LOADPIX				= "Bilder laden";	
			STR_RESET				= "Rücksetzen";	
			STR_ROTATE				= "Drehen";	
			STR_MOVE				= "Bewegen";	
			STR_PROPS				= "Einstellungen";
			STR_OPEN				= "Öffnen";
			STR_REMOVE				= "Entfernen";
			STR_MAKEACTIVE			= "Aktivieren";
			STR_MAKEINACTIVE		= "Deaktivieren";
			STR_CENTERVIEW			= "Ansicht zentrieren";
			
			STR_SURE				= "Sind Sie sicher?";	
			
			// UPDATES
			STR_CHECKUPDATES		= "Prüf nach Updates beim start";	
			STR_CHECKNOW			= "Jetzt prüfen";	
			STR_CHECKINGUPDATES		= "Prüft nach Updates...";	
			STR_UPDATING			= "Aktualisiert. Bitte warten...";	
			STR_VERSIONAVAILABLE	= "Eine neue Version ist vorhanden. Möchten sie aktualisieren? (Sie können manuell die neue Version von www.app-download.example herunterladen:";	
			STR_UPDATERESTART		= "Aktualisierung OK. Bitte Computer Neustarten";	
			STR_ERRORUPDATE			= "Fehler beim Aktualisierung. Überprüfen sie bitte Ihren Internet Anschluss.";	
			STR_NOUPDATE			= "Kein Update verfügbar";	
			
			
			// REGISTRATION
			// expired
			STR_EXPIRED				= @"Diese Version ist nicht registriert. Sie können eine komplette Version auf www.app-download.example bekommen. Das Programm wird jetzt geschlossen.";	
			STR_UNREGISTERED		= "UNREGISTRIERT";	
			STR_ENTERREGQUESTION	= "Registrierungsangaben eingeben?";	
			STR_MUSTRESTART			= "Das Programm muss neu gestartet werden";	
			STR_REGTO				= "Registriert an:";	
			STR_NAME				= "Name:";	
			STR_SERIAL				= "Registrierungsnummer:";	
			STR_UNREGCOPY			= "Unregistrierte Kopie.";	
			STR_ENTERREG			= "Registrierungsnummer eingeben:";
			STR_REGISTER			= "Registrieren:";	
			STR_CONTUNREG			= "Unregistriert weiterarbeiten";	
			// The leading space keeps the words apart when this text is appended directly after
			// another.
			STR_FREE				= " ist FREEWARE";	
			STR_SUPPORT				= "SUPPORT SPHERE - HIER SPENDEN!!!";	
		}
	}
}
