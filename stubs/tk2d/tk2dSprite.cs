// Plain stand-in for the tk2d 2D sprite toolkit, written from this game's calls: a sprite shows one
// name out of its collection, which the host fills.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
    public List<string> spriteNames = new List<string>();

    /// <summary>-1 for a name the collection lacks.</summary>
    public int GetSpriteIdByName(string name) { return spriteNames.IndexOf(name); }
}

public class tk2dSprite : MonoBehaviour
{
    public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
    /// <summary>The sprite shown, null where the id names none.</summary>
    public string spriteName;

    public void SetSprite(int spriteId)
    {
        spriteName = spriteId >= 0 && spriteId < Collection.spriteNames.Count ? Collection.spriteNames[spriteId] : null;
    }
}
