using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Receives a fetched game object: its asset path, the object (null when the fetch failed) and
    /// the caller's user data.
    /// </summary>
    public delegate void GameObjectFetchCallback(string path, GameObject go, object userData);
}
