/*
 * Fills a static table of display texts keyed by name plus index. SystemLanguageControl must run
 * before any lookup, since a missing key reads as null; calling it again overwrites the same keys.
 */
using System.Collections;

/// <summary>
/// The game's texts, in English.
/// </summary>
public class GeneralSettings
{
    public static Hashtable languageList = new Hashtable();

    public static void SystemLanguageControl(){
        languageList["ToolTitle0"] = "Hay";
        languageList["ToolDesc0"] = "Your horse gets 25 power and rides on.";
        languageList["ToolTitle1"] = "Oats";
        languageList["ToolDesc1"] = "Your horse gets 60 power and rides on.";
    }
}
