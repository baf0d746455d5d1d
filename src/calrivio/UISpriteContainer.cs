/*
 * Holds a serialized list of sprites that can be looked up by name, returning the first match or
 * null. AddSprite extends the list at runtime, skips a sprite already present and reports whether
 * it was added.
 */
using System;
using System.Collections.Generic;
using calrivio;
using UnityEngine;
using UnityEngine.Events;

namespace calrivio
{
    public class UISpriteContainer : MonoBehaviour 
    {
        [SerializeField]
        List<Sprite> CacheSprites = new List<Sprite>();

        public Sprite GetSprite(string spriteName)
        {
            return (CacheSprites.Find(s => s.name == spriteName));
        }

        public bool AddSprite(Sprite sprite)
        {
            if (!CacheSprites.Contains(sprite))
            {
                CacheSprites.Add(sprite);
                return true;
            }
            return false;
        }
    }
}
