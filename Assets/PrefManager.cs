/*
 * Stores the whole Player as one XML string under the PlayerPrefs key "Player". GetPlayer returns
 * a default Player when nothing is stored, and SetPlayer writes to disk at once.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Keeps the Player in PlayerPrefs as XML.
/// </summary>
public class PrefManager : MonoBehaviour
{
    XmlSerializer serializer = new XmlSerializer(typeof(Player));

    public Player GetPlayer(){
        string xml = PlayerPrefs.GetString("Player", "");
        if (xml == ""){
            return new Player();
        }
        return (Player)serializer.Deserialize(new StringReader(xml));
    }

    public void SetPlayer(Player player){
        StringWriter writer = new StringWriter();
        serializer.Serialize(writer, player);
        PlayerPrefs.SetString("Player", writer.ToString());
        PlayerPrefs.Save();
    }
}
