/*
 * Saves and restores the three on/off options in option.dat under persistentDataPath. Start reads
 * the file, or defaults when it is missing, and replays each value through GameManager's setters.
 * saveOptionDataFile writes the current statics back in the same order.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class jsDataManager : MonoBehaviour
{
    public GameObject manager;

    public jsDataManager()
    {
    }

    // isBgm, isSound and isBlind, a 1 or 0 a line.
    public virtual string optionFile()
    {
        return Path.Combine(Application.persistentDataPath, "option.dat");
    }

    // With no file yet, music and sound are on and blind is off.
    public virtual void Start()
    {
        this.manager = GameObject.Find("GameManager");
        var path = this.optionFile();
        // A file with fewer than three lines makes the indexing below throw, and a non-number
        // makes int.Parse throw.
        var data = File.Exists(path) ? File.ReadAllLines(path) : new[] { "1", "1", "0" };
        // The setters treat any value but 1 as off, so a stored 2 restores that option as off.
        this.manager.SendMessage("setBgm", int.Parse(data[0]), SendMessageOptions.DontRequireReceiver);
        this.manager.SendMessage("setSound", int.Parse(data[1]), SendMessageOptions.DontRequireReceiver);
        this.manager.SendMessage("setBlind", int.Parse(data[2]), SendMessageOptions.DontRequireReceiver);
    }

    public virtual void saveOptionDataFile()
    {
        File.WriteAllLines(this.optionFile(), new[] { jsGameManager.isBgm ? "1" : "0", jsGameManager.isSound ? "1" : "0", jsGameManager.isBlind ? "1" : "0" });
    }

    public virtual void Main()
    {
    }
}
