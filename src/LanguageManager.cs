/*
 * Holds the game's UI strings for English and Portuguese in static fields and keeps attached text
 * components in step with them. setLanguage overwrites every static string with the chosen
 * language's set and saves the choice to PlayerPrefs. getText maps a Texto value to the matching
 * static field. Each instance polls getText in FixedUpdate and writes the result to its TextMesh,
 * or to its guiText when there is no TextMesh, so a language change shows on screen without
 * further calls.
 */
using UnityEngine;

public class LanguageManager : MonoBehaviour {

	public enum Idioma
	{
		en,
		pt
	}
	
	public enum Texto
	{
		warning,
		putHeadPhones,
		nosensor,
		play,
		credits,
		donate,
		walk,
		followus,
		updates,
		amazing,
		update,
		no,
		newversion,
		gift,
		exit,
		calibration
	}
	
	/// <summary>
	/// Starts as en, the enum's first value, until setLanguage runs; the initializers below are an
	/// English set.
	/// </summary>
	public static Idioma lang;
	
	public static string warning = "WARNING";
	public static string putHeadPhones = "PUT HEADPHONES TO KNOW THE ENEMY DIRECTION BEFORE STARTING";
	public static string nosensor = "THIS DEVICE DOES NOT SUPPORT 360 ROTATION VECTOR";
	public static string play = "PLAY";
	public static string credits = "CREDITS";
	public static string donate = "CONTRIBUTE";
	public static string walk = "DO YOU WANT TO WALK IN THE GAME?";
	public static string followus = "                       FOLLOW US ON FACEBOOK";
	public static string updates = "                FOR FREE UPDATESI";
	public static string amazing = "AMAZING PERFORMANCEI";
	public static string update = "    UPDATE";
	public static string no ="    NOT NOW";
	public static string newversion = "                       CONTROL TYPE";
	public static string gift = "    SURPRISE PRIZE";
	public static string exit = "EXIT";
	public static string calibration = "PAUSE THE GAME IF YOU WANT TO CALIBRATE THE CONTROL";
	
	/// <summary>
	/// Chosen per instance and selects which static string this component displays.
	/// </summary>
	public Texto text;
	
	TextMesh textMesh;

	void Start () {
		// May be null, in which case FixedUpdate falls back to the guiText component.
		textMesh = GetComponent<TextMesh>();
	}
	
	void FixedUpdate()
	{	
		if(textMesh != null)
		{		
			// The text is assigned only when it differs, for example after setLanguage has changed
			// the statics.
			if(textMesh.text != getText(text))
			{
				textMesh.text = getText(text);
			}
		}
		else if(guiText != null)
		{
			if(guiText.text != getText(text))
			{
				guiText.text = getText(text);
			}
		}
	}
	
	public static void setLanguage(Idioma id)
	{
		lang = id;
		
		// Stored as the enum value plus one, so en is saved as 1 and pt as 2. The value 0, which
		// GetInt returns for a missing key, then means no choice saved; SelectLanguage reads it
		// back this way.
		PlayerPrefs.SetInt("lang", ((int)id) + 1);
		
		// Any value other than en selects Portuguese.
		if(lang == Idioma.en)
		{
			warning = "WARNING";
			putHeadPhones = "PUT HEADPHONES TO KNOW THE ENEMY DIRECTION BEFORE STARTING";
			nosensor = "THIS DEVICE DOES NOT SUPPORT 360 ROTATION VECTOR";
			play = "PLAY";
			credits = "CREDITS";
			donate = "CONTRIBUTE";
			walk = "DO YOU WANT TO WALK IN THE GAME?";
			followus = "                       FOLLOW US ON FACEBOOK";
			updates = "                FOR FREE UPDATESI";
			amazing = "AMAZING PERFORMANCEI";
			update = "    UPDATE";
			no = "   NOT NOW";
			newversion = "                       CONTROL TYPE";
			gift = "    SURPRISE PRIZE";
			exit = "EXIT";
			calibration = "PAUSE THE GAME, IF YOU WANT TO CALIBRATE THE CONTROL";
		}
		else
		{
			warning = "      AVISO";
			putHeadPhones = "COLOQUE FONES DE OUVIDO ANTES PARA SABER DE ONDE VEM O INIMIGO";
			nosensor = "ESTE DISPOSITIVO NAO POSSUI SENSORES PARA GIRO 360";
			play = "JOGAR";
			credits = "CREDITOS";
			donate = "  CONTRIBUIR";
			walk = "                               QUER ANDAR NO GAME?";
			followus = "SIGA A NOSSA PAGINA NO FACEBOOK";
			updates = "E RECEBA UPDATES GRATISI";
			amazing = "PERFORMANCE INCRIVELI";
			update = "ATUALIZAR";
			no = "AGORA NAO";
			newversion = "                    TIPO DE CONTROLE";
			gift = "PREMIO SURPRESA";
			exit = " SAIR";
			calibration = "     PAUSE O JOGO SE QUISER CAIBRAR O CONTROLE";
		}
	}
	
	public static string getText(Texto t)
	{
		// Every declared Texto value has a branch, so string.Empty is returned only for an integer
		// cast outside the enum.
		if(t == Texto.warning)
			return warning;
		else if(t == Texto.putHeadPhones)
			return putHeadPhones;
		else if(t == Texto.nosensor)
			return nosensor;
		else if(t == Texto.play)
			return play;
		else if(t == Texto.credits)
			return credits;
		else if(t == Texto.donate)
			return donate;
		else if(t == Texto.walk)
			return walk;
		else if(t == Texto.followus)
			return followus;
		else if(t == Texto.updates)
			return updates;
		else if(t == Texto.amazing)
			return amazing;
		else if(t == Texto.update)
			return update;
		else if(t == Texto.newversion)
			return newversion;
		else if(t == Texto.no)
			return no;
		else if(t == Texto.gift)
			return gift;
		else if(t == Texto.exit)
			return exit;
		else if(t == Texto.calibration)
			return calibration;
		else 
			return string.Empty;
	}

}
